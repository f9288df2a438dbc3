/*
 * Shows a pop-up with three quick-buy buttons for one raw material, buying 1, 25 or 100 units.
 * ShowUp turns the object on, and Update then grows and unrotates it over the next frames. OnClick
 * hides it, makes the purchase and announces it. Listeners registered in Start recheck whether
 * each button's amount fits in storage and is affordable whenever materials, storage upgrades,
 * purchases or coins change.
 */
using ScottGarland;
using UnityEngine;
using UnityEngine.UI;

public class StandQuickButtons : MonoBehaviour
{
	public RawMaterial rawMaterial;

	public Button button1;

	public Button button25;

	public Button button100;

	private bool pokazujemy;

	private float pokazniku;

	public void ShowUp()
	{
		gameObject.SetActive(true);
		// Runs after the animation has finished (about 0.29 s at 350 percent per second) and sets
		// the scale back to 1 on all three axes, because showUpPercent leaves z at 0.
		base.Invoke("ZmienSkale", 0.5f);
		showUpPercent(0f);
		pokazniku = 0f;
		updateButtonsState();
		pokazujemy = true;
	}

	public void OnClick(int amount)
	{
		Samouczek.instancja.WylaczOpisZakladki();
		gameObject.SetActive(false);
		rawMaterial.Buy(null, amount);
		if (WozekWidlowy.instancja.MoznaWlaczycAnimacje())
		{
			WozekWidlowy.instancja.RozpocznijJazde();
		}
		// This object also listens for this event, so its buttons are refreshed after the
		// purchase.
		EventManager.TriggerEvent("StorehousePanel:rawMaterialsBought");
	}

	public void Wylacz()
	{
		gameObject.SetActive(false);
	}

	private void Start()
	{
		EventManager.AddListener("RawMaterial:changed", new UnityEngine.Events.UnityAction<int>(onRawMaterialChanged));
		EventManager.AddListener("Storehouse:upgradeCompleted", updateButtonsState);
		EventManager.AddListener("StorehousePanel:rawMaterialsBought", updateButtonsState);
		EventManager.AddListenerBigInteger("coinsAmountUpdated", onCoinsAmountUpdated);
	}

	// These two events carry a value (the material's number, the coins), so their listeners take it.
	private void onRawMaterialChanged(int number)
	{
		updateButtonsState();
	}

	private void onCoinsAmountUpdated(BigInteger coins)
	{
		updateButtonsState();
	}

	private void updateButtonsState()
	{
		int capacityLeft = Storehouse.Instance.GetCapacityLeft();
		BigInteger a = Gra.instancja.Monety;
		// The price Buy charges. It is multiplied as int before conversion to BigInteger, so a
		// price above about 21 million overflows the 100-unit check.
		int num = rawMaterial.DiscountedBuyPrice;
		// For example, with a price of 10 and 30 units free, the 100 button is off and the 25
		// button needs at least 250 coins.
		button100.interactable = (capacityLeft >= 100 && a >= (BigInteger)(num * 100));
		button25.interactable = (capacityLeft >= 25 && a >= (BigInteger)(num * 25));
		button1.interactable = (capacityLeft >= 1 && a >= (BigInteger)num);
	}

	private void Update()
	{
		if (pokazujemy)
		{
			pokazniku += Time.deltaTime * 350f;
			showUpPercent(pokazniku);
			// Overshoot past 100 in the same frame is overwritten, so the final scale is exactly
			// 1.
			if (pokazniku >= 100f)
			{
				showUpPercent(100f);
				pokazujemy = false;
			}
		}
	}

	private void showUpPercent(float percent)
	{
		float num = 0.01f * percent;
		base.gameObject.transform.localScale = new Vector3(num, num);
		Vector3 localEulerAngles = base.gameObject.transform.localEulerAngles;
		// At 0 percent the angle is 150 degrees, and at 100 percent it is 0.
		localEulerAngles.z = (150f - 1.5f * percent);
		base.gameObject.transform.localEulerAngles = localEulerAngles;
	}

	private void ZmienSkale()
	{
		base.gameObject.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
	}
}
