// Stand-in for the weapon kit's gun holder: it keeps one of the level's guns in hand.
using UnityEngine;

public class GunHanddle : MonoBehaviour
{
	public Gun[] guns;

	// Makes gun i the only active one, so FindObjectOfType(typeof(Gun)) finds it.
	public void SwitchGun(int i)
	{
		for (int j = 0; j < guns.Length; j++)
			guns[j].gameObject.SetActive(j == i);
	}

	// Toggles the scope of the gun in hand.
	public void Zoom()
	{
		foreach (Gun gun in guns)
			if (gun.gameObject.activeSelf)
				gun.Zooming = !gun.Zooming;
	}
}
