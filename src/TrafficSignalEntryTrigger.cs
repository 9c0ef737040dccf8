/*
 * When a Player-tagged collider enters this trigger, asks SignalChunk to change its signal.
 */
using UnityEngine;

public class TrafficSignalEntryTrigger : MonoBehaviour {
	public PlatformChunk SignalChunk;

	void OnTriggerEnter(Collider col){
		if (col.transform.CompareTag ("Player")) {
			SignalChunk.ChangeSignal();
		}
	}
}
