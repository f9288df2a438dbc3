// Stand-in for UnityEngine.Purchasing.Extension.IPurchasingModule (Unity IAP, not here): a store
// module handed to ConfigurationBuilder.Instance.
namespace UnityEngine.Purchasing.Extension
{
    public interface IPurchasingModule
    {
    }
}
