/*
 * Fades a UI CanvasGroup in from fully transparent after half a second, holds it for Delay
 * seconds, then loads LevelName if isLoadScene is set.
 */
using UnityEngine;
using System.Collections;

public class AlphaScript : MonoBehaviour {
	public string LevelName;
	public bool isLoadScene;
	public float Delay = 1.5f;

	void Awake () {
		GetComponent<CanvasGroup> ().alpha = 0.0f;
	}

	void Start(){
		StartCoroutine (SplashAndLoadGame ());
	}

	IEnumerator SplashAndLoadGame () {
		yield return new WaitForSeconds(.5f);
		// i grows at twice real time, so the fade lasts about Delay/2 seconds, 0.75 s for the
		// default 1.5.
		for (float i = 0;  i < Delay; i += Time.deltaTime * 2) {
			GetComponent<CanvasGroup>().alpha = i;
			yield return null;
		}
		yield return new WaitForSeconds(Delay);
		if (isLoadScene) {
			Application.LoadLevel(LevelName);
		}
	}
}
