/*
 * When a Player-tagged collider enters this trigger, asks SignalChunk to stop its signal
 * coroutine.
 */
using UnityEngine;

public class TrafficSignalExitTrigger : MonoBehaviour {
	public PlatformChunk SignalChunk;

	void OnTriggerEnter(Collider col){
		if (col.transform.CompareTag ("Player")) {
			SignalChunk.StopSignalCoroutine();
		}
	}
}
