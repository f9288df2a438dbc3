using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;
using TMPro;


public class KupKrysztaly : MonoBehaviour , IStoreListener
{
    public static KupKrysztaly instancja;
    private IStoreController storeController; // The Unity Purchasing system.
    private IExtensionProvider extensionProvider; // The store-specific Purchasing subsystems.

    public GameObject nieUdaloSiePolaczycZeSklepem;
    public GameObject nieUdaloSieZakupicKrysztalow;

    // se mete los ID de los productos que hayas definido en el panel
    private string idKrysztal125 = "krysztal125";
    private string idKrysztal425 = "425krysztal";
    private string idKrysztal1000 = "1000krysztal";
    private string idKrysztal2500 = "2500krysztal";
    private string idKrysztal6000 = "6000krysztal";
    private string idKrysztal17500 = "17500krysztal";

    public List<Text> ceny;

    bool IsInitialized()
    {
        return storeController != null && extensionProvider != null;
    }

    /// <summary>
    /// When the store is not initialized this does nothing and shows no error panel.
    /// </summary>
    void ZakupProdukt(string productId)
    {
        // si el sistema de compras esta iniciado...
        if (IsInitialized())
        {
            // busca el producto
            Product product = storeController.products.WithID(productId);
            // si existe y esta disponible para comprar...
            if (product != null && product.availableToPurchase)
            {
                storeController.InitiatePurchase(product);
            }
            else // sino, mostramos el panel error
            {
                nieUdaloSieZakupicKrysztalow.SetActive(true);
            }
        }
    }
    

    // comprobar el id del producto comprado y actuar en consecuencia
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        if (args.purchasedProduct.definition.id == idKrysztal125)
        {
            Gra.instancja.AddCrystals(125); 
        
        }
        else if (String.Equals(args.purchasedProduct.definition.id, idKrysztal425, StringComparison.Ordinal)) {
            Gra.instancja.AddCrystals(425); 
        }
        else if (String.Equals(args.purchasedProduct.definition.id, idKrysztal1000, StringComparison.Ordinal)) {
            Gra.instancja.AddCrystals(1000);
        } else if (String.Equals(args.purchasedProduct.definition.id, idKrysztal2500, StringComparison.Ordinal)) {
            Gra.instancja.AddCrystals(2500);
        }
        else if (String.Equals(args.purchasedProduct.definition.id, idKrysztal6000, StringComparison.Ordinal))
        {
            Gra.instancja.AddCrystals(6000);
        }
        else if (String.Equals(args.purchasedProduct.definition.id, idKrysztal17500, StringComparison.Ordinal)) {
            Gra.instancja.AddCrystals(17500);
        }
        else // Producto desconocido
        {
            nieUdaloSieZakupicKrysztalow.SetActive(true);

        }

        // IMPORTANTE: devolvemos que se proceso correctamente la compra
        return PurchaseProcessingResult.Complete;
    }
    
    public void OnInitializeFailed(InitializationFailureReason error)
    {
        nieUdaloSiePolaczycZeSklepem.SetActive(true);
    }

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        // asignar los procesadores de compra y extensiones disponibles
        storeController = controller;
        extensionProvider = extensions;

        // actualizar precios
        int ceny_index = -1;
        // Prices are written to ceny in the order products.all yields them, with the index
        // reaching 0 on the first product. ceny therefore needs at least one entry per registered
        // product (six here), or the indexer goes out of range.
        foreach (var prod in storeController.products.all)
        {
            ceny_index++;
            // mostrar datos en la tienda
            ceny[ceny_index].text = prod.metadata.localizedPriceString + " " + prod.metadata.isoCurrencyCode;
        }

    }

    void InitializePurchasing()
    {
        // Both the controller and the extensions are set together in OnInitialized, so this guard
        // keeps the products from being registered twice.
        if (IsInitialized())
        {
            return;
        }

        // inicializar
        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

        // añadir producto (sustituir los ID por los que has definido en el panel de configuración
        builder.AddProduct(idKrysztal125, ProductType.Consumable);
        builder.AddProduct(idKrysztal425, ProductType.Consumable);
        builder.AddProduct(idKrysztal1000, ProductType.Consumable);
        builder.AddProduct(idKrysztal2500, ProductType.Consumable);
        builder.AddProduct(idKrysztal6000, ProductType.Consumable);
        builder.AddProduct(idKrysztal17500, ProductType.Consumable);

        // Initialization is asynchronous. The result arrives later in OnInitialized or
        // OnInitializeFailed, so ZakupProdukt does nothing until then.
        UnityPurchasing.Initialize(this, builder);
    }

    void Start()
    {
        // Whichever instance runs Start last becomes the static instance.
        instancja = this;
        // inicializar
        if (storeController == null)
        {
            InitializePurchasing();
        }
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        nieUdaloSieZakupicKrysztalow.SetActive(true);

    }

    /// <summary>
    /// productId must be one of the six registered ids, otherwise the purchase-failed panel is
    /// shown.
    /// </summary>
    public void Kup(string productId)
    {
        ZakupProdukt(productId);
    }
}
