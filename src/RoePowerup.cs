using UnityEngine;
using System.Collections;

public class RoePowerup : MonoBehaviour {

	public string powerupName;
	public Sprite icon;
	public int frequencyMin;
	public int frequencyMax;
	public int duration;
	public string bonusDescription;

	public RoePowerupType roePowerupType;
	public float bonusFactor;

	IEnumerator waitingAction;
	IEnumerator waitingToHideAction;

	private void setPosition()
	{
		var positions = PowerupsController.Instance.roePositions;
		var randomIndex = UnityEngine.Random.Range(0, positions.Count);
		var randomPosition = positions[randomIndex];

		this.transform.position = randomPosition.position;
	}

	//After waiting time display pu
	public void Prepare()
	{
		this.transform.position = PowerupsController.Instance.initialPosition.position;
		// Activate before starting the coroutine, since Unity cannot start coroutines on an
		// inactive GameObject.
		gameObject.SetActive(true);

		// The int overload of Random.Range is used here, so the wait is a whole number of seconds
		// and frequencyMax itself is never drawn.
		float t = UnityEngine.Random.Range(frequencyMin, frequencyMax);
		if(CodzienneLogowanie.instancja.zmniejszCzasOczekiwania.isOn)
			t = 1;
		waitingAction = waitingToShow(t);
		StartCoroutine(waitingAction);
	}

	//After some time display if clicked star avtivateBonus and execute prepare
	IEnumerator waitingToShow(float t)
	{
		yield return new WaitForSeconds(t);
		show();
	}

	//function to display gameObject
	private void show()
	{
		setPosition();

		waitingToHideAction = waitingToHide(30);

		StartCoroutine(waitingToHideAction);
	}

	//After time given on start hides powe up without giving bonus
	IEnumerator waitingToHide(float t)
	{
		yield return new WaitForSeconds(t);
		hide(true);
	}

	private void hide(bool activatePowerup = false)
	{
		StopCoroutine(waitingToHideAction);

		gameObject.SetActive(false);

		if(activatePowerup)
			EventManager.TriggerEvent("prepareNextPowerup:roe");
	}

	private void OnMouseDown()
	{
		if (Nick.instancja.nick.activeInHierarchy)
			return;

		// Pass false so the click does not trigger the next-powerup event here. activateBonus
		// decides that.
		hide(false);
		activateBonus();
		Osiagniecia.instancja.DodajIlosc("Kliknij x power upów", 1);
		SoundManager.Instance.PlayPowerUp();
	}

	//function called when user click bonus to activate it
	private void activateBonus()
	{
		if(roePowerupType == RoePowerupType.InstantSellCars)
		{
			//Executes selling several cars where user have cars depending on RandomRange multiplied by factor
			var cars = Parking.Instance.parkingCars.Count;
			// For example, 20 parked cars give a range of 2 to 6, so 2 to 6 cars are sold. With no
			// cars parked, none are sold.
			var amountCarsToSell = Mathf.RoundToInt(Random.Range(cars * 0.1f, cars * 0.3f));
			          
			CarSeller.Instance.SellSeveralRandomCars(amountCarsToSell);

			EventManager.TriggerEvent("prepareNextPowerup:roe");
		}else
		{
			PowerupBonuses.Instance.ActivateRoeBonus(this);
		}
	}
}
