using UnityEngine;

public class jetDestroy : MonoBehaviour
{
	// Set when a shot hits the jet; GamePlay plays a hit sound and clears it.
	public static bool jethitted;
}
