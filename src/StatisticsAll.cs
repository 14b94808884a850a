using UnityEngine;

public class StatisticsAll : MonoBehaviour
{
	// The money of the current run; GamePlay loads and saves it as MoneyTotal.
	public static int moneyAll;
}
