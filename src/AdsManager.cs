using GoogleMobileAds.Api;
using GoogleMobileAds.Api.Mediation;
using Heyzap;
using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Holds the game's ads of every network, one of each kind, for the whole run. adInitialize sets
/// them up once and its buttons show and hide them; Load and Complete_Level show the banner and
/// the Unity ad.
/// </summary>
public class AdsManager : MonoBehaviour
{
	static AdsManager instance;

	/// <summary>
	/// Where initAdmobBanner places the banner: at the top left, else at the top right.
	/// </summary>
	public static bool BannerAtLeft;

	BannerView banner;
	InterstitialAd interstitial;
	string interstitialId;
	NativeExpressAdView smallNative, mediumNative, largeNative;

	/// <summary>
	/// Made on first use, on its own object that is kept through scene loads.
	/// </summary>
	public static AdsManager Instance
	{
		get
		{
			if (instance == null)
			{
				GameObject obj = new GameObject("AdsManager");
				DontDestroyOnLoad(obj);
				instance = obj.AddComponent<AdsManager>();
			}
			return instance;
		}
	}

	/// <summary>
	/// A banner of the standard size, loaded and kept hidden until showBanner.
	/// </summary>
	public void initAdmobBanner(string id)
	{
		banner = new BannerView(id, AdSize.Banner, BannerAtLeft ? AdPosition.TopLeft : AdPosition.TopRight);
		banner.LoadAd(new AdRequest.Builder().Build());
		banner.Hide();
	}
	public void showBanner()
	{
		banner.Show();
	}
	public void hideBanner()
	{
		banner.Hide();
	}

	public void initAdmobInterstitial(string id)
	{
		interstitialId = id;
		interstitial = new InterstitialAd(id);
		interstitial.LoadAd(new AdRequest.Builder().Build());
	}
	public void ShowInterstitail()
	{
		if (interstitial.IsLoaded())
			interstitial.Show();
	}
	/// <summary>
	/// An interstitial is shown once: this destroys it and loads the next.
	/// </summary>
	public void HideAdmobInterstitial()
	{
		interstitial.Destroy();
		initAdmobInterstitial(interstitialId);
	}

	public void RequestRewardBasedVideo(string id)
	{
		RewardBasedVideoAd.Instance.LoadAd(new AdRequest.Builder().Build(), id);
	}
	public void ShowRewardBasedVideo()
	{
		if (RewardBasedVideoAd.Instance.IsLoaded())
			RewardBasedVideoAd.Instance.Show();
	}

	public void initSmallNativeAd(string id, int width, int height, AdPosition position)
	{
		smallNative = LoadNativeAd(id, width, height, position);
	}
	public void initMediumNativeAd(string id, int width, int height, AdPosition position)
	{
		mediumNative = LoadNativeAd(id, width, height, position);
	}
	public void initLargeNativeAd(string id, int width, int height, AdPosition position)
	{
		largeNative = LoadNativeAd(id, width, height, position);
	}
	NativeExpressAdView LoadNativeAd(string id, int width, int height, AdPosition position)
	{
		NativeExpressAdView view = new NativeExpressAdView(id, new AdSize(width, height), position);
		view.LoadAd(new AdRequest.Builder().Build());
		view.Hide();
		return view;
	}
	/// <summary>
	/// Shows the native ad of that size: "small", "medium" or "large"; any other key shows nothing.
	/// </summary>
	public void showNativeAds(string size)
	{
		if (size == "small")
			smallNative.Show();
		else if (size == "medium")
			mediumNative.Show();
		else if (size == "large")
			largeNative.Show();
	}
	public void hideSmallNativeAd()
	{
		smallNative.Hide();
	}
	public void hideMediumNativeAd()
	{
		mediumNative.Hide();
	}
	public void hideLargeNativeAd()
	{
		largeNative.Hide();
	}

	public void InitUnityadd(string id)
	{
		Advertisement.Initialize(id);
	}
	public void ShowUnityADS()
	{
		if (Advertisement.IsReady())
			Advertisement.Show();
	}
	public void showUnity()
	{
		ShowUnityADS();
	}

	public void InitHeyzap(string id)
	{
		HeyzapAds.Start(id, HeyzapAds.FLAG_NO_OPTIONS);
	}
	public void heyzapShow()
	{
		HZInterstitialAd.Show();
	}

	public void showTestSuite()
	{
		MediationTestSuite.Show();
	}
}
