// Stand-in for Unity Ads, an ad service that can't be had here. No ad is fetched or shown: it
// keeps whether it is initialised and says what it does through Debug.Log.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		static string gameId;

		public static void Initialize(string gameId)
		{
			Advertisement.gameId = gameId;
			Debug.Log("Unity Ads " + gameId + ": initialised");
		}

		/// <summary>
		/// An ad is ready once the service is initialised.
		/// </summary>
		public static bool IsReady()
		{
			return gameId != null;
		}

		public static void Show()
		{
			if (IsReady())
				Debug.Log("Unity Ads " + gameId + ": ad shown");
		}
	}
}
