// Stand-in for Unity IAP: the store answers unpaid, so a purchase fails, unless a test's own call
// sets PaysForTest.
namespace UnityEngine.Purchasing
{
    public enum ProductType { Consumable, NonConsumable, Subscription }

    public enum PurchaseFailureReason { PaymentDeclined }

    public interface IStoreListener
    {
        void ProcessPurchase(string productId);
        void OnPurchaseFailed(string productId, PurchaseFailureReason reason);
    }

    public static class Store
    {
        /// <summary>
        /// Only a test sets this; no start, command or setting of the game does.
        /// </summary>
        public static bool PaysForTest;

        public static void InitiatePurchase(string productId, IStoreListener listener)
        {
            Engine.Print("Store: purchase of " + productId);
            if (PaysForTest)
            {
                listener.ProcessPurchase(productId);
            }
            else
            {
                listener.OnPurchaseFailed(productId, PurchaseFailureReason.PaymentDeclined);
            }
        }
    }
}
