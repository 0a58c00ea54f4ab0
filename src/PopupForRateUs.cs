/*
 * Shows a rate prompt on every third start of this object until the player rates, keeping a start
 * counter and a rated flag in PlayerPrefs. RateUs opens a store page and sets the flag, which
 * makes Start hide the object from then on.
 */
using System;
using System.Reflection;
using UnityEngine;

public class PopupForRateUs : MonoBehaviour
{
	private int ratePopupCount;

	// Start is called before the first frame update
	private void Start()
	{
		if (PlayerPrefs.GetInt("AppRate", 0) == 1)
		{
			gameObject.SetActive(false);
			return;
		}
		// The default of 1 means the first run reads 1 and hides, the second reads 2 and hides,
		// and the third reads 3 and shows, since 3 % 3 == 0.
		ratePopupCount = PlayerPrefs.GetInt("ratePopupCount", 1);
		if (ratePopupCount % 3 != 0)
		{
			gameObject.SetActive(false);
		}
		// The counter grows on every start, shown or hidden, so the prompt keeps showing on every
		// third start.
		PlayerPrefs.SetInt("ratePopupCount", ratePopupCount + 1);
	}

	// Update is called once per frame
	private void Update()
	{
	}

	public void RateUs()
	{
		try
		{
			if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXEditor)
			{
				Application.OpenURL("https://play.google.com/store/apps/details?id=" + Application.identifier);
				PlayerPrefs.SetInt("AppRate", 1);
			}
			else
			{
				Application.OpenURL(AdsIdsInitializer.rates_us);
				PlayerPrefs.SetInt("AppRate", 1);
			}
		}
		catch (Exception ex)
		{
			GeneralScript._instance.SendExceptionEmail(ex.Message, GetType().Name + " : " + MethodBase.GetCurrentMethod().Name + "()");
		}
	}
}
