/*
 * Shows a stand's upgrade details in a panel and lets the player start or close the upgrade.
 * ShowStandUpgradePanel stores the stand's number, fills every label from the Stand, activates the
 * panel and runs the coin check. Coin-update events and the Upgrade button both look the stand up
 * again by that stored number.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using ScottGarland;
using UnityEngine.Events;

public class UpgradeStandPanel : BasePanel {
	/// <summary>
	/// Set in Awake, so it points at the most recently awoken panel.
	/// </summary>
	public static UpgradeStandPanel Instance;
	public Button upgradeButton;
	public Text standNameLabel;
	public Text standDescriptionLabel;
	public Text upgradePriceLabel;
	public Text productionTimeLabel;
	public Text accuracyLabel;
	public Text durabilityLabel;
	public Text upgradeTimeLabel;
	public Image thumbnail;

	int standNumber;

	void Awake() {
		Instance = this;
	}

	void OnEnable() {
		// Any "coinsAmountUpdated" event re-checks whether the current coins cover the upgrade.
		EventManager.AddListenerBigInteger("coinsAmountUpdated", checkCoinsAmount);
	}

	private void checkCoinsAmount(BigInteger coins) {
		// Coin events that arrive while the panel is hidden are ignored.
		if(!this.gameObject.activeSelf) return;

		// -1 is the marker for "read the current balance from Gra.instancja.Monety".
		if (coins == -1) coins = Gra.instancja.Monety;

		Stand st = ProductionController.Instance.GetStandByNumber(standNumber);

		int upgradePrice = System.Convert.ToInt32(st.GetUpgradePriceWithBonus(st.level + 2));

		upgradeButton.interactable = upgradePrice <= coins;
	}

	public void ShowStandUpgradePanel(Stand stand) {
		standNumber = stand.standNumber;
		standNameLabel.text = Tlumaczenia.instancja.Tlumaczenie(stand.standName);
		standDescriptionLabel.text = Tlumaczenia.instancja.Tlumaczenie(stand.description);

		// With a pracownik, seconds are taps times tempoPracy; without one, 3 seconds per tap. For
		// example, 30 taps with no pracownik gives 90 s, shown as "1m 30s".
		float sekundy = 0;
		if(stand.pracownik!=null) {
			sekundy = stand.productionTapsNeeded * stand.tempoPracy;
		} else {
			sekundy = stand.productionTapsNeeded * 3;
		}
		
		TimeSpan czas = new TimeSpan(0, 0, System.Convert.ToInt32(sekundy));
		if(czas.Days>0) {
			productionTimeLabel.text = czas.Days + "d " + czas.Hours + "h " + czas.Minutes + "m";
		} else if(czas.Hours > 0) {
			productionTimeLabel.text = czas.Hours + "h " + czas.Minutes + "m";
		} else if(czas.Minutes > 0) {
			productionTimeLabel.text = czas.Minutes + "m " + czas.Seconds + "s";	
		} else {
			productionTimeLabel.text = czas.Seconds + "s";
		}
		
		accuracyLabel.text = "" + (Bonusy.instancja.DodajUlepszenieStanowisk() + stand.PrecyzjaUlepszenie(stand.accuracy)) + "% > " + (Bonusy.instancja.DodajUlepszenieStanowisk() + stand.PrecyzjaUlepszenie(stand.accuracy + stand.accuracyAddedAfterUpgrade)) + "%";

		int nowaWartoscMin = (stand.durabilityMin + stand.durabilityMinAddedAfterUpgrade);
		// The new upper durability is 1.3 times the new minimum. For example, 10 + 10 = 20 gives
		// 26.
		int najwiekszaMon = Mathf.RoundToInt(nowaWartoscMin * 1.3f);
		durabilityLabel.text = "" + stand.durabilityMin + " - " + stand.durabilityMax + " > " + (nowaWartoscMin) + " - " + (najwiekszaMon);
		// The time comes from level + 2, while the label shows level + 1. Under an hour, only
		// whole minutes are shown.
		TimeSpan ts = TimeSpan.FromSeconds(Stand.GetUpgradeTimeSec(stand.level + 2));
		if (ts.Days > 0) {
			upgradeTimeLabel.text = Tlumaczenia.instancja.Tlumaczenie("Czas modernizacji:").Replace(":", string.Empty) + " " + Tlumaczenia.instancja.Tlumaczenie("poziom")+" "+(stand.level+1)+": [" + ts.Days + "d " + ts.Hours + "h " + ts.Minutes + "m]";
		} else

		if (ts.Hours > 0) {
			upgradeTimeLabel.text = Tlumaczenia.instancja.Tlumaczenie("Czas modernizacji:").Replace(":", string.Empty) + " " + Tlumaczenia.instancja.Tlumaczenie("poziom")+" "+(stand.level+1) + ": [" + ts.Hours + "h " + ts.Minutes + "m]";
		} else {
			upgradeTimeLabel.text = Tlumaczenia.instancja.Tlumaczenie("Czas modernizacji:").Replace(":", string.Empty) + " " + Tlumaczenia.instancja.Tlumaczenie("poziom") + " " + (stand.level + 1) + ": [" + ts.Minutes + "m]";
		}
		upgradePriceLabel.text = "" + Gra.instancja.FormatujKwote(new BigInteger((long)stand.GetUpgradePriceWithBonus(stand.level + 2)));

		thumbnail.sprite = stand.appearance.GetNextBuildingSprite();
		
		// This must run before checkCoinsAmount, which returns early while the panel is inactive.
		this.gameObject.SetActive(true);

		checkCoinsAmount(-1);

		Samouczek.instancja.WlaczSamouczek("W tym miejscu możesz modernizować swoje budynki. Dzięki temu będą stawać się lepsze.", 6);

		StartCoroutine(AnimacjaOkien.instancja.Okno(this.gameObject.transform.GetChild(1).GetComponent<RectTransform>(), false));
	}

	public void Upgrade()
	{
		
		// Uses the stored number, so this acts on the stand last passed to ShowStandUpgradePanel.
		ProductionController.Instance.GetStandByNumber(standNumber).StartUpgrade();

		AnimacjaOkien.instancja.UruchomKlikalnoscSzejka();
	}

	public void Close()
	{
		this.gameObject.SetActive(false);
	}
}
