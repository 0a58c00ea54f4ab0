/*
 * Picks which ad network shows a rewarded video, and falls back across four networks when the
 * preferred one has nothing ready. CallRewardedAd reads the preferred network from PlayerPrefs and
 * hands off to one of four methods. Each method tries the networks in its own order and asks for a
 * new load from some of the networks it passes over. Results reach callBackObject by SendMessage;
 * the Unity Ads path reports its result through AdCallbackhanler.
 */
using System;
using ToastPlugin;
using UnityEngine;
using UnityEngine.Advertisements;

public class WatchRewardedVideoCaller : MonoBehaviour
{
	/// <summary>
	/// Static receiver for the VideoWatches and RewardedVideoFailed messages, so whichever object
	/// was last assigned gets the result.
	/// </summary>
	public static GameObject callBackObject;

	public static WatchRewardedVideoCaller instance;

	private int rewardedAdsSequence;

	// Start is called before the first frame update
	private void Start()
	{
		// Assigned in Start, so instance stays null until this component's first frame.
		instance = this;
	}

	public void CallRewardedAd()
	{
		try
		{
			if (Application.internetReachability != NetworkReachability.NotReachable)
			{
				// A stored value overrides the initializer default; values other than 0 to 3 match
				// no case, so nothing is shown and no message is sent.
				rewardedAdsSequence = PlayerPrefs.GetInt("rewarded_ads_sequence", AdsIdsInitializer.instance.rewarded_ads_sequence);
				switch (rewardedAdsSequence)
				{
				case 0:
					// Case 0 starts with Admob, 1 with Unity Ads, 2 with AppLovin and 3 with
					// IronSource; each method then tries the rest.
					CallRewardedAdPerAdmobe();
					break;
				case 1:
					CallRewardedAdUnity();
					break;
				case 2:
					CallRewardedAdPerLovin();
					break;
				case 3:
					CallRewardedAdIronSource();
					break;
				}
			}
			else
			{
				ToastHelper.ShowToast("Sorry,No Internet Connection", true);
			}
		}
		catch (Exception ex)
		{
			GeneralScript._instance.SendExceptionEmail(ex.Message, "function not set");
		}
	}

	public void CallRewardedAdPerAdmobe()
	{
		try
		{
			// Connectivity is checked again because these public methods can also be called
			// directly.
			if (Application.internetReachability != NetworkReachability.NotReachable)
			{
				// The order here is Admob, Unity Ads, AppLovin, IronSource; only when all four are
				// empty do the failure message and toast go out.
				if (AdmobInititializer._instance.HasRewardedAvaiable())
				{
					AdmobInititializer._instance.ShowRewardedAds();
				}
				else
				{
					// Starts a new Admob load so that a later tap may find an ad ready, then moves
					// on without waiting for it.
					AdmobInititializer._instance.CallRewardBasedVideo();
					if (Advertisement.IsReady("rewardedVideo"))
					{
						ShowOptions options = new ShowOptions
						{
							resultCallback = AdCallbackhanler
						};
						Advertisement.Show("rewardedVideo", options);
					}
					else if (AppLovin.IsIncentInterstitialReady())
					{
						AppLovin.ShowRewardedInterstitial();
					}
					else
					{
						AppLovin.LoadRewardedInterstitial();
						if (IronSource.Agent.isRewardedVideoAvailable())
						{
							IronSource.Agent.showRewardedVideo();
						}
						else
						{
							// callBackObject may be absent here, and the toast is still shown.
							if (callBackObject != null)
							{
								callBackObject.SendMessage("RewardedVideoFailed");
							}
							ToastHelper.ShowToast("Sorry,No Video Available", true);
						}
					}
				}
			}
			else
			{
				ToastHelper.ShowToast("Sorry,No Internet Connection", true);
			}
		}
		catch (Exception ex)
		{
			GeneralScript._instance.SendExceptionEmail(ex.Message, "function not set");
		}
	}

	public void CallRewardedAdPerLovin()
	{
		try
		{
			if (Application.internetReachability != NetworkReachability.NotReachable)
			{
				// The order here is AppLovin, Unity Ads, Admob, IronSource.
				if (AppLovin.IsIncentInterstitialReady())
				{
					AppLovin.ShowRewardedInterstitial();
				}
				else
				{
					AppLovin.LoadRewardedInterstitial();
					if (Advertisement.IsReady("rewardedVideo"))
					{
						ShowOptions options = new ShowOptions
						{
							resultCallback = AdCallbackhanler
						};
						Advertisement.Show("rewardedVideo", options);
					}
					else if (AdmobInititializer._instance.HasRewardedAvaiable())
					{
						AdmobInititializer._instance.ShowRewardedAds();
					}
					else
					{
						AdmobInititializer._instance.CallRewardBasedVideo();
						if (IronSource.Agent.isRewardedVideoAvailable())
						{
							IronSource.Agent.showRewardedVideo();
						}
						else
						{
							if (callBackObject != null)
							{
								callBackObject.SendMessage("RewardedVideoFailed");
							}
							ToastHelper.ShowToast("Sorry,No Video Available", true);
						}
					}
				}
			}
			else
			{
				ToastHelper.ShowToast("Sorry,No Internet Connection", true);
			}
		}
		catch (Exception ex)
		{
			GeneralScript._instance.SendExceptionEmail(ex.Message, "function not set");
		}
	}

