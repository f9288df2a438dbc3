/*
 * Displays one raw material's quantity and its buy and sell totals for a chosen quantity, and
 * forwards button presses to the RawMaterial it wraps. The discount formula is recomputed here, so
 * changes to the pricing in RawMaterial must be mirrored here.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class RawMaterialView : MonoBehaviour
{
    public RawMaterial rawMaterial;
    public string materialName;
    public int number;
    public Text quantityLabel;
    public TextMeshProUGUI priceBuyLabel;
    public TextMeshProUGUI priceSellLabel;
    public Sprite sprite;
    private int buyPrice;
    private int sellPrice;

    private void updateQuantity()
    {
        quantityLabel.text = rawMaterial.quantity.ToString();
    }

    public void UpdateInformation(int _quantity)
    {
        updatePrices(_quantity);
        updateQuantity();
    }

    private void updatePrices(int _quantity)
    {
        // Same factor as DiscountedBuyPrice and DiscountedSellPrice, 1.05 minus 0.05 per "Tańsze
        // surowce" level, applied to GetPrice and SellPrice.
        float newBuyPriceF = 1.05f * rawMaterial.GetPrice() - 0.05f * SpolkaUlepszenia.instancja.PobierzPoziomUlepszenia("Tańsze surowce") * rawMaterial.GetPrice();
        float newSellPriceF = 1.05f * rawMaterial.SellPrice - 0.05f * SpolkaUlepszenia.instancja.PobierzPoziomUlepszenia("Tańsze surowce") * rawMaterial.SellPrice;

        buyPrice = System.Convert.ToInt32(newBuyPriceF);
        sellPrice = System.Convert.ToInt32(newSellPriceF);

        // Labels show the total for _quantity units, with the per-unit price rounded before it is
        // multiplied.
        priceBuyLabel.text = Gra.instancja.FormatujKwote(_quantity * buyPrice) + " " + Gra.instancja.banknotGrafika;
        priceSellLabel.text = Gra.instancja.FormatujKwote(_quantity * sellPrice) + " " + Gra.instancja.banknotGrafika;
    }

    public void Sell()
    {
        rawMaterial.Sell();
    }

    public void Buy()
    {
        // Passing 0 makes Buy use the panel's selected quantity, and the quantity label is the
        // object that pulses.
        rawMaterial.Buy(quantityLabel.gameObject, 0);
    }
}
