// Test hook for the billing stand-in (Unity IAP, not here): the store answers unpaid unless a test
// calls SucceedNextPurchase(); then the next InitiatePurchase goes through once (ProcessPurchase is
// called) and later ones fail again. Only tests call this; the game never does.
namespace UnityEngine.Purchasing
{
    public static class StoreStandIn
    {
        private static bool succeedNext;

        public static void SucceedNextPurchase()
        {
            succeedNext = true;
        }

        internal static bool TakeNextPurchaseSuccess()
        {
            bool result = succeedNext;
            succeedNext = false;
            return result;
        }
    }
}
