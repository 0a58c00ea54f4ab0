/*
 * Initializes the IronSource SDK for rewarded video and interstitial units, subscribes handlers to
 * its events, and preloads an interstitial unless the RemoveAds preference is set. Most handlers
 * take no action. The rewarded-video handlers pass the outcome by SendMessage to
 * WatchRewardedVideoCaller.callBackObject, and a failed show also raises a toast. Exceptions in
 * these paths go to GeneralScript's exception email instead of propagating.
 */
using UnityEngine;
using System;
using ToastPlugin;

public class IronSourceAdsIntitializer : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

        try
        {


            // Both ad units are requested in one init call, using the app key held in
            // AdsIdsInitializer._ironId.
            IronSource.Agent.init(AdsIdsInitializer._ironId, new string[] { IronSourceAdUnits.REWARDED_VIDEO, IronSourceAdUnits.INTERSTITIAL });

            // Add InterstitialEvents
            IronSourceEvents.onInterstitialAdReadyEvent += InterstitialAdReadyEvent;
            IronSourceEvents.onInterstitialAdLoadFailedEvent += InterstitialAdLoadFailedEvent;
            IronSourceEvents.onInterstitialAdShowSucceededEvent += InterstitialAdShowSucceededEvent;
            IronSourceEvents.onInterstitialAdShowFailedEvent += InterstitialAdShowFailedEvent;
            IronSourceEvents.onInterstitialAdClickedEvent += InterstitialAdClickedEvent;
            IronSourceEvents.onInterstitialAdOpenedEvent += InterstitialAdOpenedEvent;
            IronSourceEvents.onInterstitialAdClosedEvent += InterstitialAdClosedEvent;

            // Add RewardedVideoEvents
            IronSourceEvents.onRewardedVideoAdOpenedEvent += RewardedVideoAdOpenedEvent;
            IronSourceEvents.onRewardedVideoAdClosedEvent += RewardedVideoAdClosedEvent;
            IronSourceEvents.onRewardedVideoAvailabilityChangedEvent += RewardedVideoAvailabilityChangedEvent;
            IronSourceEvents.onRewardedVideoAdStartedEvent += RewardedVideoAdStartedEvent;
            IronSourceEvents.onRewardedVideoAdEndedEvent += RewardedVideoAdEndedEvent;
            IronSourceEvents.onRewardedVideoAdRewardedEvent += RewardedVideoAdRewardedEvent;
            IronSourceEvents.onRewardedVideoAdShowFailedEvent += RewardedVideoAdShowFailedEvent;
            // A missing RemoveAds key reads as 0, so ads load by default. Any other stored value
            // skips the preload.
            if (PlayerPrefs.GetInt("RemoveAds", 0) == 0)
            {
                IronSource.Agent.loadInterstitial();
            }
        }
        catch (Exception e)
        {
            GeneralScript._instance.SendExceptionEmail(e.Message.ToString(), "function not set");
        }
    }

    /// <summary>
    /// Interstitial events are subscribed, but these handlers take no action.
    /// </summary>
    void InterstitialAdLoadFailedEvent(IronSourceError error) { }
    void InterstitialAdShowSucceededEvent() { }
    void InterstitialAdShowFailedEvent(IronSourceError error) { }
    void InterstitialAdClickedEvent() { }
    void InterstitialAdClosedEvent() { }
    void InterstitialAdReadyEvent() { }
    void InterstitialAdOpenedEvent() { }

    void RewardedVideoAdOpenedEvent() { }
    void RewardedVideoAdClosedEvent() { }
    void RewardedVideoAvailabilityChangedEvent(bool available)
    {
        bool rewardedVideoAvailability = available;
    }
    void RewardedVideoAdStartedEvent() { }
    void RewardedVideoAdEndedEvent() { }
    void RewardedVideoAdRewardedEvent(IronSourcePlacement placement)
    {
        try
        {
            // With no registered caller the reward is dropped. Otherwise a method named
            // VideoWatches is invoked on that object's scripts.
            if (WatchRewardedVideoCaller.callBackObject != null)
                WatchRewardedVideoCaller.callBackObject.SendMessage("VideoWatches");

            
        }
        catch (Exception e)
        {
            GeneralScript._instance.SendExceptionEmail(e.Message.ToString(), "function not set");
        }

    }
    void RewardedVideoAdShowFailedEvent(IronSourceError error)
    {
        try
        {

            // A failed show calls RewardedVideoFailed on the registered caller, if one is set.
            if (WatchRewardedVideoCaller.callBackObject != null)
                WatchRewardedVideoCaller.callBackObject.SendMessage("RewardedVideoFailed");
            // The toast appears whether or not a caller was registered.
            ToastHelper.ShowToast("Rewarded Ad Failed", true);

        }
        catch (Exception e)
        {
            GeneralScript._instance.SendExceptionEmail(e.Message.ToString(), "function not set");
        }
    }

}
