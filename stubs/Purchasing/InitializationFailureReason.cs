// Stand-in for UnityEngine.Purchasing.InitializationFailureReason (Unity IAP, not here): why a store
// could not start, with Unity IAP's values. The stand-in store always starts.
namespace UnityEngine.Purchasing
{
    public enum InitializationFailureReason
    {
        PurchasingUnavailable = 0,
        NoProductsAvailable = 1,
        AppNotKnown = 2
    }
}
