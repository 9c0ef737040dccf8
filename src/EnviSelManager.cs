/*
 * Adds a coin amount to the saved coin total and shows the new total in its text label.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnviSelManager : MonoBehaviour {
	public Text coinsText;

	public void UpdateCoins(int cns){
		int tot = PlayerPrefs.GetInt ("PREFS_TOT_COINS", 0);
		tot += cns;
		PlayerPrefs.SetInt ("PREFS_TOT_COINS", tot);
		coinsText.text = tot.ToString ();
	}
}
