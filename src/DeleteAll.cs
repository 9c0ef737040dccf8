/*
 * Wipes every saved PlayerPrefs key as soon as its object starts, resetting all stored progress
 * and settings.
 */
using UnityEngine;

public class DeleteAll : MonoBehaviour {

	void Start () {
		PlayerPrefs.DeleteAll ();	
	}
}
