using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test builds its scene's objects, plays frames and reads what the game leaves.
public class GameTests {
	StringWriter log = new StringWriter ();

	public GameTests () {
		// Must come first, so nothing left by an earlier test reaches this one.
		Engine.Clear ();
		Console.SetOut (log);
	}

	[Fact]
	public void SplashFadesInThenLoadsItsScene () {
		GameObject splash = new GameObject ("splash");
		CanvasGroup group = splash.AddComponent<CanvasGroup> ();
		AlphaScript loading = splash.AddComponent<AlphaScript> ();
		loading.LevelName = "SceneA";
		loading.isLoadScene = true;
		// A second fader without isLoadScene; the exact log match at the end shows it never loads
		// SceneB.
		new GameObject ("idle").AddComponent<CanvasGroup> ().gameObject.AddComponent<AlphaScript> ().LevelName = "SceneB";
		// Only Awake has run, inside AddComponent, so the splash is expected to start fully
		// transparent before any frame.
		Assert.Equal (0f, group.alpha);
		Engine.Run (1f);
		Assert.InRange (group.alpha, 0.5f, 1.5f);
		// Run(1f) is 50 frames of 0.02 s; nothing is loaded at 2.6 s and SceneA is by 2.9 s, so
		// the load falls between.
		Engine.Run (1.6f);
		Assert.Null (Application.loadedLevelName);
		Engine.Run (0.3f);
		Assert.Equal ("LoadLevel SceneA", log.ToString ().Trim ());
	}

	[Fact]
	public void GameModeLoaderLoadsTheSavedModesSceneAfterItsDelay () {
		new GameObject ("loader").AddComponent<SceneGameModeLoader> ();
		// With no mode saved, the garage loads between 1.9 s and 2.1 s, which pins the loader's
		// delay.
		Engine.Run (1.9f);
		Assert.Null (Application.loadedLevelName);
		Engine.Run (0.2f);
		Assert.Equal (GameData.SCENE_GARAGE, Application.loadedLevelName);
		PlayerPrefs.SetInt (GameData.PREFS_GAME_MODE, GameData.MODE_CHALLENGES);
		new GameObject ("loader").AddComponent<SceneGameModeLoader> ();
		Engine.Run (2.1f);
		Assert.Equal (GameData.SCENE_CHALLENGES, Application.loadedLevelName);
	}

	[Fact]
	public void LevelLoaderLoadsTheHighwayForLevelModesOnly () {
		PlayerPrefs.SetInt (GameData.PREFS_LEVEL_MODE, GameData.LEVEL_TIMETRAIL);
		new GameObject ("loader").AddComponent<SceneLevelLoader> ();
		Engine.Run (2.1f);
		Assert.Equal (GameData.SCENE_HIGHWAY1, Application.loadedLevelName);
		// Reset so the check below shows whether a challenge level makes the loader load anything.
		Application.loadedLevelName = null;
		PlayerPrefs.SetInt (GameData.PREFS_LEVEL_MODE, GameData.LEVEL_CH1);
		new GameObject ("loader").AddComponent<SceneLevelLoader> ();
		Engine.Run (2.1f);
		Assert.Null (Application.loadedLevelName);
	}

	[Fact]
	public void MusicPlaysStopsAndResumesWhileMusicIsOn () {
		// Set before the manager exists, since its Awake runs inside AddComponent and the volume
		// is checked before any frame.
		PlayerPrefs.SetFloat ("PREFS_BGM_VOL", 0.4f);
		GameObject music = new GameObject ("music");
		AudioSource source = music.AddComponent<AudioSource> ();
		BGMManager bgm = music.AddComponent<BGMManager> ();
		Assert.Equal (0.4f, source.volume);
		bgm.HomeLoop = new AudioClip ();
		bgm.PlayHomeLoop ();
		Assert.True (source.isPlaying && source.loop && source.clip == bgm.HomeLoop);
		bgm.StopMusic ();
		Assert.False (source.isPlaying);
		bgm.ContinueMusic ();
		Assert.True (source.isPlaying);
		bgm.StopMusic ();
		PlayerPrefs.SetInt (GameData.PREFS_MUSIC_STATE, 0);
		bgm.PlayHomeLoop ();
		Assert.False (source.isPlaying);
		GameObject again = new GameObject ("music");
		again.AddComponent<AudioSource> ();
		again.AddComponent<BGMManager> ();
		// A second manager is expected to destroy its own object; the stub destroys at once, so
		// the implicit bool is already false.
		Assert.False (again);
		Assert.Same (bgm, BGMManager.instance);
	}

