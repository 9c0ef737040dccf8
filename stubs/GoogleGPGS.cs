// Stand-in for the Google Play Games sign-in and leaderboards plug-in: no server is reached; it logs what it is asked.
using UnityEngine;

public class GoogleGPGS {
	static GoogleGPGS instance = new GoogleGPGS ();
	bool loggedIn;

	public static GoogleGPGS Instance () { return instance; }

	public void Login () {
		loggedIn = true;
		Debug.Log ("GoogleGPGS.Login");
	}

	public bool IsUserLoggedIn () { return loggedIn; }

	public void ShowAllLeaderboards () { Debug.Log ("GoogleGPGS.ShowAllLeaderboards"); }

	public void SubmitScore (string leaderboardId, long score) { Debug.Log ("GoogleGPGS.SubmitScore " + leaderboardId + " " + score); }
}
