// The host's part for the game's first scene: builds the scene's objects in code, with blank clips
// as placeholder art, and plays frames until the splash has loaded the game-mode loading scene.
using UnityEngine;

GameObject sfx = new GameObject ("sfx") { tag = "sfx" };
sfx.AddComponent<AudioSource> ();
sfx.AddComponent<SFXManager> ().CoinsClip = new AudioClip { name = "coins" };

GameObject music = new GameObject ("music");
music.AddComponent<AudioSource> ();
BGMManager bgm = music.AddComponent<BGMManager> ();
bgm.GameintroClip = new AudioClip { name = "intro" };
bgm.PlayGameIntroOnce ();

GameObject managers = new GameObject ("managers");
managers.AddComponent<AdManagerScript> ();
managers.AddComponent<GooglePlayServ> ();
managers.AddComponent<FbInit> ();

GameObject splash = new GameObject ("splash");
splash.AddComponent<CanvasGroup> ();
AlphaScript alphaScript = splash.AddComponent<AlphaScript> ();
alphaScript.LevelName = GameData.SCENE_LOADING_GAMEMODE;
alphaScript.isLoadScene = true;

while (Application.loadedLevelName == null && Time.time < 10) {
	Engine.Run (0.5f);
}
return Application.loadedLevelName == GameData.SCENE_LOADING_GAMEMODE ? 0 : 1;
