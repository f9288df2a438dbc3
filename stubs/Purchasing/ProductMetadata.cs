// Stand-in for UnityEngine.Purchasing.ProductMetadata (Unity IAP, not here): the price a store
// reports. No store is here, so the stand-in's products carry empty strings.
namespace UnityEngine.Purchasing
{
    public class ProductMetadata
    {
        private readonly string priceString;
        private readonly string currencyCode;

        public ProductMetadata(string localizedPriceString, string isoCurrencyCode)
        {
            priceString = localizedPriceString;
            currencyCode = isoCurrencyCode;
        }

        public string localizedPriceString
        {
            get { return priceString; }
        }

        public string isoCurrencyCode
        {
            get { return currencyCode; }
        }
    }
}
