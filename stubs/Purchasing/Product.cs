// Stand-in for UnityEngine.Purchasing.Product (Unity IAP, not here): one product of the store.
namespace UnityEngine.Purchasing
{
    public class Product
    {
        private readonly ProductDefinition productDefinition;
        private readonly ProductMetadata productMetadata;

        internal Product(ProductDefinition definition, ProductMetadata metadata)
        {
            productDefinition = definition;
            productMetadata = metadata;
        }

        public ProductDefinition definition
        {
            get { return productDefinition; }
        }

        public ProductMetadata metadata
        {
            get { return productMetadata; }
        }

        // Every configured product is offered.
        public bool availableToPurchase
        {
            get { return true; }
        }
    }
}
