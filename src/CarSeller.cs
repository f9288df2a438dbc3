/*
 * Sells parked cars, either one at a time after a countdown that a progress bar shows and player
 * taps shorten, or several at once at full price or at 75% to a merchant. PrepareNextDeal picks a
 * random car and starts the waitToSell coroutine unless a wait is already running, and the
 * "carSold" event calls it again so sales follow one another. stopWaiting cancels the countdown
 * and clears the waiting flag. While the parking upgrade runs, car ids are appended to PlayerPrefs
 * strings instead of the cars being sold.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CarSeller : MonoBehaviour
{
	public static CarSeller Instance;

	public Parking parking;
	public MerchantPanel merchantPanel;

	/// <summary>
	/// True from prepareWaiting until the countdown ends or stopWaiting runs; it blocks a second
	/// wait in PrepareNextDeal and makes GetNextCarToSell return null when false.
	/// </summary>
	bool waiting;
	IEnumerator coroutine;

	float sellingTime;
	float speedMultiplier = 1f;
	float carsSellingSpeed = 1f;

	public void SellSeveralRandomCars(int amount)
	{
		List<ParkingCar> cars = parking.GetRandomCars(amount);

		if (cars == null || cars.Count == 0)
			return;

		// During an upgrade the cars are only queued: no payment, achievement progress or parking
		// save happens here.
		if (!Parking.Instance.upgradeInProgress)
		{
			foreach (ParkingCar car in cars)
			{
				car.Sell(true, 1f);
			}
			parking.Save();
			Osiagniecia.instancja.DodajIlosc("Sprzedaj x samochodów", amount);
			parking.MoveSoldCarsAway();
		}
		else
		{
			// Ids are added to whatever is already stored, each followed by a space.
			string ids = PlayerPrefs.GetString("autaCzekajaceNaWyjazdNieZaplacone", string.Empty);

			foreach (ParkingCar car in cars)
			{
				ids += car.id.ToString() + " ";
			}
			PlayerPrefs.SetString("autaCzekajaceNaWyjazdNieZaplacone", ids);
			PlayerPrefsManager.Save();
		}
	}

	public void SellSeveralCarsAtOnce(int amount)
	{
		// Cancelling first clears the waiting flag, so PrepareNextDeal afterwards picks a new car
		// instead of returning early.
		stopWaiting();

		SellSeveralRandomCars(amount);

		PrepareNextDeal();
	}

	public void SellSeveralCarsToMerchant(List<ParkingCar> cars)
	{
		if (cars == null || cars.Count == 0)
			return;

		if (!Parking.Instance.upgradeInProgress)
		{
			foreach (ParkingCar car in cars)
			{
				car.Sell(true, .75f);
			}
			parking.Save();
			parking.MoveSoldCarsAway();
		}
		else
		{
			// The merchant queue uses a separate key from unpaid sales: these cars are paid now, at
			// 75%, and leave without payment when the upgrade ends.
			string ids = PlayerPrefs.GetString("autaCzekajaceNaWyjazdZaplacone", string.Empty);

			foreach (ParkingCar car in cars)
			{
				// Convert.ToInt64 rounds the double to the nearest whole coin, so a price of 1001
				// pays 751.
				Gra.instancja.DodajMonety(System.Convert.ToInt64(car.price * (double).75f), false, true);
				ids += car.id.ToString() + " ";
			}
			PlayerPrefs.SetString("autaCzekajaceNaWyjazdZaplacone", ids);
			PlayerPrefsManager.Save();
		}
	}

	public void PrepareNextDeal()
	{
		if (waiting)
			return;

		nextCar = parking.GetRandomCar();
		if (nextCar != null)
		{
			prepareWaiting(nextCar);
		}
		else
		{
			stopWaiting();
		}
	}

	public void SellOneCar(ParkingCar car, bool takeMoney = true)
	{
		SoundManager.Instance.PlayCarSold();

		car.Sell(takeMoney, 1f);
		parking.Save();
		Osiagniecia.instancja.DodajIlosc("Sprzedaj x samochodów", 1);
		parking.MoveSoldCarsAway();
	}

	void Start()
	{
		EventManager.AddListener("Speed:multiplierChanged", onSpeedMultiplierChanged);
		EventManager.AddListenerFloat("PowerupBonusesChanged:carsSellingSpeed", carsSellingSpeedChanged);
		EventManager.AddListener("carSold", PrepareNextDeal);
	}

	void carsSellingSpeedChanged(float carsSellingSpeedBonus)
	{
		carsSellingSpeed = carsSellingSpeedBonus;
	}

	void onSpeedMultiplierChanged(int speedMultiplier)
	{
		this.speedMultiplier = speedMultiplier;
		if (waiting)
		{
			StopCoroutine(coroutine);
			// The same enumerator object is passed again, so its startTime and tick locals are
			// kept.
			StartCoroutine(coroutine);
		}
	}

	void prepareWaiting(ParkingCar car)
	{
		waiting = true;
		parking.progressbar.Show();
		// Here waiting stays true and the bar stays visible, but no countdown starts.
		if (merchantPanel.isActive) return;

		sellingTime = car.sellingTime;

		int level = SpolkaUlepszenia.instancja.PobierzPoziomUlepszenia("Szybsza sprzedaż samochodów");
		// This is sellingTime × (1.03 − 0.03 × level): a 10 s sale takes 10.3 s at level 0, 10 s
		// at level 1 and 8.8 s at level 5.
		sellingTime = 1.03f * sellingTime - 0.03f * level * sellingTime;
		sellingTime *= DodajSzybszaSprzedaz();

		if (car.samochod == null)
		{
			car.PrzypiszSamochod();
		}

		if (car.samochod != null)
		{
			// A tapniecia value of 20 leaves the time unchanged; 10 halves it.
			sellingTime *= car.samochod.tapniecia / 20f;
			// A price cut on the model also sells it 20% faster.
			if (car.samochod.obnizonaCene)
				sellingTime *= 0.8f;
		}
		coroutine = waitToSell(car);
		StartCoroutine(coroutine);
	}

	void stopWaiting() // sprzedawanie jest wymuszone przez użytkownika
	{
		if (coroutine != null)
		{
			StopCoroutine(coroutine);
			coroutine = null;
		}

		waiting = false;
		parking.progressbar.Hide();
	}

	public ParkingCar GetNextCarToSell()
	{
		if (!waiting)
			return null;
		else
			return nextCar;
	}

	ParkingCar nextCar = null;

	int tempTapCounter = 0;

	IEnumerator waitToSell(ParkingCar car)
	{
		float startTime = sellingTime;
		// One tap removes 3% of the scaled time, and the 20 / tapniecia factor below makes that 3%
		// of the time before scaling: 10 s with tapniecia 10 gives a 5 s wait and a 0.3 s tick.
		float tick = startTime / 100f * 3f;
		if (car.samochod == null)
		{
			car.PrzypiszSamochod();
		}
		if (car.samochod != null)
		{
			tick *= 20f / car.samochod.tapniecia;
		}

		while (sellingTime >= 0f)
		{
			// Each 0.1 s step takes off 0.1 s times speedMultiplier, so the sale keeps pace with
			// the game speed.
			float wait = 0.1f * speedMultiplier;
			yield return new WaitForSeconds(0.1f);

			if (!isPaused)
			{
				// Every pending tap adds one tick in this step: with a counter of 3, tempTick
				// becomes 3 × tick and the counter ends at 0.
				float tempTick = tempTapCounter <= 0 ? 0f : tick;

				if (tempTapCounter > 0)
				{
					tempTapCounter--;
				}

				while (tempTapCounter > 0)
				{
					tempTapCounter--;
					tempTick += tick;
				}

				tempTapCounter = Mathf.Max(0, tempTapCounter - 1);

				// At speed 2 and carsSellingSpeed 1.5, each step takes off 0.3 s plus taps.
				sellingTime -= wait * carsSellingSpeed + tempTick;

				// This is the elapsed share of the wait as a percent; on the final step it can
				// pass 100.
				float barValue = (startTime - sellingTime) / startTime * 100f;
				parking.progressbar.SetValue(barValue);
			}
		}

		// The flag is cleared before the sale, so a later PrepareNextDeal can start a new wait.
		waiting = false;
		parking.progressbar.SetValue(0f);
		if (!Parking.Instance.upgradeInProgress)
		{
			SellOneCar(car, true);
		}
		else
		{
			string ids = PlayerPrefs.GetString("autaCzekajaceNaWyjazdNieZaplacone", string.Empty);
			ids = ids + car.id.ToString() + " ";
			PlayerPrefs.SetString("autaCzekajaceNaWyjazdNieZaplacone", ids);
			PlayerPrefsManager.Save();
		}
	}

	/// <summary>
	/// While paused, steps still wait 0.1 s but neither count down nor move the bar.
	/// </summary>
	bool isPaused = false;

	public void Pause()
	{
		isPaused = true;
	}

	public void Unpause()
	{
		isPaused = false;
	}

	void Awake()
	{
		Instance = this;
	}

	public float DodajSzybszaSprzedaz()
	{
		float szybszaSprzedaz = PlayerPrefs.GetInt("Szybsza sprzedaż", 0) + PlayerPrefs.GetInt("Szybsza sprzedaż permanentnie", 0);
		// Each counted level takes off 10%: a sum of 2 gives 0.8.
		return 1f - szybszaSprzedaz * 0.1f;
	}

	public void SpeedUp()
	{
		// Each call adds one tap, or two when the first stand has tapsX2, plus a bonus; the next
		// countdown step uses them all up.
		tempTapCounter += !ProductionController.Instance.stands[0].tapsX2 ? 1 : 2;
		tempTapCounter += Bonusy.instancja.DodajSileTapnieciaGracza();
	}
}
