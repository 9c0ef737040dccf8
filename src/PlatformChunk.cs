/*
 * Lights each signal light in turn, alone, signalDelay seconds apart, ending with the last one
 * lit; the run can be stopped.
 */
using UnityEngine;
using System.Collections;

public class PlatformChunk : MonoBehaviour {
	public GameObject[] signalLights;
	public float signalDelay = 3.0f;
	private IEnumerator signalSeq;

	public void ChangeSignal(){
		signalSeq = SignalSeq ();
		StartCoroutine (signalSeq);
	}

	public void StopSignalCoroutine(){
		// Stops only the sequence started by the latest ChangeSignal, since each call overwrites
		// signalSeq.
		StopCoroutine (signalSeq);
	}

	private IEnumerator SignalSeq(){
		for (int i = 0; i < signalLights.Length; i++) {
			for (int j = 0; j < signalLights.Length; j++) {
				signalLights [j].SetActive (j == i);
			}
			yield return new WaitForSeconds (signalDelay);
		}
	}
}
