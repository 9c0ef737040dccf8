// Stand-in for the Unity Ads plug-in: no ad network is reached; it logs what it is asked and every video finishes.
using System;

namespace UnityEngine.Advertisements {
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions {
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement {
		static bool initialized;

		public static void Initialize (string gameId) {
			initialized = true;
			Debug.Log ("Advertisement.Initialize " + gameId);
		}

		public static bool IsReady () { return initialized; }

		public static void Show (string placementId, ShowOptions options) {
			Debug.Log ("Advertisement.Show " + placementId);
			options.resultCallback (ShowResult.Finished);
		}
	}
}
