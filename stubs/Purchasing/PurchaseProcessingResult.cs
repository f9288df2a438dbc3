// Stand-in for UnityEngine.Purchasing.PurchaseProcessingResult (Unity IAP, not here): the game's
// answer to ProcessPurchase, with Unity IAP's values.
namespace UnityEngine.Purchasing
{
    public enum PurchaseProcessingResult
    {
        Complete = 0,
        Pending = 1
    }
}
