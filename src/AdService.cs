/*
 * Shows banner, interstitial and rewarded video ads through two ad networks, Google Mobile Ads and
 * AppLovin, and keeps a timer that decides when an interstitial may be offered. Init must run once
 * after Awake has set the single instance. After that, the static Show methods and check methods
 * use that instance. Closing or hiding an ad reloads the next one. Video results from either
 * network go through VideoFinished, which passes the first result for each show to the caller's
 * callback.
 */
using GoogleMobileAds.Api;
using System;
using UnityEngine;

public class AdService : MonoBehaviour
{
    /// <summary>
    /// Set by the first AdService that wakes. Every static method dereferences it, so any call made
    /// before that Awake will throw.
    /// </summary>
    private static AdService Instance;

    [SerializeField] private string androidBannerID = string.Empty;
    [SerializeField] private string iOSBannerID = string.Empty;

    [SerializeField] private string androidInterstitalID = string.Empty;
    [SerializeField] private string iOSInterstitalID = string.Empty;

    [SerializeField] private string androidVideoID = string.Empty;
    [SerializeField] private string iOSVideoID = string.Empty;

    [SerializeField] private string applovinID = string.Empty;

    //A threshold score to offer next game ad/video
    [SerializeField] private int scoreThreshold = 10;

    //Game threshold to show interstial ad
    [SerializeField] private int gameThreshold = 3;

    //Minimum interval to show interstial ad
    [SerializeField] private int minIntervalForEachAd = 30;

    //Maximum interval to show interstial ad
    [SerializeField] private int maxIntervalForEachAd = 60;

    //Percentage To offer
    [SerializeField] private float lastBestPercentage = 0.6f;

    //To show Banner Ad
    private BannerView bannerView;

    //To Show interstitalAd
    private InterstitialAd interstitialAd;

    //To Show rewardBasedVideoAd
    private RewardBasedVideoAd rewardBasedVideoAd;

    /// <summary>
    /// Callback given to the latest ShowVideoAd call that found an ad ready. It receives true when
    /// a reward was earned and false when the video closed without one.
    /// </summary>
    private Action<bool> isVideoFinished;

    /// <summary>
    /// Prevents adding OnInterstitialAdClosed twice to the same InterstitialAd. It is cleared
    /// whenever a new InterstitialAd is created.
    /// </summary>
    private bool isInterstitialAdEventSet;
    private bool isVideoAdEventSet;
    /// <summary>
    /// Set by the first result of a shown video so that later events for the same video are
    /// ignored. It is cleared just before a video is shown.
    /// </summary>
    private bool isRewardEventFired;

    private int lastGameCounter;
    /// <summary>
    /// Seconds of unpaused, non-tutorial gameplay since the last Show call, counted in Update.
    /// </summary>
    private float lastAdTimeCounter;

    private void Awake()
    {
        // Only the first instance is kept. Later instances leave Instance unchanged.
        if (Instance == null)
        {
            Instance = this;
        }
    }

    //Inits the banner interstital and videoAd
    public static void Init()
    {
        // FetchVideoAd must run before InitVideoAdEvents, because it assigns rewardBasedVideoAd.
        // FetchInterstitalAd already attaches the close handler, so the final call finds the flag
        // set and does nothing.
        Instance.InitBannerAd();
        Instance.InitAppLovinSDK();
        Instance.FetchVideoAd();
        Instance.FetchInterstitalAd();
        Instance.InitVideoAdEvents();
        Instance.InitInterstitalAdEvents();
    }

    /*
     * Inits the banner ad with banner ID
    */

    private void InitBannerAd()
    {
        bannerView = new BannerView(GetBannerID(), AdSize.SmartBanner, AdPosition.Bottom);
        bannerView.LoadAd(new AdRequest.Builder().Build());

        ShowBannerAd();
    }

    private void InitAppLovinSDK()
    {
        AppLovin.SetSdkKey(applovinID);
        AppLovin.InitializeSdk();
    }

    private void FetchVideoAd()
    {
        rewardBasedVideoAd = RewardBasedVideoAd.Instance;
        // Create an empty ad request.
        rewardBasedVideoAd.LoadAd(new AdRequest.Builder().Build(), GetVideoID());

        // Both networks preload a rewarded ad, so ShowVideoAd can use whichever one is ready.
        AppLovin.LoadRewardedInterstitial();
    }

    private void FetchInterstitalAd()
    {
        // Each InterstitialAd object is shown once. The old one is destroyed and a new one
        // created, and resetting the flag lets the close handler attach to the new object.
        if (interstitialAd != null)
            interstitialAd.Destroy();
        interstitialAd = new InterstitialAd(GetInterstitialID());
        isInterstitialAdEventSet = false;
        InitInterstitalAdEvents();
        interstitialAd.LoadAd(new AdRequest.Builder().Build());

        AppLovin.PreloadInterstitial();
    }

    private void InitInterstitalAdEvents()
    {
        if (!isInterstitialAdEventSet)
        {
            interstitialAd.OnAdClosed += OnInterstitialAdClosed;
            isInterstitialAdEventSet = true;
        }
    }

