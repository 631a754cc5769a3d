// Stand-in for the Unity Ads service: showing a video ad only logs that it was shown.
namespace UnityEngine.Advertisements {
	public static class Advertisement {
		public static void Show () { Debug.Log ("Advertisement: video ad shown"); }
	}
}
