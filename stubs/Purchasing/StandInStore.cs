// Billing stand-in for Unity IAP's store (not here): it holds the configured products and answers
// unpaid: each purchase fails with PaymentDeclined, unless a test called
// StoreStandIn.SucceedNextPurchase(), in which case that one purchase goes through.
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    internal class StandInStore : IStoreController, IExtensionProvider
    {
        private readonly IStoreListener listener;
        private readonly ProductCollection productCollection;

        public StandInStore(IStoreListener listener, List<ProductDefinition> definitions)
        {
            this.listener = listener;
            List<Product> all = new List<Product>();
            foreach (ProductDefinition definition in definitions)
            {
                all.Add(new Product(definition, new ProductMetadata(string.Empty, string.Empty)));
            }
            productCollection = new ProductCollection(all.ToArray());
        }

        public ProductCollection products
        {
            get { return productCollection; }
        }

        public void InitiatePurchase(Product product)
        {
            if (StoreStandIn.TakeNextPurchaseSuccess())
            {
                listener.ProcessPurchase(new PurchaseEventArgs(product));
            }
            else
            {
                listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
            }
        }
    }
}
