/*
 * Works out what the player earned while the game was closed and shows it on a panel. Initialize
 * waits two seconds when a nick is stored; afterTimeout then measures offline time from the
 * cheating controller's launch time and the last save, snapshots money totals, and asks
 * GameSpeedController to fast-forward up to 600 seconds. When the Speed:initialSpeedupStopped
 * event fires, speedupStopped simulates any time past 600 seconds by clearing subassemblies,
 * resetting stands and selling cars and raw materials, then shows the gain. calculationsCompleted
 * re-enables saving and hides the loading panel, and Take or TakeX2 close the income panel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

using ScottGarland;
using States;

public class OfflineIncomeCalculator : MonoBehaviour
{
	/// <summary>
	/// Set in Awake, so the last instance to wake replaces any earlier one.
	/// </summary>
	public static OfflineIncomeCalculator Instance;

	public Counter offlineTimeCounter;
	public Counter offlineIncomeCounter;
	public Counter offlineExpensesCounter;
	public Counter offlineTotalCounter;
	public GameObject offlineIncomePanel;
	public GameObject loadingPanel;

	/// <summary>
	/// Snapshot taken in afterTimeout before the speedup; speedupStopped subtracts it and the other
	/// two snapshots from the current totals to get offline money, income and expenses.
	/// </summary>
	private BigInteger oldMoney;
	private TimeSpan timePassed;
	private BigInteger oldTotalCoins;
	private BigInteger oldTotalCoinsSpent;
	/// <summary>
	/// Money gained offline, as a long; Take credits it once and TakeX2 credits twice that.
	/// </summary>
	private long profit;
	private CheatingController cheatingController;
	
	public Button takeX2Button;

	public GameObject cheaterMark;

	/// <summary>
	/// True from the start of afterTimeout until calculationsCompleted runs.
	/// </summary>
	public bool trwaObliczanie;

	// Use this for initialization
	void Awake(){
		Instance = this;
		// Fallback that closes the panels if the normal path never hides the loading panel.
		StartCoroutine(CheckIfLoadingPanelIsStillActive());
	}

	private DateTime lastClickDateTimeFocus;

	void OnApplicationPause(bool pauseStatus){
		// Pause events in the first five seconds of the scene are ignored. The file is saved on
		// both pausing and resuming. The scene reloads only when the last focus change and the
		// last ad shown are both more than two minutes old, and the timestamp is then reset so the
		// next check measures from now.
		if(Time.timeSinceLevelLoad > 5.0f){
			GameDataStore.Instance.saveDataFromFile = true;
			GameDataStore.Instance.SaveFile();
			GameDataStore.Instance.saveDataFromFile = false;
			//if Reklama zostala wyswietlona wiecej jak 2 minuty temu i obecny czas focus aplikacji jest wiekszy niz 2 minuty
			if(DateTime.UtcNow - lastClickDateTimeFocus > new TimeSpan(0, 2, 0) && DateTime.UtcNow - Reklamy.instancja.czasWyswietleniaReklamy > new TimeSpan(0, 2, 0))
			{
				//Zacznij gre od nowa
				SceneManager.LoadScene(SceneManager.GetActiveScene().name);
			}

			lastClickDateTimeFocus = DateTime.UtcNow;
		}
	}

	public void Initialize(){
		// With no stored nick no offline time is measured, timePassed stays zero and
		// calculationsCompleted only re-enables saving. The listener is added on both paths.
		if(PlayerPrefs.GetString("Nick", string.Empty) != string.Empty)
			Invoke("afterTimeout", 2f);
		else
			calculationsCompleted();

		EventManager.AddListener("Speed:initialSpeedupStopped", speedupStopped);
	}

	private void afterTimeout(){
		trwaObliczanie = true;

		timePassed = getFixedTimePassed();
		// The speedup covers at most 600 seconds; for example 45 minutes offline (2700 s) gives dt
		// = 600 and leaves 2100 s for processOfflineModeOver10Minutes.
		float dt = Mathf.Min(600f, (float)timePassed.TotalSeconds);
		
		oldMoney = Gra.instancja.Monety;
		oldTotalCoins = Gra.instancja.totalCoins;
		oldTotalCoinsSpent = Gra.instancja.totalCoinsSpent;

		// Ten seconds or less counts as no offline time: the loading panel closes and no speedup
		// is started.
		if(timePassed.Ticks > 0 && timePassed.TotalSeconds > 10){
			GameSpeedController.Instance.InitialSpeedup(dt);
			offlineIncomePanel.SetActive(true);
			SoundManager.Instance.PlayOfflineIncomeCounting();
		}else{
			loadingPanel.SetActive(false);
			calculationsCompleted();
		}
	}

    void Update()
    {
        // Enabled each frame only while an ad can be shown.
        takeX2Button.interactable = Reklamy.instancja.CzyMogeWyswietlicReklame();
    }

	void speedupStopped(){
		processOfflineModeOver10Minutes();
		// The whole money change since the snapshot, including sales made in
		// processOfflineModeOver10Minutes, is the profit. It is passed to Zaplac here, and Take or
		// TakeX2 later credit it through DodajMonety; with no gain the panel simply closes.
		profit = (BigInteger.ToInt64((Gra.instancja.Monety - oldMoney)));
		if (profit > 0) {
			offlineTimeCounter.AnimateTo(timePassed);
			offlineIncomeCounter.AnimateTo(Gra.instancja.totalCoins - oldTotalCoins, true);
			offlineExpensesCounter.AnimateTo(Gra.instancja.totalCoinsSpent - oldTotalCoinsSpent, true);
			Gra.instancja.Zaplac (profit,false);
			offlineTotalCounter.AnimateTo(profit, true);
		} else {
			offlineIncomePanel.SetActive (false);
			AnimacjaOkien.instancja.UruchomKlikalnoscSzejka();
		}
	}

	void processOfflineModeOver10Minutes(){
		// Only time beyond the 600 seconds of speedup is simulated here. The time scale is held at
		// 0 while stands and stock are changed directly, then set back to 1. Game time jumps by
		// the remaining real seconds times normalnePrzyspieszenieCzasuGry.
		float maxRealTime = Mathf.Max(0, (float)timePassed.TotalSeconds - 600f);
		if (maxRealTime > 0) {
			GameSpeedController.Instance.SetTimeScale (0);
			removeSubassemblies ();
			resetStands ();
			sellCars (maxRealTime);
			sellRawMaterials (maxRealTime);
			PanelLiczniki.instancja.GameTimeJumpForward (maxRealTime * PanelLiczniki.instancja.normalnePrzyspieszenieCzasuGry);
			GameSpeedController.Instance.SetTimeScale (1);
		}

		calculationsCompleted ();
	}
		
	void calculationsCompleted(){
		loadingPanel.SetActive(false);
		PlayerPrefsManager.EnableSaving();
		GameDataStore.Instance.EnableSaving();

		EventManager.TriggerEvent("StorehousePanel:rawMaterialsBought");
		//trwaObliczanie na false.
		trwaObliczanie = false;


		//DZIAL PERSONALNY - przy min 10 minutach offline konserwatorzy sami naprawiaja rozwalone linie
		if(timePassed >= new TimeSpan(0,10, 0)){
			bool befp = false;
			// All three shifts' maintenance slots are checked. One filled slot is enough to
			// repair every broken stand.
			for(int i = 0; i < DzialPersonalny.instancja.Konserwatorzy.Length; i++)
			{
				if(DzialPersonalny.instancja.Konserwatorzy[i] != null)
				{
					befp = true;
					break;
				}
			}
			if(befp){
				foreach (Stand stand in ProductionController.Instance.stands) {
					if(stand.CheckHowBadlyStandIsBroken() != 0)
						stand.Repair();
				}
			}
		}
		//DZIAL PERSONALNY
	}

	public void Take(){
		Gra.instancja.DodajMonety(profit, false);
		offlineIncomePanel.SetActive(false);
		AnimacjaOkien.instancja.UruchomKlikalnoscSzejka();
	}

	public void TakeX2(){
		// The ad is requested first, and the double payout is made straight away.
		Reklamy.instancja.WyswietlReklame();
		Gra.instancja.DodajMonety(profit * 2, false);
		offlineIncomePanel.SetActive(false);
		AnimacjaOkien.instancja.UruchomKlikalnoscSzejka();
	}

	/// <summary>
	/// Cars sell in parking order while the game-time budget stays positive, shortened by the
	/// remaining upgrade time during an upgrade. Example: budget 100 and selling times 30, 50, 40
	/// leave 70 and 20, so two cars sell; the third would reach -20 and ends the loop.
	/// </summary>
	private void sellCars(float maxRealTime){
		long totalCarsPrice = 0;
		
		try{
			float timeToSell = maxRealTime * PanelLiczniki.instancja.normalnePrzyspieszenieCzasuGry;
			if(Parking.Instance.state == States.ParkingState.Upgrading)
				timeToSell = Math.Max(0, timeToSell - Parking.Instance.upgradeTimeLeft);
			
			if(timeToSell == 0){
				return;
			}else{

				float timeLeft = timeToSell;
				// Copied because RemoveCar is called on cars while this loop runs.
				List<ParkingCar> parkingCars = new List<ParkingCar>(Parking.Instance.parkingCars);
				foreach(ParkingCar parkingCar in parkingCars){
					timeLeft -= parkingCar.sellingTime;
					if(timeLeft > 0){
						// Each price is doubled while Bonusy.instancja.sumaProfitow lies in the
						// future.
						if(Bonusy.instancja.sumaProfitow < DateTime.UtcNow)
							totalCarsPrice += parkingCar.price;
						else
							totalCarsPrice += parkingCar.price * 2;
						Parking.Instance.RemoveCar(parkingCar);
					}else{
						break;
					}
				}
			}
		}catch(Exception e){
			StartCoroutine(ZapiszBlad.instancja.Zapisz(e));
		}
		// Money from cars sold before an exception is still added.
		Gra.instancja.DodajMonety(totalCarsPrice, false);
	}

	void OnApplicationQuit(){
		GameDataStore.Instance.saveDataFromFile = true;
		GameDataStore.Instance.SaveFile();
	}
	
	/// <summary>
	/// The count sold is floor(maxRealTime / 120) capped at the storehouse's capacityUsed; 2100 s
	/// gives 17. Units are taken one at a time, round-robin over unblocked materials with stock,
	/// each worth twice GetPrice, and a material leaves the rotation when it runs out. The task
	/// coroutine starts before the empty-stock check.
	/// </summary>
	private void sellRawMaterials(float maxRealTime){
		int moneyGained = 0;

		try{
			float pieniadzeZaSekunde = 120;
			//Mathf.FloorToInt do zaokraglenia w dol
			int lacznaIloscSurowcowKtorychMogeSprzedac = Mathf.Min(Mathf.FloorToInt(maxRealTime/pieniadzeZaSekunde), Storehouse.Instance.capacityUsed);
			StartCoroutine(UzupelnijIloscSamochodowWZadaniu(lacznaIloscSurowcowKtorychMogeSprzedac));

			List<RawMaterial> rawMaterials = Storehouse.Instance.rawMaterials.FindAll(x => !x.blocked && x.quantity > 0);
			if (rawMaterials.Count == 0)
				return;

			int iteration = -1;
			for(int i=0; i<lacznaIloscSurowcowKtorychMogeSprzedac; i++){
				iteration++;
				if(iteration >= rawMaterials.Count){
					iteration = 0;
				}

				RawMaterial random = rawMaterials[iteration];
				moneyGained += random.GetPrice() * 2;
				random.Subtract(1);
				EventManager.TriggerEvent("RawMaterial:changed", random.number);
				if(random.quantity == 0)
					rawMaterials.Remove(random);
			}
		}catch(Exception e){
			StartCoroutine(ZapiszBlad.instancja.Zapisz(e));
		}
		
		Gra.instancja.DodajMonety(moneyGained, false);
	}
	
	private void removeSubassemblies(){
		try{
			List<Subassembly> subassemblies = new List<Subassembly>(Subassemblies.Instance.subassemblies);
			foreach(Subassembly subassembly in subassemblies){
				Subassemblies.Instance.DestroySubassembly(subassembly);
			}
		}catch(Exception e){
			StartCoroutine(ZapiszBlad.instancja.Zapisz(e));
		}
	}
	
	private void resetStands(){
		try{
			foreach(Stand stand in ProductionController.Instance.stands){
				if(stand.state == States.StandState.Production){
					// Stands in production go to RemovingSubassemblies if already initialized,
					// otherwise to Initializing.
					stand.SetState(stand.isInitialized ? States.StandState.RemovingSubassemblies : States.StandState.Initializing, true);
				}
			}
		}catch(Exception e){
			StartCoroutine(ZapiszBlad.instancja.Zapisz(e));
		}
	}

	/// <summary>
	/// After two seconds, and only while a task is accepted, takes the first car of the task's type
	/// and counts how many of it the sold materials could build, each car using the sum of its
	/// iloscSurowcow. For example 17 materials at 5 per car leave 12, 7, 2, then -3, so 3 cars are
	/// added and stored in PlayerPrefs.
	/// </summary>
	private IEnumerator UzupelnijIloscSamochodowWZadaniu(int iloscSamochodowDoWcisniecia){
		yield return new WaitForSeconds(2f);
		if(Zadania.instancja.przyjeteZadanie != 0){
			Samochod samochod = null;
			foreach(Samochod s in Samochody.instancja.wszystkieSamochody){
				if(s.typ == Zadania.instancja.wybranyTypWZadaniu){
					samochod = s;
					break;
				}
			}

			int iloscSamochodow = 0;
			while(iloscSamochodowDoWcisniecia>0){
				foreach(int s in samochod.iloscSurowcow){
					iloscSamochodowDoWcisniecia -= s;
				}

				// A car that takes no materials would never use any up, so it ends the count.
				if(iloscSamochodowDoWcisniecia<0 || samochod.iloscSurowcow.TrueForAll(x => x == 0))
					break;

				iloscSamochodow++;
			}
			Zadania.instancja.iloscWyprodukowanychSamochodow += iloscSamochodow;
			PlayerPrefs.SetInt("iloscWyprodukowanychSamochodow", Zadania.instancja.iloscWyprodukowanychSamochodow);
		}
	}

	/// <summary>
	/// Reports the nick once; the PlayerPrefs flag is saved before the request, so later launches
	/// skip it.
	/// </summary>
	private IEnumerator ZapiszGraczaKtoryOszukal(){
		if(PlayerPrefs.GetString("ZapiszGraczaKtoryOszukal") != "tak"){
			PlayerPrefs.SetString("ZapiszGraczaKtoryOszukal", "tak");
			PlayerPrefs.Save();
			string url = Gra.instancja.adres + "ZapiszGraczaKtoryOszukal.php?Nick=" + WWW.EscapeURL(Gra.instancja.nick, System.Text.Encoding.UTF8);
			WWW www = new WWW(url);
			yield return www;
		}
	}

	/// <summary>
	/// Queries an NTP server over UDP with a two-second receive timeout. Bytes 40-43 are read
	/// big-endian as whole seconds and bytes 44-47 as a fraction of 2^32, then added as
	/// milliseconds to the 1900 epoch. Any failure returns a zero-tick DateTime.
	/// </summary>
	private DateTime getNetworkTime()
	{
		try 
		{
			var ntpData = new byte[48];
			ntpData[0] = 0x1B;
			var addresses = Dns.GetHostEntry("pool.ntp.org").AddressList;  
			var ipEndPoint = new IPEndPoint(addresses[0], 123);
			var socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
			socket.Connect(ipEndPoint);
			socket.ReceiveTimeout = 2000;
			socket.Send(ntpData);
			socket.Receive(ntpData);
			socket.Close();
			UInt64 intPart = (UInt64)ntpData[40] << 24 | (UInt64)ntpData[41] << 16 | (UInt64)ntpData[42] << 8 | (UInt64)ntpData[43];
			UInt64 fractPart = (UInt64)ntpData[44] << 24 | (UInt64)ntpData[45] << 16 | (UInt64)ntpData[46] << 8 | (UInt64)ntpData[47];
			double milliseconds = ((UInt64)intPart * 1000 + ((UInt64)fractPart * 1000) / 0x100000000L);
			return new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds((long)milliseconds);
		}catch(Exception e){
			Debug.Log ("Could not get NTP time");
			Debug.Log (e);
			return new DateTime(0);
		}
	}

	/// <summary>
	/// Falls back to the device UTC clock when getNetworkTime returned zero ticks.
	/// </summary>
	private DateTime getCurrentTime()
    {
        DateTime time = getNetworkTime();
        if (time.Ticks == 0)
            time = DateTime.UtcNow;

        return time;
    }

	/// <summary>
	/// Offline time is the launch time minus the last actual save. A zero save timestamp or a gap
	/// under five seconds, negative gaps included, gives zero. A player flagged as a cheater is
	/// reported, but the time is still returned.
	/// </summary>
	private TimeSpan getFixedTimePassed()
    {
		TimeSpan timePassed = TimeSpan.FromTicks(0);

		cheatingController = GameDataStore.Instance.GetCheatingController();
		cheatingController.Initialize();
		DateTime launchTime = cheatingController.GetLaunchTime();
		
		if (cheatingController.isCheater) {
			StartCoroutine (ZapiszGraczaKtoryOszukal ());
			Debug.LogWarning ("USER IS CHEATER");
		}
		
		DateTime previousSave = GameDataStore.Instance.lastActualSaveTimestamp;
		timePassed = launchTime - previousSave;
		
		//Porownanie czasu uruchomienia z czasem ostatniego zapisu
		if (previousSave.Ticks == 0 || timePassed.TotalSeconds < 5) //0 oznacza brak zadnego zapisu
			timePassed = TimeSpan.FromTicks (0);

        return timePassed;
    }

	private IEnumerator CheckIfLoadingPanelIsStillActive(){
		//Jesli po 10 sekundach nadal jest panel wczytywania, to wylaczyc go i okienko x10
		yield return new WaitForSeconds (10f);
		// Also sets Time.timeScale back to 1 besides hiding both panels.
		if (loadingPanel.activeInHierarchy) {
			loadingPanel.SetActive (false);
			offlineIncomePanel.SetActive (false);
			Time.timeScale = 1f;
		}
	}
}
