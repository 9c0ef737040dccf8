/*
 * Runs a one-time tutorial: every step is hidden at Start and, while PREFS_TUTO is 0, each is
 * shown for four seconds in turn after a four-second wait. PREFS_TUTO becomes 1 only after the
 * last step, so leaving earlier replays it next time.
 */
using UnityEngine;
using System.Collections;

public class TutoManager : MonoBehaviour {
	public GameObject[] tutoSeq;


	void Start () {
		for(int i = 0; i < tutoSeq.Length; i++){
			tutoSeq[i].SetActive(false);
		}
			
		int tuto = PlayerPrefs.GetInt ("PREFS_TUTO", 0);
		if (tuto == 0) {
			StartCoroutine (ShowSeq ());	
		}
	}

	private IEnumerator ShowSeq(){
		yield return new WaitForSeconds(4.0f);
		for(int i = 0; i < tutoSeq.Length; i++){
			tutoSeq[i].SetActive(true);
			// Animator state names are 1-based: i = 0 plays tuto1.
			tutoSeq[i].GetComponent <Animator> ().CrossFade("tuto" + (i + 1), 0.1f);
			yield return new WaitForSeconds(4.0f);
			tutoSeq[i].SetActive(false);
		}
		PlayerPrefs.SetInt ("PREFS_TUTO", 1);
	}
}
