/*
 * Plays background music on one AudioSource through a single persistent instance; copies made by
 * later scenes destroy their own GameObject. Each Play method swaps the clip, sets looping for
 * that track, reapplies myVol and starts playback, but only while PREFS_MUSIC_STATE is 1, its
 * default when unset. myVol starts from PREFS_BGM_VOL so track changes keep the chosen volume.
 */
using UnityEngine;

public class BGMManager : MonoBehaviour {
	public static BGMManager instance;
	public AudioClip GameintroClip;
	public AudioClip ManiLoop;
	public AudioClip SethuLoop;
	public AudioClip HomeLoop;
	public AudioClip ResultClip;

	private float myVol = 1.0f;

	void Awake(){
		if (instance == null) {
			instance = this;
		} else {
			Destroy (gameObject);
			// Returning keeps the duplicate from touching volume or DontDestroyOnLoad before it is
			// destroyed.
			return;
		}
		DontDestroyOnLoad (this);
		myVol = PlayerPrefs.GetFloat ("PREFS_BGM_VOL", 1.0f);	
		SetVolume (myVol);
	}

	public void PlayGameIntroOnce(){
		// With music off the method does nothing, so a clip already playing keeps playing.
		if (PlayerPrefs.GetInt (GameData.PREFS_MUSIC_STATE, 1) == 1) {
			GetComponent<AudioSource> ().clip = GameintroClip;
			GetComponent<AudioSource> ().loop = false;
			GetComponent<AudioSource> ().volume = myVol;
			GetComponent<AudioSource> ().Play ();
		}
	}

	public void PlayHomeLoop(){
		if (PlayerPrefs.GetInt (GameData.PREFS_MUSIC_STATE, 1) == 1) {
			GetComponent<AudioSource> ().clip = HomeLoop;
			GetComponent<AudioSource> ().loop = true;
			GetComponent<AudioSource> ().volume = myVol;
			GetComponent<AudioSource> ().Play ();
		}
	}

	public void PlayManiLoop(){
		if (PlayerPrefs.GetInt (GameData.PREFS_MUSIC_STATE, 1) == 1) {
			GetComponent<AudioSource> ().clip = ManiLoop;
			GetComponent<AudioSource> ().loop = true;
			GetComponent<AudioSource> ().volume = myVol;
			GetComponent<AudioSource> ().Play ();
		}
	}

	public void PlaySethuLoop(){
		if (PlayerPrefs.GetInt (GameData.PREFS_MUSIC_STATE, 1) == 1) {
			GetComponent<AudioSource> ().clip = SethuLoop;
			GetComponent<AudioSource> ().loop = true;
			GetComponent<AudioSource> ().volume = myVol;
			GetComponent<AudioSource> ().Play ();
		}
	}

	public void PlayResultClip(){
		if (PlayerPrefs.GetInt (GameData.PREFS_MUSIC_STATE, 1) == 1) {
			GetComponent<AudioSource> ().clip = ResultClip;
			GetComponent<AudioSource> ().loop = false;
			GetComponent<AudioSource> ().volume = myVol;
			GetComponent<AudioSource> ().Play ();
		}
	}

	/// <summary>
	/// Changes only the live volume and myVol; PREFS_BGM_VOL is not written here.
	/// </summary>
	public void SetVolume(float vol){
		GetComponent<AudioSource> ().volume = vol;
		myVol = vol;
	}

	public void StopMusic(){
		GetComponent<AudioSource> ().Stop ();
	}

	public void ContinueMusic(){
		// After StopMusic, Play restarts the current clip from its start and does not check the
		// music preference.
		GetComponent<AudioSource> ().Play ();
	}
}
