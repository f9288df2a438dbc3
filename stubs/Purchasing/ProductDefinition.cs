// Stand-in for UnityEngine.Purchasing.ProductDefinition (Unity IAP, not here): a product's id and type.
namespace UnityEngine.Purchasing
{
    public class ProductDefinition
    {
        private readonly string productId;
        private readonly ProductType productType;

        public ProductDefinition(string id, ProductType type)
        {
            productId = id;
            productType = type;
        }

        public string id
        {
            get { return productId; }
        }

        public ProductType type
        {
            get { return productType; }
        }
    }
}
