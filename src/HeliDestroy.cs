using UnityEngine;

public class HeliDestroy : MonoBehaviour
{
	// Set when a shot hits the helicopter; GamePlay plays a hit sound and clears it.
	public static bool heliHitted;
}
