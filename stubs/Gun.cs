// Stand-in for the weapon kit's gun: its reload flag, scope zoom and rocket clip.
using UnityEngine;

public class Gun : MonoBehaviour
{
	public static bool ReloadBool;
	public bool Zooming;
	public int Clip;
}
