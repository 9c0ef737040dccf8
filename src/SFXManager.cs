/*
 * Plays the coin clip once on its AudioSource when the saved sound state is 1, the default; Awake
 * stores the latest instance statically.
 */
using UnityEngine;

public class SFXManager : MonoBehaviour {
	public static SFXManager instance;
	public AudioClip CoinsClip;

	void Awake(){
		instance = this;
	}

	public void PlayCoinsSound(){
		if (PlayerPrefs.GetInt (GameData.PREFS_SOUND_STATE, 1) == 1) {
			GetComponent<AudioSource> ().PlayOneShot (CoinsClip);
		}
	}
}
