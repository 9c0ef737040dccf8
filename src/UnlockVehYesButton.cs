/*
 * Forwards a click to the GarageManager on the object tagged GarageM, calling UnlockVehicle only
 * if the component was found.
 */
using UnityEngine;

public class UnlockVehYesButton : MonoBehaviour {
	GarageManager garageMngr;

	// Use this for initialization
	void Start () {
		garageMngr = GameObject.FindGameObjectWithTag("GarageM").GetComponent<GarageManager>();
	}
	
	void OnClick(){
		if (garageMngr) {
			garageMngr.UnlockVehicle();
		}
	}
}
