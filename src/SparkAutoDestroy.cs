/*
 * Destroys its spark object 0.2 seconds after Start.
 */
using UnityEngine;
using System.Collections;

public class SparkAutoDestroy : MonoBehaviour {


	void Start () {
		StartCoroutine(AutoDestroy());
	}

	private IEnumerator AutoDestroy(){
		yield return new WaitForSeconds(0.2f);
		Destroy(gameObject);
	}

}
