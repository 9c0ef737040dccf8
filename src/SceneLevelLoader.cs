/*
 * After delay seconds, loads SceneHighway1 for any of the four level ids, one-way being the
 * default; values outside 1 to 4, such as challenge ids 11 to 20, load nothing.
 */
using UnityEngine;
using System.Collections;

public class SceneLevelLoader : MonoBehaviour {
	public float delay = 2.0f;

		
	void Start () {
		StartCoroutine (DelayAndLoad ());	
	}

	private IEnumerator DelayAndLoad(){
		yield return new WaitForSeconds (delay);
		int mode = PlayerPrefs.GetInt (GameData.PREFS_LEVEL_MODE, GameData.LEVEL_ONEWAY);
		if (mode == GameData.LEVEL_ONEWAY || mode == GameData.LEVEL_TWOWAY || mode == GameData.LEVEL_TIMETRAIL || mode == GameData.LEVEL_FREERIDE) {
			Application.LoadLevel (GameData.SCENE_HIGHWAY1);
		}
	}
}
