/*
 * Starts in-app purchases from UI buttons. Each index selects a product Id from
 * AdsIdsInitializer.keys, and that Id is passed with the index to the unityInApp component. Any
 * error is reported by exception email.
 */
using UnityEngine;
using System;
public class InAppCalling : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    public void BuyInApp(int value)
    {
        try
        {
            AdsIdsInitializer.inappObj.GetComponent<unityInApp>().BuyProductID(AdsIdsInitializer.keys[value].Id, value);
        }
        catch (Exception e)
        {
            GeneralScript._instance.SendExceptionEmail(e.Message.ToString(), "function not set");
        }

    }
    public void yes_NoAd()
    {
        BuyInApp(0);
        // The parent panel is hidden right after the request, without waiting for the purchase
        // result.
        transform.parent.gameObject.SetActive(false);
    }
    public void yes_unlockAll()
    {
        BuyInApp(1);
        transform.parent.gameObject.SetActive(false);
    }
}
