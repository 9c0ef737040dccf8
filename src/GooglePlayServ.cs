using UnityEngine;

public class GooglePlayServ : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Leaderboard calls in AdManagerScript do nothing until this login succeeds.
		GoogleGPGS.Instance().Login();
	}
}
