/*
 * Shows the storehouse's next upgrade (its time, capacity gain, price and next sprite) and lets
 * the player pay for it. Start subscribes to coin-total and building-price-bonus events. Show
 * fills the texts through updateInfo, activates the panel, runs the window animation and then
 * checks whether the player can afford the upgrade. Every price shown, checked or paid comes from
 * getUpgradePrice, which scales the calculator's price by the last bonus received. Upgrade pays
 * that price, starts the storehouse upgrade and hides the panel.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UpgradeStorehousePanel : BasePanel
{
	public Storehouse storehouse;

	public Text upgradeTime;

	public Text storehouseCapacity;

	public Text upgradePrice;

	public Button upgradeButton;

	public Image thumbnail;

	/// <summary>
	/// The listeners stay registered while the panel is hidden: coin updates are ignored then, but
	/// bonus changes still store the multiplier and refresh the texts.
	/// </summary>
	private void Start()
	{
		EventManager.AddListenerBigInteger("coinsAmountUpdated", new UnityEngine.Events.UnityAction<ScottGarland.BigInteger>(this.checkCoinsAmount));
		EventManager.AddListenerFloat("PowerupBonusesChanged:buildingsPrice", new UnityEngine.Events.UnityAction<float>(this.onUpgradePriceBonusChanged));
	}

	public void Show()
	{
		this.updateInfo();
		if (!base.gameObject.activeSelf)
		{
			base.gameObject.SetActive(true);
		}
		Samouczek.instancja.WlaczSamouczek("W tym miejscu możesz modernizować swoje budynki. Dzięki temu będą stawać się lepsze.", 6);
		base.StartCoroutine(AnimacjaOkien.instancja.Okno(base.gameObject.transform.GetChild(1).GetComponent<RectTransform>(), false));
		// updateInfo ran before the panel was active, so its own affordability check returned
		// early; this call after activation is the one that sets the button.
		this.checkCoinsAmount((ScottGarland.BigInteger)(-1));
	}

	public void Upgrade()
	{
		// Convert.ToInt64 keeps prices beyond int range, which the higher levels reach.
		Gra.instancja.Zaplac(Convert.ToInt64(this.getUpgradePrice()), true);
		Storehouse.Instance.StartUpgrade();
		this.Hide();
		SoundManager.Instance.PlayStandBuildingStarted();
		AnimacjaOkien.instancja.UruchomKlikalnoscSzejka();
	}

	private void checkCoinsAmount(ScottGarland.BigInteger coinsAmount)
	{
		if (!base.gameObject.activeSelf)
		{
			return;
		}
		// Minus one means the caller passed no total, so the current coins are read; Show and
		// updateInfo rely on this.
		if (coinsAmount == (ScottGarland.BigInteger)(-1))
		{
			coinsAmount = Gra.instancja.Monety;
		}
		// Price is rounded to a whole number before comparing, so a fractional bonus price such as
		// 150.7 is checked as 151, the same value Upgrade later pays.
		this.upgradeButton.interactable = ((ScottGarland.BigInteger)Convert.ToInt64(this.getUpgradePrice()) <= coinsAmount);
	}

	public void Hide()
	{
		base.gameObject.SetActive(false);
	}

	private void updateInfo()
	{
		// The time is for level + 1, and seconds are dropped. Larger units appear only when
		// nonzero: 90000 s gives [1d 1h 0m] and 600 s gives [10m].
		TimeSpan timeSpan = TimeSpan.FromSeconds((double)UpgradeStatsCalculator.GetUpgradeTimeSeconds(this.storehouse.level + 1));
		if (timeSpan.Days > 0)
		{
			this.upgradeTime.text = Tlumaczenia.instancja.Tlumaczenie("Czas modernizacji:", null).Replace(":", string.Empty) + " " + Tlumaczenia.instancja.Tlumaczenie("poziom", null) + " " + this.storehouse.level.ToString() + ": [" + timeSpan.Days + "d " + timeSpan.Hours + "h " + timeSpan.Minutes + "m]";
		}
		else if (timeSpan.Hours > 0)
		{
			this.upgradeTime.text = Tlumaczenia.instancja.Tlumaczenie("Czas modernizacji:", null).Replace(":", string.Empty) + " " + Tlumaczenia.instancja.Tlumaczenie("poziom", null) + " " + this.storehouse.level.ToString() + ": [" + timeSpan.Hours + "h " + timeSpan.Minutes + "m]";
		}
		else
		{
			this.upgradeTime.text = Tlumaczenia.instancja.Tlumaczenie("Czas modernizacji:", null).Replace(":", string.Empty) + " " + Tlumaczenia.instancja.Tlumaczenie("poziom", null) + " " + this.storehouse.level.ToString() + ": [" + timeSpan.Minutes + "m]";
		}
		// Bonus capacity counts on both sides. With capacity 100, bonus 20 and a next-upgrade gain
		// of 50, the text reads "120 => 170".
		int num = this.storehouse.capacity + Bonusy.instancja.DodajUlepszenieMagazynu() + this.storehouse.GetCapacityThatWillBeAddedAfterNextUpgrade();
		this.storehouseCapacity.text = string.Concat(new object[]
		{
			this.storehouse.capacity + Bonusy.instancja.DodajUlepszenieMagazynu(),
			" => ",
			num
		});
		this.upgradePrice.text = Gra.instancja.FormatujKwote((ScottGarland.BigInteger)Convert.ToInt64(this.getUpgradePrice())).ToString();
		this.thumbnail.sprite = Storehouse.Instance.appearance.GetNextBuildingSprite();
		this.checkCoinsAmount((ScottGarland.BigInteger)(-1));
	}

	private void onUpgradePriceBonusChanged(float bonus)
	{
		// The stored multiplier keeps the displayed, checked and paid prices in step until the
		// next bonus event.
		this.upgradePriceMultiplier = bonus;
		this.updateInfo();
	}

	private float getUpgradePrice()
	{
		// With a calculator price of 200 for the next level and a multiplier of 0.9, this returns
		// 180. Before any bonus event the multiplier is 1.
		return UpgradeStatsCalculator.GetUpgradePrice(this.storehouse.level + 1) * upgradePriceMultiplier;
	}

	private float upgradePriceMultiplier = 1f;
}
