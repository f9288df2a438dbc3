// Stand-in for UnityEngine.Purchasing.UnityPurchasing (Unity IAP, not here): Initialize answers at
// once with a store that holds the configured products and takes no payment (see StoreStandIn).
namespace UnityEngine.Purchasing
{
    public abstract class UnityPurchasing
    {
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            StandInStore store = new StandInStore(listener, builder.Definitions);
            listener.OnInitialized(store, store);
        }
    }
}
