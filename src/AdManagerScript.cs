/*
 * Routes game-wide requests for ads, leaderboard scores, in-app purchases and coin rewards to the
 * singleton wrappers ChartboostAd, AdmobAd, GoogleGPGS and SmartIAP, and keeps itself alive across
 * scene loads through the static instance. Interstitial calls are skipped once IAP_ADS_REMOVED is
 * non-zero, and leaderboard calls are skipped unless GoogleGPGS reports a logged-in user. Coin
 * rewards either add to PREFS_TOT_COINS directly or, after a finished video, pass 500 to
 * EnviSelManager.UpdateCoins.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class AdManagerScript : MonoBehaviour {
	public static AdManagerScript instance;

	/// <summary>
	/// Used only as an existence check: the coin sound plays through SFXManager.instance when an
	/// object tagged sfx was found in Awake.
	/// </summary>
	private GameObject sfxObj;

	void Awake(){
		sfxObj = GameObject.FindGameObjectWithTag ("sfx");

		// Runs before the instance check, so every copy of this component initializes ads, not
		// just the first.
		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID"); 

		// Only the first copy becomes instance and survives scene loads; later copies leave
		// instance unchanged.
		if(instance == null)
		{
			instance = this;
			DontDestroyOnLoad(this);
		}
	}

	public void ShowChartboostAd(){
		// GetInt returns 0 for a missing key, so ads run until a purchase stores a non-zero value.
		int remAds = PlayerPrefs.GetInt ("IAP_ADS_REMOVED");
		if (remAds == 0) {
			ChartboostAd.Instance().LoadInterstitialAd();
		}
	}

	public void ShowAdmobInterstitialAd(){
		int remAds = PlayerPrefs.GetInt ("IAP_ADS_REMOVED");
		if (remAds == 0) {
			AdmobAd.Instance ().LoadInterstitialAd ();
			AdmobAd.Instance ().ShowInterstitialAd ();
		}
	}

	public void ShowUnityVideoAdCompleted(){
		if (Advertisement.IsReady ()) {
			ShowOptions options = new ShowOptions ();
			// Only a Finished result restores timeScale to 1 and grants 500 coins through the
			// EnviSelManager on the object tagged EnviM; skipped or failed views change nothing.
			options.resultCallback = delegate(ShowResult result){
				if (result == ShowResult.Finished) {
					Time.timeScale = 1.0f;
					GameObject.FindGameObjectWithTag("EnviM").GetComponent <EnviSelManager>().UpdateCoins(500);
				}
			};
			Advertisement.Show (null, options);
		}
	}

	public void ShowAllLeaderboards() {
		if (GoogleGPGS.Instance ().IsUserLoggedIn ()) {
			GoogleGPGS.Instance ().ShowAllLeaderboards ();
		}
	}

	public void InitIAPRemoveAds(){
		SmartIAP.Instance ().Purchase ("iap_rem_ads");
	}

	public void InitIAPUnlockAll(){
		SmartIAP.Instance ().Purchase ("iap_unlock_all");
	}

	public void RestoreAllPurchases(){
		SmartIAP.Instance ().RestoreCompletedTransactions ();
	}

	public void LeaderboardSubmitOneWayScore(long score){

		if (GoogleGPGS.Instance ().IsUserLoggedIn ()) {
			GoogleGPGS.Instance ().SubmitScore ("YOUR_ONEWAY_LEADERBOARD_ID",score);
		}
	}

	public void LeaderboardSubmitTwoWayScore(long score){
		
		if (GoogleGPGS.Instance ().IsUserLoggedIn ()) {
			GoogleGPGS.Instance ().SubmitScore ("YOUR_TWOWAY_LEADERBOARD_ID",score);
		}
	}

	public void OnTwitterPostButtonClicked(){
		AddCoins (500);

		string baseUrl = "http://twitter.com/intent/tweet";

		// Open URL in browser
		Application.OpenURL (baseUrl + "?text=" + WWW.EscapeURL ("I love playing @RenreDex #RealRacingInCar. Download Now https://download.example/game " + System.DateTime.Now.ToString ("yyyy/MM/dd hh:mm:ss")));
		
		if (sfxObj) {
			SFXManager.instance.PlayCoinsSound();
		}
	}

	public void AddCoins(int cns){
		// Missing key counts as 0; for example 1200 stored plus 500 saves 1700.
		int tot = PlayerPrefs.GetInt ("PREFS_TOT_COINS", 0);
		tot += cns;
		PlayerPrefs.SetInt ("PREFS_TOT_COINS", tot);
		if (sfxObj) {
			SFXManager.instance.PlayCoinsSound();
		}
	}
}
