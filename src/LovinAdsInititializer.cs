/*
 * Sets up AppLovin with the key from AdsIdsInitializer, preloads a rewarded and a regular
 * interstitial, and registers this GameObject's name as the listener whose events reach
 * onAppLovinEventReceived. A reward event reloads the rewarded ad and notifies the registered
 * caller. A load failure retries the rewarded load.
 */
using UnityEngine;
using System;
using System.Globalization;
using ToastPlugin;

public class LovinAdsInititializer : MonoBehaviour
{
    
    void Start()
    {
        AppLovin.SetSdkKey(AdsIdsInitializer._lovinid);
        AppLovin.InitializeSdk();
        AppLovin.LoadRewardedInterstitial();
        AppLovin.SetUnityAdListener(gameObject.name);
        AppLovin.PreloadInterstitial();
    }
    void Update()
    {

    }
    void onAppLovinEventReceived(string ev)
    {
        try
        {
            if (ev.Contains("REWARDAPPROVEDINFO"))
            {
                char[] delimiter = new char[] { '|' };
                // The event is pipe-separated. For example, "REWARDAPPROVEDINFO|10|coins" splits
                // into the tag, the amount 10 and the currency "coins". Fewer than three parts
                // throws, and the exception is caught below.
                string[] split = ev.Split(delimiter);
                double amount = double.Parse(split[1], CultureInfo.InvariantCulture);
                string currency = split[2];

                // The next rewarded ad is requested right after a reward, before the caller is
                // notified.
                AppLovin.LoadRewardedInterstitial();
                if (WatchRewardedVideoCaller.callBackObject != null)
                    WatchRewardedVideoCaller.callBackObject.SendMessage("VideoWatches");
            }

            if (string.Equals(ev, "LOADEDINTER"))
            {

            }
            else if (ev.Equals("LOADFAILED"))
            {
                AppLovin.LoadRewardedInterstitial();
            }

        }
        catch (Exception e)
        {
            GeneralScript._instance.SendExceptionEmail(e.Message.ToString(), "function not set");
        }
    }
}