	[Fact]
	public void DeleteAllClearsEverySavedPref () {
		PlayerPrefs.SetInt ("PREFS_TOT_COINS", 5);
		new GameObject ("reset").AddComponent<DeleteAll> ();
		Engine.Run (0.02f);
		// A -1 default comes back only when the key is gone, telling deletion apart from a stored
		// 0.
		Assert.Equal (-1, PlayerPrefs.GetInt ("PREFS_TOT_COINS", -1));
	}

	[Fact]
	public void TutorialShowsEachStepInTurnOnlyTheFirstTime () {
		GameObject[] steps = { new GameObject ("step1"), new GameObject ("step2") };
		steps [0].AddComponent<Animator> ();
		steps [1].AddComponent<Animator> ();
		new GameObject ("tuto").AddComponent<TutoManager> ().tutoSeq = steps;
		Engine.Run (0.1f);
		Assert.False (steps [0].activeSelf || steps [1].activeSelf);
		// Each Run(4f) is 200 frames: the first step shows by 4.1 s, the second replaces it by 8.1
		// s, each crossfading to its own animation.
		Engine.Run (4f);
		Assert.True (steps [0].activeSelf);
		Engine.Run (4f);
		Assert.True (!steps [0].activeSelf && steps [1].activeSelf);
		Assert.Equal ("step1 CrossFade tuto1\nstep2 CrossFade tuto2", log.ToString ().Trim ());
		Engine.Run (4f);
		// By 12.1 s the tutorial is expected to save PREFS_TUTO as 1, after which a new one shows
		// no step at all.
		Assert.Equal (1, PlayerPrefs.GetInt ("PREFS_TUTO"));
		new GameObject ("tuto").AddComponent<TutoManager> ().tutoSeq = steps;
		Engine.Run (5f);
		Assert.False (steps [0].activeSelf || steps [1].activeSelf);
	}

	[Fact]
	public void ScoresGoToTheirLeaderboardsOnceSignedIn () {
		GameObject managers = new GameObject ("managers");
		AdManagerScript ads = managers.AddComponent<AdManagerScript> ();
		ads.LeaderboardSubmitOneWayScore (10);
		Assert.DoesNotContain ("SubmitScore", log.ToString ());
		managers.AddComponent<GooglePlayServ> ();
		Engine.Run (0.02f);
		ads.LeaderboardSubmitOneWayScore (10);
		ads.LeaderboardSubmitTwoWayScore (20);
		ads.ShowAllLeaderboards ();
		Assert.EndsWith ("SubmitScore YOUR_ONEWAY_LEADERBOARD_ID 10\nGoogleGPGS.SubmitScore YOUR_TWOWAY_LEADERBOARD_ID 20\nGoogleGPGS.ShowAllLeaderboards",
			log.ToString ().Trim ());
	}

	[Fact]
	public void FacebookIsInitializedAndTheAppActivated () {
		new GameObject ("fb").AddComponent<FbInit> ();
		Engine.Run (0.02f);
		Assert.Contains ("FB.ActivateApp", log.ToString ());
	}

	[Fact]
	public void InterstitialsShowUntilAdsAreRemoved () {
		AdManagerScript ads = new GameObject ("ads").AddComponent<AdManagerScript> ();
		ads.ShowChartboostAd ();
		ads.ShowAdmobInterstitialAd ();
		Assert.Contains ("ChartboostAd.LoadInterstitialAd", log.ToString ());
		Assert.Contains ("AdmobAd.ShowInterstitialAd", log.ToString ());
		// With ads removed, the empty log shows neither network is asked to load or show.
		PlayerPrefs.SetInt ("IAP_ADS_REMOVED", 1);
		log.GetStringBuilder ().Clear ();
		ads.ShowChartboostAd ();
		ads.ShowAdmobInterstitialAd ();
		Assert.Equal ("", log.ToString ());
	}