	public void CallRewardedAdUnity()
	{
		try
		{
			if (Application.internetReachability != NetworkReachability.NotReachable)
			{
				// The order here is Unity Ads, Admob, AppLovin, IronSource.
				if (Advertisement.IsReady("rewardedVideo"))
				{
					ShowOptions options = new ShowOptions
					{
						resultCallback = AdCallbackhanler
					};
					Advertisement.Show("rewardedVideo", options);
				}
				else if (AdmobInititializer._instance.HasRewardedAvaiable())
				{
					AdmobInititializer._instance.ShowRewardedAds();
				}
				else
				{
					AdmobInititializer._instance.CallRewardBasedVideo();
					if (AppLovin.IsIncentInterstitialReady())
					{
						AppLovin.ShowRewardedInterstitial();
					}
					else
					{
						AppLovin.LoadRewardedInterstitial();
						if (IronSource.Agent.isRewardedVideoAvailable())
						{
							IronSource.Agent.showRewardedVideo();
						}
						else
						{
							if (callBackObject != null)
							{
								callBackObject.SendMessage("RewardedVideoFailed");
							}
							ToastHelper.ShowToast("Sorry,No Video Available", true);
						}
					}
				}
			}
			else
			{
				ToastHelper.ShowToast("Sorry,No Internet Connection", true);
			}
		}
		catch (Exception ex)
		{
			GeneralScript._instance.SendExceptionEmail(ex.Message, "function not set");
		}
	}

	public void CallRewardedAdIronSource()
	{
		try
		{
			if (Application.internetReachability != NetworkReachability.NotReachable)
			{
				// IronSource is tried first and gets no load request when skipped; after it come
				// Unity Ads, Admob and AppLovin, so AppLovin's load is the last step before
				// failing.
				if (IronSource.Agent.isRewardedVideoAvailable())
				{
					IronSource.Agent.showRewardedVideo();
				}
				else if (Advertisement.IsReady("rewardedVideo"))
				{
					ShowOptions options = new ShowOptions
					{
						resultCallback = AdCallbackhanler
					};
					Advertisement.Show("rewardedVideo", options);
				}
				else if (AdmobInititializer._instance.HasRewardedAvaiable())
				{
					AdmobInititializer._instance.ShowRewardedAds();
				}
				else
				{
					AdmobInititializer._instance.CallRewardBasedVideo();
					if (AppLovin.IsIncentInterstitialReady())
					{
						AppLovin.ShowRewardedInterstitial();
					}
					else
					{
						AppLovin.LoadRewardedInterstitial();
						if (callBackObject != null)
						{
							callBackObject.SendMessage("RewardedVideoFailed");
						}
						ToastHelper.ShowToast("Sorry,No Video Available", true);
					}
				}
			}
			else
			{
				ToastHelper.ShowToast("Sorry,No Internet Connection", true);
			}
		}
		catch (Exception ex)
		{
			GeneralScript._instance.SendExceptionEmail(ex.Message, "function not set");
		}
	}

	/// <summary>
	/// Only Unity Ads shows pass through here; the result value chooses between a reward, nothing,
	/// and failure.
	/// </summary>
	private void AdCallbackhanler(ShowResult result)
	{
		try
		{
			switch (result)
			{
			case ShowResult.Finished:
				Debug.Log("Ad Finished. Rewarding player...");
				// This path has no null check, so a missing receiver throws and ends in the
				// exception email instead of a reward.
				callBackObject.SendMessage("VideoWatches");
				break;
			case ShowResult.Skipped:
				// A skip sends no message, so the receiver gets neither a reward nor a failure
				// notice.
				Debug.Log("Ad Skipped");
				break;
			case ShowResult.Failed:
				if (callBackObject != null)
				{
					callBackObject.SendMessage("RewardedVideoFailed");
				}
				ToastHelper.ShowToast("Rewarded Ad Failed", true);
				break;
			}
		}
		catch (Exception ex)
		{
			GeneralScript._instance.SendExceptionEmail(ex.Message, "function not set");
		}
	}
}
