/*
 * Unity UI panel that previews the parking's next upgrade (price, duration, capacity gain, next
 * sprite) and lets the player start it. Show fills the labels, activates the panel, opens a
 * tutorial and animates the window. Upgrade charges the price, starts the upgrade on the Parking
 * singleton and hides the panel. The price is the calculator's price for level + 1 times
 * priceMultiplier, which the power-up event replaces.
 */
using UnityEngine;
using UnityEngine.UI;

public class UpgradeParkingPanel : BasePanel
{
    #region Usage
    public void Upgrade ()
    {
        // Convert.ToInt32 on a float rounds to the nearest integer with ties to even, so 150.5
        // becomes 150 and 151.5 becomes 152.
        int price = System.Convert.ToInt32(getUpgradePrice ());
        
        Gra.instancja.Pay (price, true);

        Parking.Instance.StartUpgrade ();

        Hide ();

        SoundManager.Instance.PlayStandBuildingStarted ();

        AnimacjaOkien.instancja.UruchomKlikalnoscSzejka ();
    }

    public void Show ()
    {
        updateInfo ();

        if (gameObject.activeSelf == false)
            gameObject.SetActive (true);

        Samouczek.instancja.WlaczSamouczek ("W tym miejscu możesz modernizować swoje budynki. Dzięki temu będą stawać się lepsze.", 6);

        StartCoroutine (AnimacjaOkien.instancja.Okno (gameObject.transform.GetChild (1).GetComponent<RectTransform> (), false));

        checkGoldAmount ();
    }

    public void Hide ()
    {
        gameObject.SetActive (false);
    }

    private void Start ()
    {
        // The coin amount is discarded, because checkGoldAmount reads Gra.instancja.Monety itself.
        EventManager.AddListenerBigInteger ("coinsAmountUpdated", amount => checkGoldAmount ());
        EventManager.AddListenerFloat ("PowerupBonusesChanged:buildingsPrice", onUpgradePriceBonusChanged);
    }
    #endregion

    public Parking parking;

    public Text upgradeTime;
    public Text parkingCapacity;
    public Text upgradePrice;

    public Button upgradeButton;

    public Image thumbnail;

    private float priceMultiplier = 1;

    private void checkGoldAmount(long amount = -1L)
    {
        // While the panel is hidden this returns early, so Show calls it again after activating
        // the panel.
        if (!gameObject.activeSelf) return;

        int price = System.Convert.ToInt32 ( getUpgradePrice () );

        upgradeButton.interactable = (ScottGarland.BigInteger)price <= Gra.instancja.Monety;
    }

    private float getUpgradePrice ()
    {
        // For example, a calculator price of 1000 with a multiplier of 0.8 gives 800.
        return UpgradeStatsCalculator.GetUpgradePrice (parking.level + 1) * priceMultiplier;
    }

    private void updateInfo()
    {
		System.TimeSpan duration = System.TimeSpan.FromSeconds(UpgradeStatsCalculator.GetUpgradeTimeSeconds(parking.level + 1));

		// The largest non-zero unit decides the format: 90000 s shows 1d 1h 0m, 4000 s shows 1h
		// 6m, and 45 s shows 0m because seconds are dropped.
		if(duration.Days> 0)
		{
			upgradeTime.text = Tlumaczenia.instancja.Tlumaczenie("Czas modernizacji:", null).Replace(":", string.Empty) + " " + Tlumaczenia.instancja.Tlumaczenie ("poziom", null) + " " + parking.level.ToString () + ": [" + 
				duration.Days + "d " + duration.Hours + "h " + duration.Minutes + "m]";
		}
		else if(duration.Hours> 0)
		{
		 	upgradeTime.text = Tlumaczenia.instancja.Tlumaczenie("Czas modernizacji:", null).Replace(":", string.Empty) + " " + Tlumaczenia.instancja.Tlumaczenie ("poziom", null) + " " + parking.level.ToString () + ": [" + 
				duration.Hours + "h " + duration.Minutes + "m]";
		}
		else
		{
		 	upgradeTime.text = Tlumaczenia.instancja.Tlumaczenie("Czas modernizacji:", null).Replace(":", string.Empty) + " " + Tlumaczenia.instancja.Tlumaczenie ("poziom", null) + " " + parking.level.ToString () + ": [" + 
				duration.Minutes + "m]";
		}

        int futureParkingSpotsNumber = parking.parkingSpotsNumber + parking.spotsAddedAfterEachUpgrade;
        parkingCapacity.text = parking.parkingSpotsNumber + " => " + futureParkingSpotsNumber;
		upgradePrice.text = Gra.instancja.FormatujKwote ((ScottGarland.BigInteger)System.Convert.ToInt32(getUpgradePrice())).ToString ();

        thumbnail.sprite = Parking.Instance.appearance.GetNextBuildingSprite ();

		checkGoldAmount ();
    }

    private void onUpgradePriceBonusChanged(float newBonus)
    {
        // The new bonus replaces the old one rather than multiplying it, and the labels refresh
        // even while the panel is hidden.
        priceMultiplier = newBonus;
        updateInfo ();
    }
}
