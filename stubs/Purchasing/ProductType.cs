// Stand-in for UnityEngine.Purchasing.ProductType (Unity IAP, not here): the kinds the game names,
// with Unity IAP's values.
namespace UnityEngine.Purchasing
{
    public enum ProductType
    {
        Consumable = 0
    }
}
