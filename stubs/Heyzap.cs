// Stand-in for the Heyzap ad network, which can't be had here. No ad is fetched or shown: it
// keeps whether it is started and says what it does through Debug.Log.
using UnityEngine;

namespace Heyzap
{
	public static class HeyzapAds
	{
		public const int FLAG_NO_OPTIONS = 0;
		internal static string publisherId;

		public static void Start(string publisherId, int options)
		{
			HeyzapAds.publisherId = publisherId;
			Debug.Log("Heyzap " + publisherId + ": started");
		}
	}

	public static class HZInterstitialAd
	{
		/// <summary>
		/// Shows nothing before Heyzap is started.
		/// </summary>
		public static void Show()
		{
			if (HeyzapAds.publisherId != null)
				Debug.Log("Heyzap " + HeyzapAds.publisherId + ": interstitial shown");
		}
	}
}
