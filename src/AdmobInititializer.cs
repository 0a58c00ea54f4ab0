using System;
using GoogleMobileAds.Api;
using UnityEngine;

/// <summary>
/// Starts AdMob's interstitial and rewarded video with this app's ids. A rewarded video's reward
/// goes to WatchRewardedVideoCaller.callBackObject as "VideoWatches", like the other networks.
/// </summary>
public class AdmobInititializer : MonoBehaviour
{
    public static AdmobInititializer _instance;
    InterstitialAd interstitial;
    RewardBasedVideoAd rewardBasedVideo;

    void Awake()
    {
        _instance = this;
    }

    void Start()
    {
        MobileAds.Initialize(AdsIdsInitializer.instance.app_Id);
        interstitial = new InterstitialAd(AdsIdsInitializer.instance.admobInterstial);
        interstitial.LoadAd(new AdRequest.Builder().Build());
        rewardBasedVideo = RewardBasedVideoAd.Instance;
        rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
        rewardBasedVideo.OnAdClosed += HandleRewardBasedVideoClosed;
        CallRewardBasedVideo();
    }

    public bool HasAdmobInterstialAvaible()
    {
        return interstitial.IsLoaded();
    }

    public void ShowAdmobInterstialAd()
    {
        interstitial.Show();
        interstitial.LoadAd(new AdRequest.Builder().Build());
    }

    public bool HasRewardedAvaiable()
    {
        return rewardBasedVideo.IsLoaded();
    }

    public void ShowRewardedAds()
    {
        rewardBasedVideo.Show();
    }

    public void CallRewardBasedVideo()
    {
        rewardBasedVideo.LoadAd(new AdRequest.Builder().Build(), AdsIdsInitializer.instance.admobRewarded);
    }

    public void ShowBanner()
    {
        BannerView banner = new BannerView(AdsIdsInitializer.instance.admobBanner, AdSize.Banner, AdPosition.Bottom);
        banner.LoadAd(new AdRequest.Builder().Build());
        banner.Show();
    }

    void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        if (WatchRewardedVideoCaller.callBackObject != null)
        {
            WatchRewardedVideoCaller.callBackObject.SendMessage("VideoWatches");
        }
    }

    void HandleRewardBasedVideoClosed(object sender, EventArgs args)
    {
        CallRewardBasedVideo();
    }
}
