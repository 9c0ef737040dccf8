// Stand-in for the Facebook SDK for Unity: no Facebook server is reached; it logs what it is asked.
namespace Facebook.Unity {
	public delegate void InitDelegate ();

	public delegate void HideUnityDelegate (bool isUnityShown);

	public static class FB {
		public static bool IsInitialized { get; private set; }

		public static void Init (InitDelegate onInitComplete, HideUnityDelegate onHideUnity) {
			IsInitialized = true;
			UnityEngine.Debug.Log ("FB.Init");
			onInitComplete ();
		}

		public static void ActivateApp () { UnityEngine.Debug.Log ("FB.ActivateApp"); }
	}
}