	[Fact]
	public void FinishedVideoRewardsCoinsAndResumesTime () {
		Text label = new GameObject ("coins").AddComponent<Text> ();
		new GameObject ("envi") { tag = "EnviM" }.AddComponent<EnviSelManager> ().coinsText = label;
		PlayerPrefs.SetInt ("PREFS_TOT_COINS", 100);
		Time.timeScale = 0;
		new GameObject ("ads").AddComponent<AdManagerScript> ().ShowUnityVideoAdCompleted ();
		// From 100 to 600: a finished video is expected to pay 500 coins, refresh the label and
		// lift the pause.
		Assert.Equal (600, PlayerPrefs.GetInt ("PREFS_TOT_COINS"));
		Assert.Equal ("600", label.text);
		Assert.Equal (1f, Time.timeScale);
	}

	[Fact]
	public void UnpaidPurchasesLeaveTheAdsShowing () {
		AdManagerScript ads = new GameObject ("ads").AddComponent<AdManagerScript> ();
		ads.InitIAPRemoveAds ();
		ads.InitIAPUnlockAll ();
		ads.RestoreAllPurchases ();
		ads.ShowAdmobInterstitialAd ();
		Assert.Contains ("AdmobAd.ShowInterstitialAd", log.ToString ());
	}

	[Fact]
	public void CoinsAddUpWithTheCoinSoundWhileSoundIsOn () {
		GameObject sfx = new GameObject ("sfx") { tag = "sfx" };
		sfx.AddComponent<AudioSource> ();
		sfx.AddComponent<SFXManager> ().CoinsClip = new AudioClip { name = "coins" };
		AdManagerScript ads = new GameObject ("ads").AddComponent<AdManagerScript> ();
		ads.AddCoins (50);
		Assert.Contains ("sfx plays once coins", log.ToString ());
		PlayerPrefs.SetInt (GameData.PREFS_SOUND_STATE, 0);
		log.GetStringBuilder ().Clear ();
		ads.OnTwitterPostButtonClicked ();
		// 550 is the first 50 plus 500 for the tweet button, earned silently since sound is now
		// off.
		Assert.Equal (550, PlayerPrefs.GetInt ("PREFS_TOT_COINS"));
		Assert.DoesNotContain ("plays", log.ToString ());
		Assert.StartsWith ("OpenURL http://twitter.com/intent/tweet?text=I+love+playing+%40", log.ToString ());
		Assert.Contains ("%2Fgame+", log.ToString ());
	}

	[Fact]
	public void SkidMarksSlideBackAndSparksVanish () {
		InfRacer_GameManager manager = new GameObject ("gm") { tag = "GameM" }.AddComponent<InfRacer_GameManager> ();
		manager.speed = 10;
		manager.accelFactor = 2;
		GameObject skid = new GameObject ("skid");
		skid.AddComponent<Skid> ();
		GameObject spark = new GameObject ("spark");
		spark.AddComponent<SparkAutoDestroy> ();
		Engine.Run (0.1f);
		// Speed 10 times accelFactor 2 over 0.1 s is 2, matching the expected slide to z -2.
		Assert.Equal (-2f, skid.transform.position.z, 3);
		Engine.Run (0.2f);
		// A destroyed object reads false: the spark is gone by 0.3 s, while the skid lasts past
		// that but not to 1.1 s.
		Assert.False (spark);
		Assert.True (skid);
		Engine.Run (0.8f);
		Assert.False (skid);
	}

	[Fact]
	public void PlayerEnteringTheSignalChangesItsLightsUntilItLeaves () {
		GameObject[] lights = { new GameObject ("red"), new GameObject ("amber"), new GameObject ("green") };
		PlatformChunk chunk = new GameObject ("chunk").AddComponent<PlatformChunk> ();
		chunk.signalLights = lights;
		GameObject entry = new GameObject ("entry");
		entry.AddComponent<TrafficSignalEntryTrigger> ().SignalChunk = chunk;
		GameObject exit = new GameObject ("exit");
		exit.AddComponent<TrafficSignalExitTrigger> ().SignalChunk = chunk;
		Collider player = new GameObject ("player") { tag = "Player" }.AddComponent<Collider> ();
		// SendMessage calls OnTriggerEnter directly in place of physics; a collider not tagged
		// Player changes nothing, so amber keeps its initial active state.
		entry.SendMessage ("OnTriggerEnter", new GameObject ("car").AddComponent<Collider> ());
		Assert.True (lights [1].activeSelf);
		entry.SendMessage ("OnTriggerEnter", player);
		Assert.True (lights [0].activeSelf && !lights [1].activeSelf);
		// signalDelay plus 0.1 s lets one wait end after the player's entry lit red, so amber
		// takes over.
		Engine.Run (chunk.signalDelay + 0.1f);
		Assert.True (!lights [0].activeSelf && lights [1].activeSelf);
		// Leaving is expected to stop the sequence, so green never comes on after another delay.
		exit.SendMessage ("OnTriggerEnter", player);
		Engine.Run (chunk.signalDelay + 0.1f);
		Assert.True (lights [1].activeSelf && !lights [2].activeSelf);
	}

