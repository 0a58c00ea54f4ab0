// Plain stand-ins for the ad networks' SDKs: AppLovin, IronSource, Chartboost, Unity Ads and Google
// Mobile Ads. No ad is fetched: an ad asked for while the internet is reachable is ready one second
// of game time later, an ad that is shown finishes at once and fires the network's own callback,
// and each stand-in prints what it shows.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace UnityEngine
{
    /// <summary>
    /// One ad of one network: requested, ready a second later, used up when shown.
    /// </summary>
    public class AdStandIn
    {
        static readonly List<AdStandIn> all = new List<AdStandIn>();
        readonly string label;
        float readyAt = float.PositiveInfinity;

        public AdStandIn(string label)
        {
            this.label = label;
            all.Add(this);
        }

        public static void ResetAll()
        {
            foreach (AdStandIn ad in all)
            {
                ad.readyAt = float.PositiveInfinity;
            }
        }

        public bool Ready { get { return Time.time >= readyAt; } }

        public void Load()
        {
            if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                Engine.Print(label + ": no ad, the internet is not reachable");
                return;
            }
            readyAt = Math.Min(readyAt, Time.time + 1f);
        }

        public bool Show()
        {
            if (!Ready)
            {
                return false;
            }
            readyAt = float.PositiveInfinity;
            Engine.Print(label + ": shown");
            return true;
        }
    }
}

public static class AppLovin
{
    static readonly AdStandIn interstitial = new AdStandIn("AppLovin interstitial");
    static readonly AdStandIn rewarded = new AdStandIn("AppLovin rewarded");
    static string listener;

    public static void SetSdkKey(string key) { }
    public static void InitializeSdk() { }
    public static void SetUnityAdListener(string gameObjectName) { listener = gameObjectName; }
    public static void LoadRewardedInterstitial() { rewarded.Load(); }
    public static void PreloadInterstitial() { interstitial.Load(); }
    public static bool HasPreloadedInterstitial() { return interstitial.Ready; }
    public static bool IsIncentInterstitialReady() { return rewarded.Ready; }

    public static void ShowInterstitial()
    {
        if (interstitial.Show())
        {
            interstitial.Load();
        }
    }

    public static void ShowRewardedInterstitial()
    {
        if (rewarded.Show() && listener != null)
        {
            Engine.Find(listener)?.SendMessage("onAppLovinEventReceived", "REWARDAPPROVEDINFO|1|coins");
        }
    }
}

public static class IronSourceAdUnits
{
    public const string REWARDED_VIDEO = "rewardedvideo";
    public const string INTERSTITIAL = "interstitial";
}

public class IronSourceError
{
    readonly int code;
    readonly string description;

    public IronSourceError(int code, string description)
    {
        this.code = code;
        this.description = description;
    }

    public int getCode() { return code; }
    public string getDescription() { return description; }
}

public class IronSourcePlacement
{
    readonly string rewardName;
    readonly int rewardAmount;

    public IronSourcePlacement(string rewardName, int rewardAmount)
    {
        this.rewardName = rewardName;
        this.rewardAmount = rewardAmount;
    }

    public string getRewardName() { return rewardName; }
    public int getRewardAmount() { return rewardAmount; }
}

public static class IronSourceEvents
{
    public static event Action onInterstitialAdReadyEvent, onInterstitialAdShowSucceededEvent, onInterstitialAdClickedEvent, onInterstitialAdOpenedEvent, onInterstitialAdClosedEvent;
    public static event Action<IronSourceError> onInterstitialAdLoadFailedEvent, onInterstitialAdShowFailedEvent;
    public static event Action onRewardedVideoAdOpenedEvent, onRewardedVideoAdClosedEvent, onRewardedVideoAdStartedEvent, onRewardedVideoAdEndedEvent;
    public static event Action<bool> onRewardedVideoAvailabilityChangedEvent;
    public static event Action<IronSourcePlacement> onRewardedVideoAdRewardedEvent;
    public static event Action<IronSourceError> onRewardedVideoAdShowFailedEvent;

    public static void Clear()
    {
        onInterstitialAdReadyEvent = onInterstitialAdShowSucceededEvent = onInterstitialAdClickedEvent = onInterstitialAdOpenedEvent = onInterstitialAdClosedEvent = null;
        onInterstitialAdLoadFailedEvent = onInterstitialAdShowFailedEvent = onRewardedVideoAdShowFailedEvent = null;
        onRewardedVideoAdOpenedEvent = onRewardedVideoAdClosedEvent = onRewardedVideoAdStartedEvent = onRewardedVideoAdEndedEvent = null;
        onRewardedVideoAvailabilityChangedEvent = null;
        onRewardedVideoAdRewardedEvent = null;
    }

    internal static void InterstitialShown(bool shown)
    {
        if (shown)
        {
            onInterstitialAdOpenedEvent?.Invoke();
            onInterstitialAdShowSucceededEvent?.Invoke();
            onInterstitialAdClosedEvent?.Invoke();
        }
        else
        {
            onInterstitialAdShowFailedEvent?.Invoke(new IronSourceError(509, "No ads to show"));
        }
    }

