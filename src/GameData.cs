/*
 * Holds shared constants: PlayerPrefs key names, scene names loaded by name, mode and level ids,
 * store and social links, and environment prices. The loader scripts compare the ids saved under
 * PREFS_GAME_MODE and PREFS_LEVEL_MODE with these numbers, so changing one without matching saved
 * data sends old saves down a different path. Fields are static but not readonly, so any script
 * can reassign them at runtime.
 */
using UnityEngine;

public class GameData : MonoBehaviour {
	public static string PREFS_IS_FIRST_TIME = "PREFS_IS_FIRST_TIME";
	public static string PREFS_MUSIC_STATE = "PREFS_MUSIC_STATE";
	public static string PREFS_SOUND_STATE = "PREFS_SOUND_STATE";
	public static string PREFS_IS_RATED = "PREFS_IS_RATED";
	public static int TILT_ID = 1;
	public static int TOUCH_ID = 2;
	public static int PLATFORM_ANDROID = 1;
	public static int PLATFORM_IOS = 2;
	public static int PLATFORM_WP8 = 3;

	public static string gamename = string.Empty;
	public static string fbPageURL = string.Empty;
	public static string androidRatingURL = "market://details?id=com.selrino.realracingincar";
	public static string iOSRatingURL = string.Empty;
	public static string wp8RatingURL = string.Empty;
	public static string fbURL = "https://www.facebook.com/valravel";
	public static string twitterURL = "https://twitter.com/RenreDex";
	public static string moreGamesUrl = 
		"https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en";

	/// <summary>
	/// Passed to Application.LoadLevel, so each must match a scene name in the build.
	/// </summary>
	public static string SCENE_LOADING_GAMEMODE = "SceneLoadingGameMode";
	public static string SCENE_HOME = "SceneHome";
	public static string SCENE_ENVI = "SceneEnvi";
	public static string SCENE_GARAGE = "SceneGarage";
	public static string SCENE_CHALLENGES = "SceneChallenges";
	public static string SCENE_LOADING_LEVEL = "SceneLoading";
	public static string SCENE_HIGHWAY1 = "SceneHighway1";
	public static string SCENE_HIGHWAY2 = "SceneHighway2";
	
	public static string PREFS_GAME_MODE = "PREFS_GAME_MODE"; 
	//1 = Traffic Race, 2 = Challenges
	public static int MODE_TRAFFIC_RACE = 1;
	public static int MODE_CHALLENGES = 2;

	public static string PREFS_LEVEL_MODE = "PREFS_LEVEL_MODE"; 
	//1 = One WAY , 2 = Two Way , 3 = Time Trail, 4 = Free Ride

	public static int LEVEL_ONEWAY = 1;
	public static int LEVEL_TWOWAY = 2;
	public static int LEVEL_TIMETRAIL = 3;
	public static int LEVEL_FREERIDE = 4;
		
	public static int NO_OF_GAMEMODES = 3;	// From 1 to 3

	/// <summary>
	/// Challenge ids start at 11, so they never overlap the level ids 1 to 4.
	/// </summary>
	public static int LEVEL_CH1 = 11;
	public static int LEVEL_CH2 = 12;
	public static int LEVEL_CH3 = 13;
	public static int LEVEL_CH4 = 14;
	public static int LEVEL_CH5 = 15;
	public static int LEVEL_CH6 = 16;
	public static int LEVEL_CH7 = 17;
	public static int LEVEL_CH8 = 18;
	public static int LEVEL_CH9 = 19;
	public static int LEVEL_CH10 = 20;

	
	/// <summary>
	/// Key names for per-vehicle state and upgrade stats kept in PlayerPrefs.
	/// </summary>
	public static string PREFS_IS_GARAGE_DONE = "PREFS_IS_GARAGE_DONE";
	public static string PREFS_VEH_COLOR = "PREFS_VEH_COLOR";
	public static string PREFS_VEH_UNLOCKEDSTATUS = "PREFS_VEH_UNLOCKEDSTATUS";
	public static string PREFS_ENVI_UNLOCKEDSTATUS = "PREFS_ENVI_UNLOCKEDSTATUS";
	public static string PREFS_VEH_SPEED = "PREFS_VEH_SPEED";
	public static string PREFS_VEH_POWER = "PREFS_VEH_POWER";
	public static string PREFS_VEH_HANDLING = "PREFS_VEH_HANDLING";
	public static string PREFS_VEH_BRAKE = "PREFS_VEH_BRAKE";
	
	/// <summary>
	/// Indexed by environment position: index 0 costs 0, index 2 costs 20000.
	/// </summary>
	public static int[] ENVI_PRICE = { 0, 10000 , 20000};
	
	public static string PREFS_TWITTER_FOLLOWED = "PREFS_TWITTER_FOLLOWED";
	public static string PREFS_FACEBOOK_FOLLOWED = "PREFS_FACEBOOK_FOLLOWED";
	public static string PREFS_PLAYED_CNT = "PREFS_PLAYED_CNT";

}
