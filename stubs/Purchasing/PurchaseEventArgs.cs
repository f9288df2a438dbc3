// Stand-in for UnityEngine.Purchasing.PurchaseEventArgs (Unity IAP, not here): the product a
// purchase went through for.
namespace UnityEngine.Purchasing
{
    public class PurchaseEventArgs
    {
        private readonly Product product;

        internal PurchaseEventArgs(Product purchasedProduct)
        {
            product = purchasedProduct;
        }

        public Product purchasedProduct
        {
            get { return product; }
        }
    }
}
