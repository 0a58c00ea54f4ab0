/*
 * Hides the confirmation popup as soon as it starts, and passes a button tap on to
 * WatchRewardedVideoCaller.CallRewardedAd.
 */
using System;
using System.Reflection;
using UnityEngine;

public class RewardedVideoPopupForConfirmation : MonoBehaviour
{
	private WatchRewardedVideoCaller watchVideoScript;

	// Start is called before the first frame update
	private void Start()
	{
		Debug.Log("Going to Deactive Object");
		gameObject.SetActive(false);
	}

	// Update is called once per frame
	private void Update()
	{
	}

	public void ShowRewardedAd()
	{
		try
		{
			if (watchVideoScript != null)
			{
				watchVideoScript.CallRewardedAd();
				return;
			}
			// The lookup result is cached so later taps skip the scene search; if no caller
			// exists, the call throws and is reported by the exception email.
			watchVideoScript = UnityEngine.Object.FindObjectOfType<WatchRewardedVideoCaller>();
			watchVideoScript.CallRewardedAd();
		}
		catch (Exception ex)
		{
			GeneralScript._instance.SendExceptionEmail(ex.Message, GetType().Name + " : " + MethodBase.GetCurrentMethod().Name + "()");
		}
	}
}
