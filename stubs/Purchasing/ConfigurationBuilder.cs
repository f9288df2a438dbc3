// Stand-in for UnityEngine.Purchasing.ConfigurationBuilder (Unity IAP, not here): collects the
// products the game sells before UnityPurchasing.Initialize.
using System.Collections.Generic;
using UnityEngine.Purchasing.Extension;

namespace UnityEngine.Purchasing
{
    public class ConfigurationBuilder
    {
        private readonly List<ProductDefinition> definitions = new List<ProductDefinition>();

        private ConfigurationBuilder()
        {
        }

        public static ConfigurationBuilder Instance(IPurchasingModule first, params IPurchasingModule[] rest)
        {
            return new ConfigurationBuilder();
        }

        // A second product with the same id is ignored.
        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            if (!definitions.Exists(d => d.id == id))
            {
                definitions.Add(new ProductDefinition(id, type));
            }
            return this;
        }

        internal List<ProductDefinition> Definitions
        {
            get { return definitions; }
        }
    }
}