    internal static void RewardedShown(bool shown)
    {
        if (shown)
        {
            onRewardedVideoAdOpenedEvent?.Invoke();
            onRewardedVideoAdStartedEvent?.Invoke();
            onRewardedVideoAdEndedEvent?.Invoke();
            onRewardedVideoAdRewardedEvent?.Invoke(new IronSourcePlacement("Virtual Item", 1));
            onRewardedVideoAdClosedEvent?.Invoke();
            onRewardedVideoAvailabilityChangedEvent?.Invoke(false);
        }
        else
        {
            onRewardedVideoAdShowFailedEvent?.Invoke(new IronSourceError(509, "No ads to show"));
        }
    }
}

public class IronSource
{
    readonly AdStandIn interstitial = new AdStandIn("IronSource interstitial");
    readonly AdStandIn rewarded = new AdStandIn("IronSource rewarded video");

    public static IronSource Agent { get; } = new IronSource();

    /// <summary>
    /// Rewarded video loads by itself once the SDK starts, and again after each show.
    /// </summary>
    public void init(string appKey, string[] adUnits)
    {
        if (Array.IndexOf(adUnits, IronSourceAdUnits.REWARDED_VIDEO) >= 0)
        {
            rewarded.Load();
        }
    }

    public void loadInterstitial() { interstitial.Load(); }
    public bool isInterstitialReady() { return interstitial.Ready; }
    public void showInterstitial() { IronSourceEvents.InterstitialShown(interstitial.Show()); }
    public bool isRewardedVideoAvailable() { return rewarded.Ready; }

    public void showRewardedVideo()
    {
        bool shown = rewarded.Show();
        IronSourceEvents.RewardedShown(shown);
        if (shown)
        {
            rewarded.Load();
        }
    }
}

namespace ChartboostSDK
{
    public class CBLocation
    {
        public static readonly CBLocation MainMenu = new CBLocation();
        internal readonly AdStandIn interstitial = new AdStandIn("Chartboost interstitial");
    }

    public static class Chartboost
    {
        public static bool hasInterstitial(CBLocation location) { return location.interstitial.Ready; }
        public static void showInterstitial(CBLocation location) { location.interstitial.Show(); }
        public static void cacheInterstitial(CBLocation location) { location.interstitial.Load(); }
    }
}

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    /// <summary>
    /// Unity Ads starts with the game, as the service does when it is switched on in the project,
    /// and loads again after each show.
    /// </summary>
    public static class Advertisement
    {
        static readonly Dictionary<string, AdStandIn> placements = new Dictionary<string, AdStandIn>
        {
            { "video", new AdStandIn("Unity Ads video") },
            { "rewardedVideo", new AdStandIn("Unity Ads rewardedVideo") },
        };

        public static void StartWithGame()
        {
            foreach (AdStandIn ad in placements.Values)
            {
                ad.Load();
            }
        }

        public static bool IsReady() { return IsReady("video"); }
        public static bool IsReady(string placementId) { return placements[placementId].Ready; }
        public static void Show() { Show("video", null); }

        public static void Show(string placementId, ShowOptions options)
        {
            bool shown = placements[placementId].Show();
            if (shown)
            {
                placements[placementId].Load();
            }
            options?.resultCallback?.Invoke(shown ? ShowResult.Finished : ShowResult.Failed);
        }
    }
}

namespace GoogleMobileAds.Api
{
    public static class MobileAds
    {
        public static void Initialize(string appId) { }
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    public enum AdSize { Banner, SmartBanner }
    public enum AdPosition { Top, Bottom }

    public class Reward : EventArgs
    {
        public string Type;
        public double Amount;
    }

    public class InterstitialAd
    {
        readonly AdStandIn ad = new AdStandIn("AdMob interstitial");

        public InterstitialAd(string adUnitId) { }
        public void LoadAd(AdRequest request) { ad.Load(); }
        public bool IsLoaded() { return ad.Ready; }
        public void Show() { ad.Show(); }
    }

    public class RewardBasedVideoAd
    {
        readonly AdStandIn ad = new AdStandIn("AdMob rewarded video");

        public static RewardBasedVideoAd Instance { get; } = new RewardBasedVideoAd();
        public event EventHandler<Reward> OnAdRewarded;
        public event EventHandler<EventArgs> OnAdClosed;

        public void LoadAd(AdRequest request, string adUnitId) { ad.Load(); }
        public bool IsLoaded() { return ad.Ready; }

        public void Show()
        {
            if (ad.Show())
            {
                OnAdRewarded?.Invoke(this, new Reward { Type = "coins", Amount = 1 });
                OnAdClosed?.Invoke(this, EventArgs.Empty);
            }
        }

        public static void Clear()
        {
            Instance.OnAdRewarded = null;
            Instance.OnAdClosed = null;
        }
    }

    public class BannerView
    {
        readonly string adUnitId;

        public BannerView(string adUnitId, AdSize size, AdPosition position)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request) { }
        public void Show() { UnityEngine.Engine.Print("AdMob banner: shown"); }
    }
}
