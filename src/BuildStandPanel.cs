/*
 * Fills a panel with a stand's translated name, formatted price, build time, description and next
 * building sprite, then shows it with a window animation and moves the tutorial on. While the
 * panel is active, each coin-amount event enables the build button only when the stored stand's
 * price fits the coins, so ShowBuildPanel must set the stand first.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System;
using ScottGarland;

public class BuildStandPanel : BasePanel{

    /// <summary>
    /// Assigned in Start, so it stays null until this object's Start has run.
    /// </summary>
    public static BuildStandPanel instance;
    public ProductionController productionLine;
    public Button buildButton;
    public Text standNameLabel, standPriceLabel, buildingTimeLabel, standDescriptionLabel;
    public Image thumbnail;

    private Stand stand;

    void OnEnable()
    {
        EventManager.AddListenerBigInteger("coinsAmountUpdated", checkCoinsAmount);
    }

	
	public void ShowBuildPanel(Stand _stand)
    {
        int standIndex = productionLine.GetStandsQuantity() + 1;

        // Shows nothing once every stand is built, e.g. 5 built of 5 gives index 6 > 5.
        if (standIndex > productionLine.stands.Count)
            return;

        stand = _stand;

        standNameLabel.text = Tlumaczenia.instancja.Tlumaczenie(stand.standName);
        standPriceLabel.text = Gra.instancja.FormatujKwote(stand.price);

        TimeSpan time = TimeSpan.FromSeconds(stand.GetBuildingTimeSec());

        buildingTimeLabel.text = Tlumaczenia.instancja.Tlumaczenie("Czas budowy:") + " [" + CreateTimeStringFromTime(time) + "]";
        standDescriptionLabel.text = Tlumaczenia.instancja.Tlumaczenie(stand.description);
        thumbnail.sprite = stand.appearance.GetNextBuildingSprite();

        gameObject.SetActive(true);


        // Passing -1 reads the current coins instead of an event value.
        checkCoinsAmount(-1);
        Samouczek.instancja.WylaczSamouczek(0, true);
        Samouczek.instancja.WlaczSamouczek(1, false, 0);
        // Animates the panel's second child, which must have a RectTransform.
        StartCoroutine(AnimacjaOkien.instancja.Okno(gameObject.transform.GetChild(1).GetComponent<RectTransform>(), false));
    }

    private void checkCoinsAmount(BigInteger Coins)
    {

        if (!gameObject.activeSelf)
            return;

        if (Coins == -1)
            Coins = Gra.instancja.AktualneMonety();

        int price = stand.price;
        // Example: price 100 with 99 coins disables the button; 100 coins enables it.
        buildButton.interactable = price <= Coins;
    }

    void Start()
    {
        instance = this;
    }

    public void Close()
    {
        gameObject.SetActive(false);
    }

    
}
