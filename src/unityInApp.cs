using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// Buys an in-app product from the store; a paid purchase grants what its key says.
/// </summary>
public class unityInApp : MonoBehaviour, IStoreListener
{
    int keyIndex;

    public void BuyProductID(string productId, int index)
    {
        keyIndex = index;
        Store.InitiatePurchase(productId, this);
    }

    public void ProcessPurchase(string productId)
    {
        InAppKeys key = AdsIdsInitializer.keys[keyIndex];
        if (key.removeads)
        {
            PlayerPrefs.SetInt("RemoveAds", 1);
        }
        if (key.unLockAll)
        {
            PlayerPrefs.SetInt("UnlockAll", 1);
        }
        PlayerPrefs.SetInt("MyCoins", PlayerPrefs.GetInt("MyCoins") + key.rewardAmount);
        Debug.Log("Purchase complete: " + productId);
    }

    public void OnPurchaseFailed(string productId, PurchaseFailureReason reason)
    {
        Debug.Log("Purchase failed: " + productId + ", " + reason);
    }
}
