/*
 * On the first Awake while the static flag is still set, it resets time scale and hands the
 * inspector-set ad IDs, native ad sizes and positions to the AdsManager singleton. Its other
 * public methods forward straight to AdsManager show, hide and request calls. The flag is static,
 * so it is shared by every instance across scene loads, and later instances skip setup unless
 * other code sets it back to true.
 */
using GoogleMobileAds;
using UnityEngine;


public class adInitialize : MonoBehaviour
{
    /// <summary>
    /// Public and static, so any code can set it to true to allow one more setup pass.
    /// </summary>
    public static bool initializeOnce = true;
    [SerializeField]
    private string BannerId;
    [SerializeField]
    private string InterstitialId;
    [SerializeField]
    private string unityid;
    [SerializeField]
    private string heyzappid;
    [SerializeField]
    private string admobRewardedVideo;
  
    public string smallNativeID, mediumNativeID, largeNativeID;

    public GoogleMobileAds.Api.AdPosition smallNativePosition, mediumNativePosition, largeNativePosition;

    /// <summary>
    /// Default width and height for each native ad size, passed to AdsManager in Awake along with
    /// the matching ID and position.
    /// </summary>
    public int smallheight=80, smallwidth=280, mediumheight=132, mediumwidth=280,largeheight =250, largewidth=280;


    void Awake()
    {
        // Runs on every Awake, even when setup is skipped, so a scene left paused with timeScale 0
        // resumes.
        Time.timeScale = 1;
        if (initializeOnce)
        {
            // Cleared before the init calls, so if one of them throws, later Awakes won't retry
            // setup.
            initializeOnce = false;
            AdsManager.BannerAtLeft = true;
            AdsManager.Instance.initAdmobBanner(BannerId);
            AdsManager.Instance.initAdmobInterstitial(InterstitialId);
            AdsManager.Instance.InitUnityadd(unityid);
            AdsManager.Instance.InitHeyzap(heyzappid);
            AdsManager.Instance.initSmallNativeAd(smallNativeID,smallwidth,smallheight, smallNativePosition);
            AdsManager.Instance.initMediumNativeAd(mediumNativeID, mediumwidth, mediumheight, mediumNativePosition);
            AdsManager.Instance.initLargeNativeAd(largeNativeID, largewidth, largeheight, largeNativePosition);

        }

    }
    public void hideInterstitial()
    {
        AdsManager.Instance.HideAdmobInterstitial();
    }
    public void requestAdmobRewarded()
    {
        // Passes the serialized rewarded ID on each request, because Awake never registers it.
        AdsManager.Instance.RequestRewardBasedVideo(admobRewardedVideo);
    }
    public void showAdmobRewarded()
    {
        AdsManager.Instance.ShowRewardBasedVideo();
    }
    // small native ad
    public void showSmallNativeAd()
    {
        // The string key picks the native ad size to show, while hiding uses a separate method for
        // each size.
        AdsManager.Instance.showNativeAds("small");
    }
    // medium native ad
    public void showmediumNativeAd()
    {
        AdsManager.Instance.showNativeAds("medium");
    }
    // large native ad
    public void showlargeNativeAd()
    {
        AdsManager.Instance.showNativeAds("large");
    }
    // banner
    public void showAdmobBanner()
    {
        AdsManager.Instance.showBanner();

    }
    public void hideSmallNativeAd()
    {
        AdsManager.Instance.hideSmallNativeAd();
    }
    public void hideMediumNativeAd()
    {
        AdsManager.Instance.hideMediumNativeAd();
    }
    public void hideLargeNativeAd()
    {
        AdsManager.Instance.hideLargeNativeAd();
        // Writes a line to the Unity console.
        print("hide large native ad");
    }
    public void hideAdmobBanner()
    {
        AdsManager.Instance.hideBanner();

    }
    // interistial ad
    public void showAdmobInterstitial()
    {
       
        AdsManager.Instance.ShowInterstitail();
    }

    public void showUnityAD()
    {
        
        AdsManager.Instance.ShowUnityADS();
    }
    // heyzap add
    public void showHeyzap()
    {
        
        AdsManager.Instance.heyzapShow();

    }
    // test google ad unit

    public void showTestSuite()
    {
        AdsManager.Instance.showTestSuite();
    }

   




}
