/*
 * Button handlers that each show one ad through one of the AdMob, ironSource, AppLovin, Unity Ads
 * or Chartboost APIs. Except for the banner, each handler checks first that an ad is ready and
 * does nothing when none is.
 */
using UnityEngine;
using ChartboostSDK;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class test : MonoBehaviour
{
    public Text ext;

    public void interadmob()
    {if(AdmobInititializer._instance.HasAdmobInterstialAvaible())
        AdmobInititializer._instance.ShowAdmobInterstialAd();
    }
    public void rewardAdmob()
    {
        if(AdmobInititializer._instance.HasRewardedAvaiable())
        AdmobInititializer._instance.ShowRewardedAds();
    }
    /// <summary>
    /// Shows the banner with no readiness check.
    /// </summary>
    public void CallBaner()
    {
        AdmobInititializer._instance.ShowBanner();
    }
  
    public void callIronRewarded()
    {
        if (IronSource.Agent.isRewardedVideoAvailable())
        {
            IronSource.Agent.showRewardedVideo();
        }
    }
    public void CallIronInter()
    {
        if (IronSource.Agent.isInterstitialReady())
        {
            IronSource.Agent.showInterstitial();
        }
    }
    public void CallApplovinInt()
    {
        if (AppLovin.HasPreloadedInterstitial()) {
        AppLovin.ShowInterstitial();
    }
    }
    public void CallApplovinRew()
    {
        if (AppLovin.IsIncentInterstitialReady())
        {
            AppLovin.ShowRewardedInterstitial();
        }
    }
    public void unityAds()
    {
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
    }
    /// <summary>
    /// Shows the rewardedVideo placement, and the result is passed to AdCallbackhanler.
    /// </summary>
    public void unityReard()
    {
        if (Advertisement.IsReady("rewardedVideo"))
        {
            var options = new ShowOptions { resultCallback = AdCallbackhanler };
            Advertisement.Show("rewardedVideo", options);
        }
    }

   
    /// <summary>
    /// When no interstitial is cached for the main menu location, it requests one instead, so a
    /// later tap can show it.
    /// </summary>
    public void CBinterstitial()
    {
        if (Chartboost.hasInterstitial(CBLocation.MainMenu))
        {
            Chartboost.showInterstitial(CBLocation.MainMenu);
        }
        else
        {
            Chartboost.cacheInterstitial(CBLocation.MainMenu);
        }
    }

    /// <summary>
    /// Only logs the outcome; a finished ad grants nothing here.
    /// </summary>
    private void AdCallbackhanler(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("Ad Finished. Rewarding player...");
                break;
            case ShowResult.Skipped:
                Debug.Log("Ad Skipped");
                break;
            case ShowResult.Failed:
                Debug.Log("Ad failed");
                break;
        }
    }
}
