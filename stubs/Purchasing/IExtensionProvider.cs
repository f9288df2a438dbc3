// Stand-in for UnityEngine.Purchasing.IExtensionProvider (Unity IAP, not here): store-specific
// extras; the game only keeps it.
namespace UnityEngine.Purchasing
{
    public interface IExtensionProvider
    {
    }
}
