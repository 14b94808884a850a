using UnityEngine;

public class HeliActivationAttack : MonoBehaviour
{
	// Set when this hits the player; GamePlay draws the blood overlay and clears it.
	public static bool isDrawBloodTexture1;
}
