// Stand-in for UnityEngine.Purchasing.PurchaseFailureReason (Unity IAP, not here): why a purchase
// failed, with Unity IAP's values. The stand-in store answers PaymentDeclined.
namespace UnityEngine.Purchasing
{
    public enum PurchaseFailureReason
    {
        PurchasingUnavailable = 0,
        ExistingPurchasePending = 1,
        ProductUnavailable = 2,
        SignatureInvalid = 3,
        UserCancelled = 4,
        PaymentDeclined = 5,
        DuplicateTransaction = 6,
        Unknown = 7
    }
}
