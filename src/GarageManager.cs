/*
 * If saved coins cover the selected vehicle's price, deducts it and saves that index's unlock flag
 * as 1; otherwise changes nothing.
 */
using UnityEngine;

public class GarageManager : MonoBehaviour {
	public int[] vehPrices;
	public int curVehIndex;

	public void UnlockVehicle(){
		int tot = PlayerPrefs.GetInt ("PREFS_TOT_COINS", 0);
		if (tot >= vehPrices [curVehIndex]) {
			PlayerPrefs.SetInt ("PREFS_TOT_COINS", tot - vehPrices [curVehIndex]);
			PlayerPrefs.SetInt (GameData.PREFS_VEH_UNLOCKEDSTATUS + curVehIndex, 1);
		}
	}
}
