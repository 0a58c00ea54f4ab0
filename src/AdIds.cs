/*
 * Holds ad configuration as plain data: each AdIdsObject stores one app's ad network identifiers
 * and integer settings, and AdsIdsDescriptor groups a list of them with a version and app count.
 */
using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

[Serializable]
public  class AdIdsObject  {
	public string AppTitle;
	public string app_Id;

	public int updateCounter;

	public int pause_ads_sequence;
	public int menu_ads_sequence;
	public int selection_ads_sequence;
	public int gameEnd_ads_sequence;
	public int rewarded_ads_sequence;
	public int show_banner;	
	public int banner_type;
	
	public string admobBanner;
	public string admobInterstial;
	public string admobRewarded;
	public string unityId;
	

	public string LovinID;
	public string ironSourceId;
	public string chartboostAppID;
	public string chartboostAppSignature;
}

class AdsIdsDescriptor {

	/// <summary>
	/// Starts Items as an empty list so callers can add entries without first checking for null.
	/// </summary>
	public AdsIdsDescriptor(){
		Items=  new List<AdIdsObject>();
	}
	
	public int AppsCount  { get; set; }
	public int Version    { get; set; }

	public List<AdIdsObject> Items {get; set;}
	
	public void Print() {

		Debug.Log("Version: " + Version + ", AppsCount: " + AppsCount);
	}
}
