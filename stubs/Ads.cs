// Stand-ins for the Chartboost and AdMob interstitial plug-ins: no ad network is reached; they log what they are asked.
using UnityEngine;

public class ChartboostAd {
	static ChartboostAd instance = new ChartboostAd ();

	public static ChartboostAd Instance () { return instance; }

	public void LoadInterstitialAd () { Debug.Log ("ChartboostAd.LoadInterstitialAd"); }
}

public class AdmobAd {
	static AdmobAd instance = new AdmobAd ();

	public static AdmobAd Instance () { return instance; }

	public void LoadInterstitialAd () { Debug.Log ("AdmobAd.LoadInterstitialAd"); }

	public void ShowInterstitialAd () { Debug.Log ("AdmobAd.ShowInterstitialAd"); }
}
