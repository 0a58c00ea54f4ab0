using System;
using System.Collections.Generic;
using System.IO;
using LitJson;
using UnityEngine;

/// <summary>
/// Reads the ad ids, links and in-app products from the AdsIdsDescriptor file shipped with the
/// game, in place of the maker's server, and takes this app's item by its app_Id.
/// </summary>
public class AdsIdsInitializer : MonoBehaviour
{
    public static string privacy_policy;
    public static string rates_us;
    public static GameObject inappObj;
    /// <summary>
    /// The in-app products: 0 removes ads, 1 unlocks all.
    /// </summary>
    public static List<InAppKeys> keys;
    public static string _lovinid;
    public static string _ironId;
    /// <summary>
    /// This app's ids and ad settings.
    /// </summary>
    public static AdIdsObject instance;

    public string FileName = "AdsIds.json";

    void Awake()
    {
        string json = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, FileName));
        AdsIdsDescriptor descriptor = JsonMapper.ToObject<AdsIdsDescriptor>(json);
        descriptor.Print();
        instance = descriptor.Items.Find(item => item.app_Id == Application.identifier);
        _lovinid = instance.LovinID;
        _ironId = instance.ironSourceId;
        JsonData data = JsonMapper.ToObject(json);
        privacy_policy = (string)data["PrivacyPolicy"];
        rates_us = (string)data["RatesUs"];
        keys = JsonMapper.ToObject<List<InAppKeys>>(data["Keys"].ToJson());
        inappObj = gameObject;
    }
}
