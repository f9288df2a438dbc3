// Stand-in for UnityEngine.Purchasing.ProductCollection (Unity IAP, not here): the store's products,
// in the order they were configured.
namespace UnityEngine.Purchasing
{
    public class ProductCollection
    {
        private readonly Product[] products;

        internal ProductCollection(Product[] products)
        {
            this.products = products;
        }

        public Product[] all
        {
            get { return products; }
        }

        // null when no product has that id.
        public Product WithID(string id)
        {
            foreach (Product product in products)
            {
                if (product.definition.id == id)
                {
                    return product;
                }
            }
            return null;
        }
    }
}