	[Fact]
	public void UnlockTakesTheVehiclesPriceOnlyWhenCoinsCoverIt () {
		GarageManager garage = new GameObject ("garage") { tag = "GarageM" }.AddComponent<GarageManager> ();
		garage.vehPrices = new int[] { 0, 300 };
		garage.curVehIndex = 1;
		GameObject yes = new GameObject ("yes");
		yes.AddComponent<UnlockVehYesButton> ();
		// One frame runs the button's Start before the clicks arrive.
		Engine.Run (0.02f);
		PlayerPrefs.SetInt ("PREFS_TOT_COINS", 200);
		// 200 coins do not cover the 300 price, so nothing changes and the unset flag reads 0.
		yes.SendMessage ("OnClick", null);
		Assert.Equal (0, PlayerPrefs.GetInt (GameData.PREFS_VEH_UNLOCKEDSTATUS + 1));
		PlayerPrefs.SetInt ("PREFS_TOT_COINS", 500);
		yes.SendMessage ("OnClick", null);
		// 500 covers 300: 200 remain and vehicle 1's flag becomes 1.
		Assert.Equal (200, PlayerPrefs.GetInt ("PREFS_TOT_COINS"));
		Assert.Equal (1, PlayerPrefs.GetInt (GameData.PREFS_VEH_UNLOCKEDSTATUS + 1));
	}

	[Fact]
	public void RoadAnimalRunsAtANearPlayerAndResets () {
		GameObject player = new GameObject ("player") { tag = "Player" };
		// 40 units ahead counts as near: within 2.1 s the deer is expected to switch from idle to
		// running forward.
		player.transform.position = new Vector3 { z = 40 };
		GameObject deer = new GameObject ("deer");
		deer.AddComponent<Animation> ();
		RoadAnimal animal = deer.AddComponent<RoadAnimal> ();
		animal.idleAnimName = "idle";
		animal.runAnimName = "run";
		Engine.Run (2.1f);
		Assert.StartsWith ("deer CrossFade idle", log.ToString ());
		Assert.Contains ("deer CrossFade run", log.ToString ());
		Assert.True (deer.transform.position.z > 0);
		player.transform.position = new Vector3 { z = 200 };
		// With the player far off at 200, a reset is expected to return the deer to z 0, idling.
		animal.ResetPos ();
		Engine.Run (1f);
		Assert.Equal (0f, deer.transform.position.z);
		Assert.EndsWith ("deer CrossFade idle", log.ToString ().Trim ());
	}

	[Fact]
	public void BadgeShowsTheSavedGameModesSprite () {
		Sprite[] sprites = { new Sprite (), new Sprite (), new Sprite () };
		Image badge = new GameObject ("badge").AddComponent<Image> ();
		SetUIBasedOnMode first = badge.gameObject.AddComponent<SetUIBasedOnMode> ();
		first.gameModeImg = badge;
		first.gameModes = sprites;
		Engine.Run (0.02f);
		Assert.Same (sprites [0], badge.sprite);
		PlayerPrefs.SetInt ("PREFS_CUR_INF_GAMEMODEID", 3);
		SetUIBasedOnMode saved = badge.gameObject.AddComponent<SetUIBasedOnMode> ();
		saved.gameModeImg = badge;
		saved.gameModes = sprites;
		Engine.Run (0.02f);
		// Unset, the badge shows the first sprite; saved mode id 3 is expected to pick the third.
		Assert.Same (sprites [2], badge.sprite);
	}
}
