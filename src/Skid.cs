/*
 * Moves a skid object toward its local negative z each frame at the game manager's speed times
 * accelFactor and destroys it one second after Start.
 */
using UnityEngine;
using System.Collections;

public class Skid : MonoBehaviour {
	private InfRacer_GameManager gameManager;


	void Start () {
		// Needs an object tagged GameM carrying InfRacer_GameManager; Update reads its speed every
		// frame.
		gameManager = GameObject.FindGameObjectWithTag("GameM").GetComponent<InfRacer_GameManager>();
		StartCoroutine(AutoDestroy());
	}

	void Update () {
		transform.Translate(-Vector3.forward * gameManager.speed * Time.deltaTime * gameManager.accelFactor);
	}

	private IEnumerator AutoDestroy(){
		yield return new WaitForSeconds(1.0f);
		Destroy(gameObject);
	}


}
