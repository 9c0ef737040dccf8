/*
 * Shows the sprite for the saved mode id, which is 1-based: id 1 picks gameModes[0], so the array
 * needs one sprite per id.
 */
using UnityEngine;
using UnityEngine.UI;

public class SetUIBasedOnMode : MonoBehaviour {
	public Image gameModeImg;
	public Sprite[] gameModes;


	void Start () {
		int selectedGameMode = PlayerPrefs.GetInt ("PREFS_CUR_INF_GAMEMODEID" , 1);
		gameModeImg.sprite = gameModes [selectedGameMode - 1];
	}

}
