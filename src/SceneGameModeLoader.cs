/*
 * After delay seconds, loads the garage for traffic race (also the default when nothing is saved)
 * or the challenges scene for challenges; any other saved value loads nothing.
 */
using UnityEngine;
using System.Collections;

public class SceneGameModeLoader : MonoBehaviour {
	public float delay = 2.0f;


	void Start () {
		StartCoroutine (DelayAndLoad ());	
	}

	private IEnumerator DelayAndLoad(){
		yield return new WaitForSeconds (delay);
		int mode = PlayerPrefs.GetInt (GameData.PREFS_GAME_MODE, GameData.MODE_TRAFFIC_RACE);
		if (mode == GameData.MODE_TRAFFIC_RACE) {
			Application.LoadLevel (GameData.SCENE_GARAGE);
		} else if (mode == GameData.MODE_CHALLENGES) {
			Application.LoadLevel (GameData.SCENE_CHALLENGES);
		}
	}

}
