/*
 * Runs a car park in a Unity scene: for each finished subassembly it creates a ParkingCar, prices
 * it and gives it the lowest free numbered spot, and it sends cars that wait to leave away through
 * the ParkingDriver. Level upgrades run over time in Update. They are driven by upgradeTimePassed,
 * which game speed, time jumps, ad skips and crystal payments all push forward, and finishing one
 * raises level and adds spots. Fields go to GameDataStore through Save after most changes, and
 * Initialize must load them before spot searches and deals read them. EventManager events connect
 * it to parking cars, game speed and the production line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using States;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using UnityEngine.Analytics;
using ScottGarland;

public class Parking : MonoBehaviour {
    /// <summary>
    /// Set in Awake; other code reaches the single parking through this field.
    /// </summary>
    public static Parking Instance;

    /// <summary>
    /// Added to parkingSpotsNumber by addParkingSpotsAfterUpgrade each time an upgrade completes.
    /// </summary>
    public int spotsAddedAfterEachUpgrade = 8; // wartosc ma byc rowna wolnym miejscom na parkingu przed upgradem
    /// <summary>
    /// Caps the surface spots, numbered 1..N, that findFreeParkingSpots searches; spots past this
    /// cap count as underground.
    /// </summary>
    public int maxNumberOfExternalParkingSpots = 18;

    public CarSeller carSeller;
    public ParkingDriver parkingDriver;
    public ParkingAppearance appearance;   // describe visual representation of the state
    public ParkingCar carTemplate;
    public FlatProgressbar progressbar;
    public Text upgradeTimeLeftLabel;

    public List<ParkingCar> parkingCars;

    public ParkingState state = ParkingState.Getting_Ready;

    public long upgradeStartedAt;
    public int parkingSpotsNumber;
    public int undergroundParkingSpotsNumber;
    /// <summary>
    /// Last id handed out; createParkingCar increments it before assigning it, so ids keep growing
    /// from the stored value.
    /// </summary>
    public int carIndexNumber;
    /// <summary>
    /// Counter decremented by NastepnySamochodOdjezdza; at zero or below, the task's produced-car
    /// count is reset.
    /// </summary>
    public int iloscOdjezdzajacychSamochodow;

    public bool upgradeInProgress;
    /// <summary>
    /// Seconds of upgrade progress, compared with upgradeTimeSeconds in Update; skips can push it
    /// past the duration, and upgradeTimeLeft clamps that to zero.
    /// </summary>
    public float upgradeTimePassed;
    /// <summary>
    /// Value of upgradeTimePassed at the last auto-save in Update.
    /// </summary>
    private float lastSaveLevelUp = 0f;

    /// <summary>
    /// Duration of the upgrade to the next level, so it changes as soon as level increments.
    /// </summary>
    public float upgradeTimeSeconds {
        get { return UpgradeStatsCalculator.GetUpgradeTimeSeconds(level + 1); }
    }

    public float upgradeTimeLeft {
        get { return Mathf.Max(0, upgradeTimeSeconds - upgradeTimePassed); }
    }

    public int level;
    /// <summary>
    /// Game speed factor set by the Speed:multiplierChanged event; it scales upgrade progress and
    /// is copied to each car.
    /// </summary>
    private int timeScaleMultiplier = 1;
    public int maxLevel = 50;

    // Trzy zmienne ponizej sa to upgradu na sreodkowy parking
    public GameObject skrocCzasReklamaUpgradeGameObject;
    public Button skrocCzasKrysztalyUpgrade;

    /// <summary>
    /// Ad skips used in the current upgrade; at 2 the ad button stays hidden, and ZakonczUpgrade
    /// resets it to 0.
    /// </summary>
    public int countOfUpgradeTimeReducesForAds = 0;
    private float lastAdShowTimeUpgrade = 0f;
    /// <summary>
    /// Crystal price computed each frame in Update and charged by SkrocCzasUpgradeKrysztaly.
    /// </summary>
    private int upgCrystalsCalc;

    public Text skrocCzasKrysztalyText;
    public Button skrocCzasAdUpgrade;


    /// <summary>
    /// Clones carTemplate under the cars container, gives it the next id and registers it in
    /// parkingCars; the caller still sets price, timing and spot.
    /// </summary>
    private ParkingCar createParkingCar(string carSubassemblyType = "Compact") {
        ParkingCar car = Instantiate(carTemplate, appearance.parkingCarsContainer.transform);
        carIndexNumber++;
        car.id = carIndexNumber;

        parkingCars.Add(car);
        car.gameObject.SetActive(true);
        car.type = carSubassemblyType;

        return car;
    }

    /// <summary>
    /// Loads the saved fields first, because the spot search, the label and the state visuals below
    /// read them.
    /// </summary>
    public void Initialize() {
        GameDataStore.Instance.Load(this);

        findFreeParkingSpots();
        appearance.UpdateParkingIsFullLabel();
        // Reapplies the loaded state so the visuals match it; when the state is Ready and cars are
        // present, this also prepares a deal.
        SetState(state);
        carSeller.PrepareNextDeal();
    }

    public void Save() {
        GameDataStore.Instance.Store(this);
    }

    public void NastepnySamochodOdjezdza() {
        // Pre-decrement: a count of 1 becomes 0 and resets the task's produced-car count, in
        // PlayerPrefs as well.
        if (--iloscOdjezdzajacychSamochodow <= 0) {
            Zadania.instancja.iloscWyprodukowanychSamochodow = 0;
            PlayerPrefs.SetInt("iloscWyprodukowanychSamochodow", Zadania.instancja.iloscWyprodukowanychSamochodow);
            PlayerPrefsManager.Save();
        }
    }

    /// <summary>
    /// Reads two space-separated id lists from PlayerPrefs and sells each matching car, passing
    /// true to SellOneCar for the first list and false for the second, then clears both keys. Ids
    /// that match no car are dropped.
    /// </summary>
    private void AutaCzekajaceNaWyjazd() {
        // RemoveEmptyEntries turns a missing key or an empty key into an empty array; "3  7"
        // yields ids 3 and 7.
        string[] autaCzekajaceNaWyjazdBezPlacenia = PlayerPrefs.GetString("autaCzekajaceNaWyjazdNieZaplacone", string.Empty).Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        List<int> autaCzekajaceNaWyjazdKtoreNieZaplaconoIds = new List<int>();
        foreach (string car in autaCzekajaceNaWyjazdBezPlacenia) {
            autaCzekajaceNaWyjazdKtoreNieZaplaconoIds.Add(Convert.ToInt32(car));
        }

        foreach (ParkingCar parkingCar in parkingCars) {
            if (autaCzekajaceNaWyjazdKtoreNieZaplaconoIds.Contains(parkingCar.id) == true) {
                CarSeller.Instance.SellOneCar(parkingCar, true);
            }
        }
        PlayerPrefs.SetString("autaCzekajaceNaWyjazdNieZaplacone", string.Empty);

        string[] autaCzekajaceNaWyjazdZaPlacaniem = PlayerPrefs.GetString("autaCzekajaceNaWyjazdZaplacone", string.Empty).Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        // The list is reused for the second key, so it must be cleared, or first-list cars would
        // be sold again.
        autaCzekajaceNaWyjazdKtoreNieZaplaconoIds.Clear();
        foreach (string car in autaCzekajaceNaWyjazdZaPlacaniem) {
            autaCzekajaceNaWyjazdKtoreNieZaplaconoIds.Add(Convert.ToInt32(car));
        }

        foreach (ParkingCar parkingCar in parkingCars) {
            if (autaCzekajaceNaWyjazdKtoreNieZaplaconoIds.Contains(parkingCar.id) == true) {
                CarSeller.Instance.SellOneCar(parkingCar, false);
            }
        }
        PlayerPrefs.SetString("autaCzekajaceNaWyjazdZaplacone", string.Empty);

        PlayerPrefsManager.Save();
    }

    private void OnEnable() {
        // Each parked car triggers onCarParked, which handles departures and the next deal.
        EventManager.AddListener("ParkingCar:isParked", onCarParked);
    }

    /// <summary>
    /// Marks every car waiting to leave as moving away, so counts and free-spot searches ignore
    /// them. It then asks the driver to move them, highest spot number first.
    /// </summary>
    public void MoveSoldCarsAway() {
        var carsWantingToLeave = FindCarsToMoveAway();
        if (carsWantingToLeave.Count == 0) {
            return;
        }

        foreach (var car in carsWantingToLeave) {
            car.isMovingAway = true;
        }

        // The loop stops at the first car the driver accepts, so a single call starts at most one
        // car moving.
        foreach (var car in carsWantingToLeave) {
            bool moved = parkingDriver.MoveParkingCar(car, true);
            if (moved) {
                break;
            }
        }

        Save();
        appearance.UpdateParkingIsFullLabel();

        EventManager.TriggerEvent("FinalStand:productionCompleted");
    }

    public bool ThereAreMovingCars() {
        return parkingCars.Find(car => car.state == ParkingCarState.Moving) != null;
    }

    private bool thereAreCarsMovingAway() {
        return parkingCars.Find(car => car.isMovingAway) != null;
    }

    /// <summary>
    /// Price for a type with no subassembly: the minimum plus a random number of fifth-steps of the
    /// spread. With min 100, max 600, the step is 100, and a roll of 3 gives 400.
    /// </summary>
    public int CalculateCarPrice(string subassemblain) {
        var theSamochod = Samochody.instancja.wszystkieSamochody.Find(delegate(Samochod samochod) {
            return samochod.typ == subassemblain;
        });

        theSamochod.CountMinPrice();
        theSamochod.CountMaxPrice();

        var minPrice = theSamochod.cenaMinimalna;
        var maxPrice = theSamochod.cenaMaksymalna;
        var priceDiff = maxPrice - minPrice;
        // With no body to read, the quality points (0 to 5, as the line's rolls give) are rolled
        // here.
        var priceBasedOnSubassembly = minPrice + priceDiff / 5f * new System.Random().Next(0, 6);

        // Flips a negative result to positive, so -250 becomes 250.
        if (priceBasedOnSubassembly < 0)
            priceBasedOnSubassembly *= -1f;

        return Mathf.RoundToInt(priceBasedOnSubassembly);
    }

    /// <summary>
    /// Same formula, with the subassembly's idealPoints as the step count and in integer math. Min
    /// 100, max 600 and 3 points give 100 + 500/5*3 = 400. The division truncates first, so a
    /// spread of 7 gives a step of 1.
    /// </summary>
    public long CalculateCarPrice(Subassembly subassembly) {
        var theSamochod = Samochody.instancja.wszystkieSamochody
                .Find(samochod => samochod.typ == subassembly.typ);

        theSamochod.CountMinPrice();
        theSamochod.CountMaxPrice();

        var minPrice = theSamochod.cenaMinimalna;
        var maxPrice = theSamochod.cenaMaksymalna;
        var priceDiff = maxPrice - minPrice;
        var priceBasedOnSubassembly = minPrice + priceDiff / 5L * Convert.ToInt64(subassembly.idealPoints);

        return priceBasedOnSubassembly;
    }

    /// <summary>
    /// Adds a fixed jump of seconds to upgrade progress; if that crosses the duration, Update
    /// finishes the upgrade on its next frame.
    /// </summary>
    private void onJumpForward(int jump) {
        if (upgradeInProgress) {
            upgradeTimePassed += jump;
        }
    }

    /// <summary>
    /// Sets the singleton and the list before Start or Initialize uses them.
    /// </summary>
    private void Awake() {
        Instance = this;

        parkingCars = new List<ParkingCar>();
    }

    private void Start() {
        EventManager.AddListener("Speed:multiplierChanged", onSpeedMultiplierChanged);
        EventManager.AddListener("GameTime:fixedJumpForward", onJumpForward);
    }

    private void OnMouseDown() {
        onClick();
    }

    private void OnMouseUp() {
        progressbar.MouseUp();
    }

    private void onClick() {
        // Ignores presses over UI elements, so only presses on the parking itself reach the
        // progress bar.
        if (!EventSystem.current.IsPointerOverGameObject()) {
            progressbar.MouseDown();
        }
    }

    /// <summary>
    /// While upgrading, advances progress by scaled frame time. It then either finishes the upgrade
    /// or refreshes the skip buttons, the crystal price, the timer label and the periodic save.
    /// </summary>
    private void Update() {
        if (upgradeInProgress) {
            upgradeTimePassed += Time.deltaTime * timeScaleMultiplier;
            if (upgradeTimePassed >= upgradeTimeSeconds) {
                ZakonczUpgrade();
            }
            else {
                // Pokaż przycisk skrócenia czasu za reklamę
                if (lastAdShowTimeUpgrade + 2.5f < Time.timeSinceLevelLoad) {
                    // Ustawienie dostępności
                    if (countOfUpgradeTimeReducesForAds == 2) {
                        // Wyłączenie przycisku skrócenia czasu za reklamę != jest włączony
                        skrocCzasReklamaUpgradeGameObject.SetActive(false);
                    }
                    else {
                        // Włączenie przycisku skrócenia czasu za reklamę != jest wyłączony
                        skrocCzasReklamaUpgradeGameObject.SetActive(true);
                    }
                }

                // Obliczenie ceny za skrócenie modernizacji
                var progress = 1 - (upgradeTimePassed / upgradeTimeSeconds); // odwrocony wskaznik
                // The price shrinks with the remaining fraction: a full price of 40 at 25% done
                // gives 30, which the clamp to 1..20 lowers to 20.
                upgCrystalsCalc = Convert.ToInt32(UpgradeStatsCalculator.GetUpgradePriceInCrystals(level + 1) * progress);
                upgCrystalsCalc = Mathf.Clamp(upgCrystalsCalc, 1, 20);

                // Sprawdzenie czy się staniemie na taką cenę
                if (Gra.instancja.Waluta >= upgCrystalsCalc) {
                    // Włączamy przycisk skrócenia modernizacji
                    skrocCzasKrysztalyUpgrade.interactable = true;
                }
                else {
                    // Wyłączamy przycisk skrócenia modernizacji
                    skrocCzasKrysztalyUpgrade.interactable = false;
                }

                // Sprawdzenie reklamy
                skrocCzasAdUpgrade.interactable = Reklamy.instancja.CzyMogeWyswietlicReklame();

                // Wyswietlanie ceny przyspieszenia modernizacji
                skrocCzasKrysztalyText.text = upgCrystalsCalc.ToString();

                updateUpgradeProgress();

                // Auto zapis stanu parkingu
                if (upgradeTimePassed - lastSaveLevelUp > 5f) {
                    Save();
                    lastSaveLevelUp = upgradeTimePassed;
                }
            }
        }
    }

    private void updateUpgradeProgress() {
        // One second is added so the label shows 0h0m1s instead of zero during the last second;
        // 3725.4 s left shows 1h2m6s.
        TimeSpan timeLeft = TimeSpan.FromSeconds(upgradeTimeLeft + 1f);
        string timeLeftText = timeLeft.Hours + "h" + timeLeft.Minutes + "m" + timeLeft.Seconds + "s";
        if (upgradeTimeLeftLabel.text != timeLeftText) {
            upgradeTimeLeftLabel.text = timeLeftText;
        }
    }

    /// <summary>
    /// Keeps upgrade timing and every existing car's speed in step with game speed; new cars copy
    /// it when they are created.
    /// </summary>
    private void onSpeedMultiplierChanged(int multiplier) {
        timeScaleMultiplier = multiplier;

        foreach (var parkingCar in parkingCars) {
            parkingCar.speedMultiplier = multiplier;
        }
    }

    /// <summary>
    /// Below level 4 only surface spots count, up to maxNumberOfExternalParkingSpots; from level 4
    /// all parkingSpotsNumber spots count. With 26 spots, level 2 allows 18 cars and level 4 allows
    /// 26.
    /// </summary>
    public bool HasFreeParkingSpots() {
        int currentNumberOfCars = GetParkingCarsNumber();
        if (level < 4) {
            return currentNumberOfCars < Math.Min(maxNumberOfExternalParkingSpots, parkingSpotsNumber);
        }
        else {
            bool isUndergroundParkingSpot = currentNumberOfCars < parkingSpotsNumber;
            return isUndergroundParkingSpot;
        }
    }

    /// <summary>
    /// Cars already moving away no longer hold a spot.
    /// </summary>
    public int GetParkingCarsNumber() {
        return (parkingCars.Count - parkingCars.FindAll(car => car.isMovingAway).Count);
    }

    /// <summary>
    /// Does nothing when the parking is full; otherwise it creates, prices and places the car and
    /// records achievements.
    /// </summary>
    public void CreateCarFromSubassembly(Subassembly subassembly) {
        if (HasFreeParkingSpots() == false) {
            return;
        }

        ParkingCar car = createParkingCar(subassembly.typ);
        EventManager.TriggerEvent("Parking:carsNumberChanged", GetParkingCarsNumber());
        car.price = CalculateCarPrice(subassembly);
        if (subassembly.idealPoints == 5) {
            Osiagniecia.instancja.DodajIlosc("Wyprodukuj idealny samochód", 1);
        }
        Osiagniecia.instancja.DodajIlosc("Zbuduj x samochodów", 1);
        // Next(5, 16) gives 5..15, so the sale time is the production time scaled by 0.5 to 1.5 in
        // steps of 0.1.
        car.sellingTime = subassembly.timeSpentForProduction * (new System.Random().Next(5, 16) / 10f);
        car.speedMultiplier = timeScaleMultiplier;

        // Must run after createParkingCar adds the car; the spot search skips cars that have no
        // spot yet.
        car.SetParkingSpot(getFirstFreeParkingSpot());

        Save();

        EventManager.TriggerEvent("ParkingCar:created", car.id);
    }

    /// <summary>
    /// Runs for each car that parks. It moves waiting cars, saves, refreshes the full label and the
    /// next deal, and counts the newest car toward an accepted task of that car's type.
    /// </summary>
    private void onCarParked() {
        MoveSoldCarsAway();

        Save();

        appearance.UpdateParkingIsFullLabel();
        carSeller.PrepareNextDeal();
        
        if (this.parkingCars.Last().type == Zadania.instancja.wybranyTypWZadaniu && Zadania.instancja.przyjeteZadanie != 0) // Przyjeto zadanie
        {
            Zadania.instancja.iloscWyprodukowanychSamochodow++;
            PlayerPrefs.SetInt("iloscWyprodukowanychSamochodow", Zadania.instancja.iloscWyprodukowanychSamochodow);
            PlayerPrefsManager.Save();

            if (Zadania.instancja.iloscWyprodukowanychSamochodow >= Zadania.instancja.wybraneZadaniePrzezGracza.iloscSamochodow)
            {
                if(this == Instance.parkingCars.Last()) // Trzeba upewnić się czy to ostatnie parking car, aby nie byla wykonany # raz
                {
                    Zadania.instancja.KoniecZadania();
                }
            }
        }

        Samouczek.instancja.WlaczSamouczek("Poczekaj chwilę, a na pewno znajdzie się kupiec. Możesz przyśpieszyć sprzedaż klikając tutaj.", 14);
    }

    /// <summary>
    /// Saves only once no car is still moving away, so removals during a departure batch don't save
    /// one by one.
    /// </summary>
    public void RemoveCar(ParkingCar car) {
        parkingCars.Remove(car);
        Destroy(car.gameObject);

        if (thereAreCarsMovingAway() == false) {
            Save();
        }

        CarSeller.Instance.PrepareNextDeal();
    }

    private void WlaczPrzycisk() {
        skrocCzasReklamaUpgradeGameObject.SetActive(true);
    }

    public void TESTLevelUp() {
        upgradeCompleted();
    }

    #region UPGRADE AREA
    
    /// <summary>
    /// Ignored when already upgrading; setting upgradeInProgress lets Update start advancing the
    /// timer.
    /// </summary>
    public void StartUpgrade() {
        if (state == ParkingState.Upgrading) {
            return;
        }

        SetState(ParkingState.Upgrading);
        upgradeInProgress = true;
        Save();
    }

    /// <summary>
    /// Resets the timer and the ad-skip count for the next upgrade.
    /// </summary>
    public void ZakonczUpgrade() {
        upgradeInProgress = false;
        upgradeTimePassed = 0;
        upgradeCompleted();
        countOfUpgradeTimeReducesForAds = 0;
        SoundManager.Instance.PlayBuildingUpgradeFinished();
    }

    /// <summary>
    /// Sells the cars listed in PlayerPrefs first, then raises level by one and adds spots.
    /// </summary>
    private void upgradeCompleted() {
        AutaCzekajaceNaWyjazd();

        // At maxLevel the level and spots stay unchanged; the parking is Ready again.
        if (level >= maxLevel) {
            SetState(ParkingState.Ready);
            return;
        }

        level++;

        addParkingSpotsAfterUpgrade();
        Osiagniecia.instancja.DodajIlosc("Posiadaj parking na x poziomie", 1);

        appearance.UpdateParkingIsFullLabel();
        SetState(ParkingState.Ready);
        Save();

        EventManager.TriggerEvent("Parking:upgradeCompleted");
    }

    private void addParkingSpotsAfterUpgrade() {
        parkingSpotsNumber += spotsAddedAfterEachUpgrade;
        // 24 + 8 = 32 spots with an 18-spot cap gives 14 underground spots.
        undergroundParkingSpotsNumber = Math.Max(0, parkingSpotsNumber - maxNumberOfExternalParkingSpots);
        findFreeParkingSpots();
    }
    
    /// <summary>
    /// Adds 45% of the full duration, so a 600 s upgrade gains 270 s. The button comes back after
    /// 2.5 s unless this was the second use.
    /// </summary>
    public void SkrocCzasUpgradeReklama() {
        // Skrócenie budowy
        upgradeTimePassed += UpgradeStatsCalculator.GetUpgradeTimeSeconds(level + 1) * 0.45f;
        // Ustawienie, że wykorzystaliśmy jedno skrócenie czasu za reklamę
        countOfUpgradeTimeReducesForAds++;
        // Zapisanie
        Save();
        // Ustawienie czasu wyświetlenia reklamy
        lastAdShowTimeUpgrade = Time.timeSinceLevelLoad;
        // Wyłączenie przycisku skrócenia czasu za reklamę
        skrocCzasReklamaUpgradeGameObject.SetActive(false);
        // Ustawienie czasu, przez jaki nie ma przycisku do reklamy
        if (countOfUpgradeTimeReducesForAds != 2) {
            Invoke("WlaczPrzycisk", 2.5f);
        }

        // Unity Analytics
        if (FunkcjeUnityAnalytics.instancja.WybudowanoOstatnieStanowisko()) {
            Analytics.CustomEvent("Skrócenie budowy/modernizacji za reklamę");
        }

        // Wyświetlenie reklamy
        Reklamy.instancja.WyswietlReklame();
    }

    /// <summary>
    /// Charges the price computed in the last Update and adds a full duration, so the next Update
    /// completes the upgrade.
    /// </summary>
    public void SkrocCzasUpgradeKrysztaly() {
        // Pobranie pieniędzy
        Gra.instancja.ZaplacKrysztalami(upgCrystalsCalc, true, false);
        // Skrócebnie budowy
        upgradeTimePassed += UpgradeStatsCalculator.GetUpgradeTimeSeconds(level + 1);

        // Unity Analytics
        if (FunkcjeUnityAnalytics.instancja.WybudowanoOstatnieStanowisko()) {
            Analytics.CustomEvent("Skrócenie budowy/modernizacji za kryształy");
        }
    }
    #endregion

    #region DROP CARS
    /// <summary>
    /// Returns the waiting car with the highest spot id, or null when none is waiting.
    /// </summary>
    public ParkingCar FindCarToMoveAway() {
        var carsMoving = parkingCars.FindAll(car => car.state == ParkingCarState.WaitingToLeave);
        return carsMoving.OrderByDescending(car => car.parkingSpot.id).FirstOrDefault();
    }

    public List<ParkingCar> FindCarsToMoveAway() {
        var carsToMove = parkingCars.FindAll(car => car.state == ParkingCarState.WaitingToLeave);
        return carsToMove.OrderByDescending(car => car.GetParkingSpotNumber()).ToList();
    }
    #endregion

    #region Free parking spots searchers

    /// <summary>
    /// Takes the lowest free surface spot number. With none free, it picks the underground spot
    /// when the count of staying cars minus one is below parkingSpotsNumber, and spot 0 otherwise.
    /// </summary>
    private Waypoint getFirstFreeParkingSpot() {
        Waypoint parkingSpot = null;

        HashSet<int> freeParkingSpots = findFreeParkingSpots();

        int parkingSpotNumber;
        if (freeParkingSpots.Count != 0) {
            parkingSpotNumber = freeParkingSpots.Min();
        }
        else {
            int carId = GetParkingCarsNumber() - 1;
            // jeżeli angażujemy dolny parking
            bool useUndergroundParking = carId < parkingSpotsNumber;
            // Podziemny
            if (useUndergroundParking == true) {
                parkingSpotNumber = Constants.UNDERGROUND_PARKING_SPOT_NUMBER;
            }
            else {
                parkingSpotNumber = 0;
            }
        }

        parkingSpot = ParkingDriver.Instance.GetParkingSpotByNumber(parkingSpotNumber);
        return parkingSpot;
    }

    private HashSet<int> findFreeParkingSpots() {
        HashSet<int> freeParkingSpots = new HashSet<int>();

        // Only spots 1..min(total, cap) are searched, so 26 spots with a cap of 18 gives 1..18.
        int numberOfSearchedSpots = Math.Min(parkingSpotsNumber, maxNumberOfExternalParkingSpots);

        // Starts with every searched number and removes each one held by a car that is staying.
        freeParkingSpots = new HashSet<int>(Enumerable.Range(1, numberOfSearchedSpots));
        foreach (var car in parkingCars) {
            if (!car.isMovingAway && car.parkingSpot != null) {
                freeParkingSpots.Remove(car.GetParkingSpotNumber());
            }
        }

        return freeParkingSpots;
    }
    #endregion
    
    #region Random car selectors

    /// <summary>
    /// Returns null when no car is parked; the upper bound of Next is exclusive, so every index can
    /// be picked.
    /// </summary>
    public ParkingCar GetRandomCar() {
        var carsReadyForBuyers = parkingCars.FindAll(car => car.state == ParkingCarState.Parked);

        if (carsReadyForBuyers.Count == 0) {
            return null;
        }

        System.Random random = new System.Random();

        int numberOfCarsToChoose = random.Next(0, carsReadyForBuyers.Count);

        return carsReadyForBuyers[numberOfCarsToChoose];
    }

    /// <summary>
    /// Shuffles by random sort keys and takes up to numberOfCars; returns null, not an empty list,
    /// when no car is parked.
    /// </summary>
    public List<ParkingCar> GetRandomCars(int numberOfCars) {
        var random = new System.Random();

        var carsReadyForBuyers = parkingCars.FindAll(car => car.state == ParkingCarState.Parked);

        if (carsReadyForBuyers.Count == 0) {
            return null;
        }

        numberOfCars = Math.Min(carsReadyForBuyers.Count, numberOfCars);

        return
            carsReadyForBuyers.OrderBy(car => random.Next())
                              .Take(numberOfCars)
                              .ToList();
    }

    /// <summary>
    /// Same as GetRandomCars, but only parked cars of carType are chosen.
    /// </summary>
    public List<ParkingCar> GetCars(int numberOfCars, string carType) {
        var random = new System.Random();

        var carsReadyForBuyers = parkingCars.FindAll(car => car.state == ParkingCarState.Parked
            && car.type == carType
        );

        if (carsReadyForBuyers.Count == 0) {
            return null;
        }

        numberOfCars = Math.Min(carsReadyForBuyers.Count, numberOfCars);

        return
            carsReadyForBuyers.OrderBy(car => random.Next())
                              .Take(numberOfCars)
                              .ToList();
    }
    #endregion

    public void TestAddXCars(int numberOfCars) {
        for (int i = 0; i < numberOfCars; ++i) {
            testCreateCar();
        }
    }

    /// <summary>
    /// Test path: uses the type stored under Produkowany, the string-based random price and a fixed
    /// 50 s sale time.
    /// </summary>
    private void testCreateCar() {
        if (HasFreeParkingSpots() == false) {
            return;
        }

        var car = createParkingCar(PlayerPrefs.GetString("Produkowany", "Compact"));
        EventManager.TriggerEvent("Parking:carsNumberChanged", GetParkingCarsNumber());

        car.price = CalculateCarPrice(car.type);
        car.sellingTime = 50f;
        car.speedMultiplier = timeScaleMultiplier;

        car.SetParkingSpot(getFirstFreeParkingSpot());

        Save();

        EventManager.TriggerEvent("ParkingCar:created", car.id);
    }

    /// <summary>
    /// Sells random parked cars, then starts their departure.
    /// </summary>
    public void TestRemoveXCars(int numberOfCars) {
        var cars = GetRandomCars(numberOfCars);

        if (cars == null || cars.Count == 0) {
            return;
        }

        foreach (var car in cars) {
            car.Sell(true, 1f);
        }

        Save();
        MoveSoldCarsAway();
    }

    /// <summary>
    /// Entering Ready with cars present prepares a deal; every state change is saved.
    /// </summary>
    public void SetState(ParkingState state) {
        this.state = state;
        appearance.VisualizeState(state);
        if (state == ParkingState.Ready && GetParkingCarsNumber() > 0) {
            carSeller.PrepareNextDeal();
        }

        Save();
    }
}
