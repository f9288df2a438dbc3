// Stand-in for UnityEngine.Purchasing.IStoreController (Unity IAP, not here): the store the game
// buys from.
namespace UnityEngine.Purchasing
{
    public interface IStoreController
    {
        ProductCollection products { get; }

        void InitiatePurchase(Product product);
    }
}
