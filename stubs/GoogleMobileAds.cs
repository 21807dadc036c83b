// Stand-in for Google Mobile Ads (AdMob) and its mediation test suite, an ad service that can't be
// had here. No ad is fetched or drawn: each ad keeps whether it is loaded and shown, and says what
// it does through Debug.Log.
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public enum AdPosition { Top, Bottom, TopLeft, TopRight, BottomLeft, BottomRight, Center }

	public class AdSize
	{
		/// <summary>
		/// The standard banner size.
		/// </summary>
		public static readonly AdSize Banner = new AdSize(320, 50);
		readonly int width, height;

		public AdSize(int width, int height)
		{
			this.width = width;
			this.height = height;
		}

		public override string ToString()
		{
			return width + "x" + height;
		}
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}

	/// <summary>
	/// A banner or native ad in a view: once loaded it shows, as the service does, until hidden.
	/// </summary>
	public abstract class AdView
	{
		readonly string what;
		bool loaded, shown;

		protected AdView(string kind, string adUnitId, AdSize size, AdPosition position)
		{
			what = "AdMob " + kind + " " + adUnitId + " " + size + " at " + position;
		}

		public void LoadAd(AdRequest request)
		{
			loaded = shown = true;
			Debug.Log(what + ": loaded");
		}

		public void Show()
		{
			if (loaded && !shown)
			{
				shown = true;
				Debug.Log(what + ": shown");
			}
		}

		public void Hide()
		{
			if (shown)
			{
				shown = false;
				Debug.Log(what + ": hidden");
			}
		}
	}

	public class BannerView : AdView
	{
		public BannerView(string adUnitId, AdSize size, AdPosition position) : base("banner", adUnitId, size, position) { }
	}

	public class NativeExpressAdView : AdView
	{
		public NativeExpressAdView(string adUnitId, AdSize size, AdPosition position) : base("native ad", adUnitId, size, position) { }
	}

	/// <summary>
	/// An interstitial or rewarded video: shown once when loaded, then used up.
	/// </summary>
	public abstract class FullScreenAd
	{
		readonly string kind;
		protected string what;
		protected bool loaded;

		protected FullScreenAd(string kind)
		{
			this.kind = kind;
		}

		protected void Load(string adUnitId)
		{
			what = "AdMob " + kind + " " + adUnitId;
			loaded = true;
			Debug.Log(what + ": loaded");
		}

		public bool IsLoaded()
		{
			return loaded;
		}

		public void Show()
		{
			if (loaded)
			{
				loaded = false;
				Debug.Log(what + ": shown");
			}
		}
	}

	public class InterstitialAd : FullScreenAd
	{
		readonly string adUnitId;

		public InterstitialAd(string adUnitId) : base("interstitial")
		{
			this.adUnitId = adUnitId;
		}

		public void LoadAd(AdRequest request)
		{
			Load(adUnitId);
		}

		public void Destroy()
		{
			loaded = false;
			Debug.Log(what + ": destroyed");
		}
	}

	public class RewardBasedVideoAd : FullScreenAd
	{
		public static readonly RewardBasedVideoAd Instance = new RewardBasedVideoAd();

		RewardBasedVideoAd() : base("rewarded video") { }

		public void LoadAd(AdRequest request, string adUnitId)
		{
			Load(adUnitId);
		}
	}
}

namespace GoogleMobileAds.Api.Mediation
{
	public static class MediationTestSuite
	{
		public static void Show()
		{
			Debug.Log("AdMob mediation test suite: opened");
		}
	}
}
