using UnityEngine;

public class CollisionDetectionFireActivation : MonoBehaviour
{
	// Set when a shot hits the tank; GamePlay plays a hit sound and clears it.
	public static bool tankhitted;
}
