// Stand-in for the Unity Ads service (namespace UnityEngine.Advertisements). No ad is shown: it
// prints the placement it was asked for and remembers it, so tests can see which ad was wanted.
namespace UnityEngine.Advertisements {

	public static class Advertisement {

		public static string LastShown;
		public static int ShownCount;

		public static void Show(string placementId) {
			System.Console.WriteLine("[ads stand-in] showing ad: " + placementId);
			LastShown = placementId;
			ShownCount++;
		}
	}
}
