/*
 * Keeps a roadside animal idle until two seconds after Start, then, on every frame the object
 * tagged Player is within 50 units, plays the run animation and moves it forward at 7 units per
 * second along its own facing. ResetPos restores the pose saved at Start and the idle animation
 * but leaves isFound set, so running resumes as soon as the player is close again.
 */
using UnityEngine;
using System.Collections;

public class RoadAnimal : MonoBehaviour {
	public string idleAnimName;
	public string walkAnimName;
	public string runAnimName;
	public string attackAnimName;
	private GameObject playerVeh;
	private bool isFound;
	private Vector3 initPos;
	private Quaternion initRot;
	private float speed = 7.0f;

	// Use this for initialization
	void Start () {
		isFound = false;
		initPos = transform.position;
		initRot = transform.rotation;
		
		GetComponent <Animation> ().CrossFade (idleAnimName);
		StartCoroutine(DelayAndFind());
	}

	private IEnumerator DelayAndFind(){
		yield return new WaitForSeconds(2.0f);
		isFound = true;
		// The Player lookup happens once, after the wait, and is not refreshed.
		playerVeh = GameObject.FindGameObjectWithTag("Player");
	}

	public void ResetPos(){
		GetComponent <Animation> ().CrossFade (idleAnimName);
		transform.position = initPos;
		transform.rotation = initRot;
	}

	void Update () {
		if (isFound) {
			if (Vector3.Distance (transform.position, playerVeh.transform.position) < 50.0f) {
				GetComponent <Animation> ().CrossFade (runAnimName);
				transform.Translate (Vector3.forward * speed * Time.deltaTime);
			}
		}
	}
}
