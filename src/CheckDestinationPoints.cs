using UnityEngine;

public class CheckDestinationPoints : MonoBehaviour
{
	// Set when the level is cleared; GamePlay then shows the cleared screen.
	public bool gameEnd;
	public int healthCounter;
}
