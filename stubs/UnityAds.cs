// Stand-in for the Unity Ads plug-in: Show prints that a video ad was shown.
namespace UnityEngine.Advertisements {
	public static class Advertisement {
		public static void Show (string placementId, object showOptions) { Engine.Say ("[Unity Ads] video ad shown"); }
	}
}