    private void OnInterstitialAdClosed(object sender, EventArgs e)
    {
        FetchInterstitalAd();
    }

    private void InitVideoAdEvents()
    {
        if (!isVideoAdEventSet)
        {
            rewardBasedVideoAd.OnAdRewarded += OnAdRewarded;
            rewardBasedVideoAd.OnAdClosed += OnVideoAdClosed;

            // AppLovin identifies the listener by this GameObject's name.
            AppLovin.SetUnityAdListener(this.gameObject.name);
            isVideoAdEventSet = true;
        }
    }

    // This method will be called if any App Lovin event is triggered
    private void onAppLovinEventReceived(string events)
    {
        // Branches are tested in order, and most use substring matching, so the first matching
        // word decides; only LOADINTERFAILED must match the whole string. Rejected or early-closed
        // rewards report false, an approved reward reports true, and a hidden ad triggers a
        // reload.
        if (events.Contains("DISPLAYED"))
        {
        }
        else if (events.Contains("HIDDENINTER"))
        {
            FetchInterstitalAd();
        }
        else if (string.Equals(events, "LOADINTERFAILED"))
        {
        }
        else if (events.Contains("REWARDREJECTED"))
        {
            VideoFinished(false);
        }
        else if (events.Contains("USERCLOSEDEARLY"))
        {
            VideoFinished(false);
        }
        else if (events.Contains("REWARDAPPROVEDINFO"))
        {
            VideoFinished(true);
        }
        else if (events.Contains("LOADREWARDEDFAILED"))
        {
        }
        else if (events.Contains("HIDDENREWARDED"))
        {
            FetchVideoAd();
        }
    }

    void OnAdRewarded(object sender, Reward e)
    {
        VideoFinished(true);
    }

    void OnVideoAdClosed(object sender, EventArgs e)
    {
        VideoFinished(false);
    }

    private void VideoFinished(bool isFinished)
    {
        // Reports only the first result per show. For example, if OnAdRewarded passes true and
        // sets the flag, the false from a later OnAdClosed is dropped. The next video is then
        // fetched.
        if (!isRewardEventFired)
        {
            isRewardEventFired = true;
            if (isVideoFinished != null)
            {
                isVideoFinished(isFinished);
            }
            FetchVideoAd();
        }
    }

    //Gets banner ad ID
    private string GetBannerID()
    {
        return (androidBannerID);
    }

    private string GetInterstitialID()
    {
        return (androidInterstitalID);
    }

    private string GetVideoID()
    {
        return (androidVideoID);
    }

    /*
    * Shows the bannerAd
    */
    public static void ShowBannerAd()
    {
        Instance.bannerView.Show();
    }

    /*
    * Shows the interstitial Ad.
    */
    public static void ShowInterstitialAd()
    {
        // The counters are reset even when neither network has an ad loaded and nothing is shown.
        // A preloaded AppLovin ad is tried before the Google one.
        Instance.DoReset();
        if (AppLovin.HasPreloadedInterstitial())
        {
            AppLovin.ShowInterstitial();
        }
        else if (Instance.interstitialAd.IsLoaded())
        {
            Instance.interstitialAd.Show();
        }
    }

    /*
    * Callback function of Show ad
    */
    public static void ShowVideoAd(Action<bool> isVideoFinished = null)
    {
        // If neither network is ready, the counters are still reset but the callback is not stored
        // and is never called.
        Instance.DoReset();
        if (AppLovin.IsIncentInterstitialReady())
        {
            Instance.isRewardEventFired = false;
            Instance.isVideoFinished = isVideoFinished;
            AppLovin.ShowRewardedInterstitial();
        }
        else if (Instance.rewardBasedVideoAd.IsLoaded())
        {
            Instance.isRewardEventFired = false;
            Instance.isVideoFinished = isVideoFinished;
            Instance.rewardBasedVideoAd.Show();
        }
    }

    //Hides the banner Ad 
    public static void HideBannerAd()
    {
        Instance.bannerView.Hide();
    }

    //Checks if to offer Interstial ad
    public static bool IsToOfferInterstitalAd()
    {
        // With the default values, 3 games and 35 seconds return true, 1 game and 45 seconds
        // return false, and 61 seconds return true whatever the game count.
        return ((Instance.lastGameCounter >= Instance.gameThreshold
                && Instance.lastAdTimeCounter >= Instance.minIntervalForEachAd)
                || (Instance.lastAdTimeCounter >= Instance.maxIntervalForEachAd));
    }

    //Checks if video is available to play
    public static bool IsVideoAvailable()
    {
        // True when either network has a rewarded ad ready.
        return (AppLovin.IsIncentInterstitialReady()
                || (Instance.rewardBasedVideoAd.IsLoaded()));
    }

    private void Update()
    {
        if (GlobalData.isInGamePlay)
        {
            if (!GlobalData.isInTutorial
                  && !GlobalData.isInPause)
            {
                // Time.deltaTime adds the seconds since the last frame, so the counter holds real
                // elapsed time.
                lastAdTimeCounter += Time.deltaTime;
            }
        }
    }

    private void DoReset()
    {
        lastAdTimeCounter = 0;
        lastGameCounter = 0;
    }
}
