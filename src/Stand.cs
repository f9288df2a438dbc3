/*
 * Runs one production stand through its life: building on a timer, upgrading on a timer, producing
 * units by collecting taps from the player or from an assigned worker, and wearing out after
 * enough units. Update advances whichever timer is active, scaled by the game speed, finishes it
 * when the elapsed time reaches the target, and saves progress about once per second of elapsed
 * time. Work ticks come from an InvokeRepeating loop whose interval is tempoPracy divided by the
 * speed multiplier and the production bonus. UpdateCoSekunde recomputes tempoPracy from the
 * worker's energy and traits and reschedules that loop. State changes go through SetState, which
 * redraws the stand and persists it, while listeners registered in Start keep the multipliers and
 * bonuses current.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ScottGarland;
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.Events;
using UnityEngine.UI;

public class Stand : MonoBehaviour
{
    public StandAppearance appearance;
    public int standNumber;

    public string standName;

    public string description;

    public int buildingTimeSec;

    public int price;

    public States.StandState state;

    public int level;

    public int maxLevel;

    public int accuracy;
    public int accuracyAddedAfterUpgrade;

    public int durabilityMin;
    public int durabilityMinAddedAfterUpgrade;

    /// <summary>
    /// Units made since the last repair or upgrade start. It is compared against the durability
    /// thresholds to decide wear and breakdown.
    /// </summary>
    public int unitsProduced;

    [HideInInspector]
    public int productionTaps;

    /// <summary>
    /// Base tap count per unit. Manual taps scale it through SzybszaProdukcjaUlepszenie, while a
    /// worker uses it unchanged.
    /// </summary>
    public int productionTapsNeeded = 10;

    public PracownikDane pracownik;
    public PracownikDane konserwator;
    public RepairButton repairButton;
    /// <summary>
    /// Base seconds between worker ticks before dividing by speed and bonus. Start sets it to 0.5,
    /// and UpdateCoSekunde rewrites it every tick.
    /// </summary>
    public float tempoPracy;
    /// <summary>
    /// Game speed. It multiplies timer progress and divides every invoke interval.
    /// </summary>
    private float speedMultiplier = 1f;
    private float upgradePriceBonus = 1f;
    private float productionSpeedBonus = 1f;
    /// <summary>
    /// Raw material amount needed per unit. A value of 0 makes CheckIfRawMaterialAvailable start
    /// car production instead.
    /// </summary>
    public int wymaganaIloscMaterialow;

    // czas budowy
    public bool buildingInProgress = false;
    public bool upgradeInProgress = false;
    // Set once Initialize has loaded the stand's saved data.
    public bool isInitialized = false;


    /// <summary>
    /// Zero means not yet computed, so the bonus-adjusted building time is read once and then
    /// reused. Later bonus changes are not picked up.
    /// </summary>
    private float buildingTimeCache = 0f;
    public float buildingTime
    {
        get
        {
            if (buildingTimeCache == 0)
            {
                buildingTimeCache = GetBuildingTimeSec();
            }

            return buildingTimeCache;
        }
    }

    /// <summary>
    /// Refreshed every frame while upgrading, so it mirrors the current upgrade duration.
    /// </summary>
    public float totalUpgradeTime = 0f;
    public float buildingTimePassed = 0f;
    public float upgradeTimePassed = 0f;

    /// <summary>
    /// Elapsed value at the last periodic save. Update uses it to save only after more than one
    /// further second has passed.
    /// </summary>
    private float lastBuildingSaveTime = 0f;
    private float lastUpgradeSaveTime = 0f;

    public Text skrocCzasKrysztaly;
    public GameObject skrocCzasReklamaGameObject;
    public GameObject skrocCzasReklamaUpgradeGameObject;

    public Button skrocCzasKrysztalyBudowanie;
    public Button skrocCzasKrysztalyUpgrade;
    public Button skrocCzasAdUpgrade;
    public Button skrocCzasAdBudowanie;

    /// <summary>
    /// Number of ad shortenings used on the current build, also kept in PlayerPrefs per stand. At 2
    /// the ad button stays hidden.
    /// </summary>
    private int buildingAdShortenCount;

    private int upgradeAdShortenCount;

    public Text skrocCzasUpgradeKrysztaly;

    /// <summary>
    /// Maps stand number to an animator bool parameter. Only keys 1 to 5 exist, and lookups use
    /// standNumber.
    /// </summary>
    private Dictionary<int, string> workAnimations;

    public GameObject dym;
    public GameObject miejsceKonserwatora;


    [HideInInspector]
    public bool tapsX2 = false;

    /// <summary>
    /// When on, a single tap completes a unit.
    /// </summary>
    public Toggle mniejszaLiczbaTapniec;

    /// <summary>
    /// Recomputed each frame during an upgrade. SkrocCzasUpgradeKrysztaly charges exactly this
    /// value.
    /// </summary>
    private int upgradeCrystalPrice;

    /// <summary>
    /// For example, durabilityMin 100 with a 1.1 multiplier gives 110, then 110 × 1.3 = 143.
    /// </summary>
    public int durabilityMax
    {
        get
        {
            return Mathf.RoundToInt(Convert.ToInt32(durabilityMin * DodajUlepszenieStanowisk()) * 1.3f);
        }
    }

    public bool rawMaterialAvailable
    {
        get
        {
            return Storehouse.Instance.RawMaterialAvailable(standNumber, wymaganaIloscMaterialow);
        }
    }

    private void Awake()
    {
        // Hides every container before Initialize applies the loaded appearance.
        appearance.HideAllObjectContainers();
    }

    private void Start()
    {
        EventManager.AddListener("Speed:multiplierChanged", new UnityAction<int>(onSpeedMultiplierChanged));
        EventManager.AddListener("GameTime:fixedJumpForward", new UnityAction<int>(onJumpForward));
        EventManager.AddListenerFloat("PowerupBonusesChanged:buildingsPrice", new UnityAction<float>(onUpgradePriceBonusChanged));
        EventManager.AddListenerFloat("PowerupBonusesChanged:carsProductionSpeed", new UnityAction<float>(onProductionSpeedBonusChanged));
        EventManager.AddListener("PowerupBonusesCahnged:tapsBoostX2", new UnityAction<int>(onTapsBoostBonusChanged));

        // speedMultiplier is still 1 here, so the tick runs every second until
        // onSpeedMultiplierChanged reschedules it.
        InvokeRepeating("UpdateCoSekunde", 0f, 1f / speedMultiplier);

        tempoPracy = 0.5f;

        // The counts live in PlayerPrefs per stand number, so used shortenings survive a restart.
        buildingAdShortenCount = PlayerPrefs.GetInt("Stanowisko " + standNumber + " SkrocCzasReklamy", 0);
        upgradeAdShortenCount = PlayerPrefs.GetInt("Stanowisko " + standNumber + " SkrocCzasReklamy Upgrade", 0);

        // Stand numbers below 3 never get the building ad button, and a build that has used two
        // shortenings hides it too.
        if (buildingAdShortenCount == 2 || standNumber < 3)
        {
            skrocCzasReklamaGameObject.SetActive(false);
        }

        if (upgradeAdShortenCount == 2)
        {
            skrocCzasReklamaUpgradeGameObject.SetActive(false);
        }

        // Stands 3 and 4 share the same animation.
        workAnimations = new Dictionary<int, string>();
        workAnimations.Add(1, "pracaMlotek");
        workAnimations.Add(2, "pracaKolo");
        workAnimations.Add(3, "pracaKlucz");
        workAnimations.Add(4, "pracaKlucz");
        workAnimations.Add(5, "pracaKaroseria");
    }

    public void Initialize()
    {
        // Load fills this stand's fields, and then the appearance is redrawn from them. For states
        // numbered 5 or higher, the wear check re-runs so the repair button and warning light
        // match the saved unitsProduced.
        GameDataStore.Instance.Load(this);
        appearance.UpdateBuildingAppearance();

        if ((int)state >= 5)
        {
            CheckHowBadlyStandIsBroken();
        }
        isInitialized = true;
    }

    private void Update()
    {
        // An upgrade takes priority over building, and only one branch runs per frame.
        if (upgradeInProgress)
        {
            // level + 2 is the target in the upgrade tables, so level 0 asks for upgrade level 2
            // (a base of 180 s).
            float upgradeTime = GetUpgradeTimeSec(level + 2);
            totalUpgradeTime = upgradeTime;
            // At speed 2, a 180 s upgrade finishes in 90 real seconds.
            upgradeTimePassed += Time.deltaTime * speedMultiplier;

            if (upgradeTimePassed >= upgradeTime)
            {
                ZakonczUpgrade();
                // Returning here skips the UI refresh, which would otherwise show a negative
                // remaining time.
                return;
            }

            appearance.UpdateUpgradeProgress(upgradeTime - upgradeTimePassed);
            updateUpgradingPhase(upgradeTime);

            // Price falls with the remaining fraction. For target levels 2 to 5 the base is 2: at
            // 25% elapsed, 2 × 0.75 = 1.5 rounds to 2; at 75% elapsed, 0.5 rounds to 0 and the
            // clamp lifts it to 1.
            float pozostalaCzesc = 1f - upgradeTimePassed / upgradeTime;
            upgradeCrystalPrice = Mathf.Clamp(Convert.ToInt32(GetUpgradePriceInCrystals(level + 2) * pozostalaCzesc), 1, 20);

            skrocCzasKrysztalyUpgrade.interactable = Gra.instancja.Waluta >= upgradeCrystalPrice;
            skrocCzasAdUpgrade.interactable = Reklamy.instancja.CzyMogeWyswietlicReklame();
            skrocCzasUpgradeKrysztaly.text = upgradeCrystalPrice.ToString();

            if (upgradeTimePassed - lastUpgradeSaveTime > 1f)
            {
                save();
                lastUpgradeSaveTime = upgradeTimePassed;
            }
        }
        else if (buildingInProgress)
        {
            buildingTimePassed += Time.deltaTime * speedMultiplier;

            if (buildingTimePassed >= buildingTime)
            {
                ZakonczBudowe();
                return;
            }

            appearance.UpdateBuildingProgress(buildingTime - buildingTimePassed);
            updateBuildingStage();

            // Before half the build the price is 2 crystals, and after half it is 1.
            // SkrocCzasKrysztaly applies the same split when charging.
            int cenaKrysztaly = buildingTimePassed / buildingTime >= 0.5f ? 1 : 2;

            skrocCzasKrysztalyBudowanie.interactable = Gra.instancja.Waluta >= cenaKrysztaly;
            skrocCzasAdBudowanie.interactable = Reklamy.instancja.CzyMogeWyswietlicReklame();
            skrocCzasKrysztaly.text = cenaKrysztaly.ToString();

            if (buildingTimePassed - lastBuildingSaveTime > 1f)
            {
                save();
                lastBuildingSaveTime = buildingTimePassed;
            }
        }
    }

    /// <summary>
    /// Counting is skipped while the offline income calculation runs. Wear is only checked once the
    /// count reaches durabilityMin × the stand upgrade multiplier, for example 100 × 1.05 = 105.
    /// </summary>
    private void increaseProducedUnitsCount()
    {

        if (!OfflineIncomeCalculator.Instance.trwaObliczanie)
        {
            unitsProduced++;
        }

        // BADANIE WYTRZYMAŁOŚCI
        if (unitsProduced < Convert.ToInt32(durabilityMin * DodajUlepszenieStanowisk()))
        {
            return;
        }

        // Besides returning the percentage, this call shows the repair button and warning light
        // once wear starts.
        int brokenPercent = CheckHowBadlyStandIsBroken();

        if (brokenPercent == 100)
        {
            SetState(States.StandState.Broken);
        }
    }
    public void SetProductionTapsNeeded(int taps){
        productionTapsNeeded = taps;
    }
    // wewnętrzna
    private void finalizeBuilding()
    {

        SoundManager.Instance.PlayBuildingUpgradeFinished();

        SetState(States.StandState.NoMaterials);

        ProductionController.Instance.NewStandHasBeenBuilt();

    }

    public void ZakonczBudowe()
    {

        // Clearing the flag and elapsed time first stops Update from finishing the build again.
        buildingInProgress = false;
        buildingTimePassed = 0;

        finalizeBuilding();

        if (standNumber == 1)
        {
            Samouczek.instancja.WlaczSamouczek("Brawo! \n Wybudowałeś swoje pierwsze stanowisko. Aktualnie nie ma surowców w magazynie. \n Kliknij w guzik, aby w szybki sposób uzupełnić ten surowiec.", 2);
        }

        if (standNumber == 2)
        {
            Samouczek.instancja.WlaczSamouczek("Każde stanowisko ma indywidualny surowiec, który jest potrzebny do rozwinięcia półproduktu - pamiętaj, aby nigdy ich nie zabrakło.", 5);
        }

        // Stand 3 shows its tutorial only while the saved "Samouczek 8" value is not "tak".
        if (standNumber == 3 && PlayerPrefs.GetString("Samouczek 8") != "tak")
        {
            Samouczek.instancja.WlaczSamouczek("Pora na zatrudnienie pierwszego pracownika.", 7);
        }

        if (standNumber == 5)
        {
            QC.instancja.pracownik.SetActive(true);
        }

    }

    public void StartBuilding()
    {
        // Only an Available stand can start building. The save lets the build resume after a
        // restart.
        if (state != States.StandState.Available)
        {
            return;
        }

        SoundManager.Instance.PlayStandBuildingStarted();
        SetState(States.StandState.Building);
        buildingInProgress = true;
        save();
    }

    public void StartUpgrade()
    {

        // The coin check compares the bonus-adjusted price, cast to long, against the BigInteger
        // balance. Payment then uses the same price converted to int.
        if (level >= maxLevel)
        {
            return;
        }
        if (new BigInteger((long)GetUpgradePriceWithBonus(level + 2)) > Gra.instancja.Monety)
        {
            return;
        }
        UpgradeStandPanel.Instance.Close();
        Gra.instancja.Zaplac(Convert.ToInt32(GetUpgradePriceWithBonus(level + 2)), true);

        // Starting an upgrade clears wear, just as Repair does.
        unitsProduced = 0;
        SetState(States.StandState.Upgrading);
        upgradeInProgress = true;

        save();
    }

    /// <summary>
    /// The table price is multiplied by the current bonus, so 1000 with a 0.9 bonus gives 900.
    /// </summary>
    public float GetUpgradePriceWithBonus(int upgradeLevel)
    {
        return GetUpgradePrice(upgradeLevel) * upgradePriceBonus;
    }


    private void save()
    {
        GameDataStore.Instance.Store(this);
    }


    /// <summary>
    /// Starts the worker loop. With tempoPracy 0.5, speed 1 and bonus 1 it ticks every 0.5 s, and
    /// cancelling first prevents duplicate schedules.
    /// </summary>
    public void RozpocznijProbowacPracowac()
    {

        appearance.pracownik.SetActive(true);

        float czasDoWykonanejPracy = tempoPracy / (speedMultiplier * productionSpeedBonus);
        CancelInvoke("WykonaniePracy");
        InvokeRepeating("WykonaniePracy", czasDoWykonanejPracy, czasDoWykonanejPracy);

        if (state == States.StandState.Production)
        {
            appearance.pracownikAnimator.SetBool(workAnimations[standNumber], true);
        }

    }


    /// <summary>
    /// Clearing the worker makes UpdateCoSekunde return early and makes _wykonaniePracy use the
    /// manual tap count.
    /// </summary>
    public void ZatrzymajProbePracy()
    {

        pracownik = null;

        appearance.pracownik.SetActive(false);

        CancelInvoke("WykonaniePracy");
    }


    /// <summary>
    /// The check may change state (Ready or NoMaterials) before stock is subtracted. Nothing is
    /// subtracted when material is missing.
    /// </summary>
    public bool SubtractRawMaterial()
    {
        bool b = CheckIfRawMaterialAvailable();

        if (b)
        {
            Storehouse.Instance.SubtractRawMaterial(standNumber, wymaganaIloscMaterialow);
        }

        return b;
    }



    /// <summary>
    /// The visuals always update. The save is skipped when the previous state was None or when
    /// saveState is false, so the first assignment does not write back.
    /// </summary>
    public void SetState(States.StandState newState, bool saveState = true)
    {

        States.StandState oldState = state;
        state = newState;

        appearance.VisualizeState(state);

        if (oldState != States.StandState.None)
        {
            if (saveState)
            {
                save();
            }
        }
    }



    /// <summary>
    /// Only loops already running are rescheduled, so a stopped worker loop stays stopped. With
    /// tempoPracy 3, speed 2 and bonus 1.5, the interval becomes 1 s.
    /// </summary>
    private void onSpeedMultiplierChanged(int multiplier)
    {
        speedMultiplier = multiplier;

        if (IsInvoking("UpdateCoSekunde"))
        {
            CancelInvoke("UpdateCoSekunde");
            InvokeRepeating("UpdateCoSekunde", 0f, 1f / speedMultiplier);
        }

        if (IsInvoking("WykonaniePracy"))
        {
            CancelInvoke("WykonaniePracy");

            float czasDoWykonanejPracy = tempoPracy / (speedMultiplier * productionSpeedBonus);

            InvokeRepeating("WykonaniePracy", czasDoWykonanejPracy, czasDoWykonanejPracy);
        }

    }

    /// <summary>
    /// Re-runs the speed handler with the current speed so the worker loop picks up the new bonus.
    /// </summary>
    private void onProductionSpeedBonusChanged(float bonus)
    {
        productionSpeedBonus = bonus;
        onSpeedMultiplierChanged((int)speedMultiplier);
    }
    private void onUpgradePriceBonusChanged(float bonus)
    {
        upgradePriceBonus = bonus;
    }



    /// <summary>
    /// Values other than 1 and 2 leave tapsX2 unchanged.
    /// </summary>
    private void onTapsBoostBonusChanged(int boost)
    {
        if (boost == 2)
        {
            tapsX2 = true;
        }
        else if (boost == 1)
        {
            tapsX2 = false;
        }
    }



    /// <summary>
    /// Adds raw seconds with no speed scaling. If the target is passed, the next Update finishes
    /// the work.
    /// </summary>
    private void onJumpForward(int seconds)
    {
        if (upgradeInProgress)
        {
            upgradeTimePassed += seconds;
        }

        if (buildingInProgress)
        {
            buildingTimePassed += seconds;
        }
    }

    private void updateBuildingStage()
    {
        // Splits the build into thirds for phases 1 to 3. For example, 45 s into a 90 s build
        // gives floor(45 / 30) + 1 = 2.
        int num = (int)Math.Floor(buildingTimePassed / (buildingTime / 3f)) + 1;

        appearance.buildingAnimator.SetInteger("phase", num);
    }

    private void updateUpgradingPhase(float dur)
    {
        int num = (int)Math.Floor(upgradeTimePassed / (dur / 3f)) + 1;

        appearance.buildingAnimator.SetInteger("phase", num);
    }

    /// <summary>
    /// Applies the upgrade gains and then picks the resulting state.
    /// </summary>
    private void finalizeUpgrade()
    {

        SoundManager.Instance.PlayBuildingUpgradeFinished();
        level++;
        accuracy += accuracyAddedAfterUpgrade;
        durabilityMin += durabilityMinAddedAfterUpgrade;

        // odblokowanie osiągnięcia
        if (PlayerPrefs.GetInt("Posiadaj stanowisko na x poziomie", 1) == level + 1)
        {
            Osiagniecia.instancja.DodajIlosc("Posiadaj stanowisko na x poziomie", 1);
        }

        Subassembly subassembly = Subassemblies.Instance.GetByStandNumber(standNumber);

        // A stand whose subassembly is mid-upgrade goes straight back to Production. Otherwise it
        // becomes Ready, and the material check that follows may turn Ready into NoMaterials.
        if (subassembly != null && subassembly.state == States.SubassemblyState.Upgrading)
        {
            SetState(States.StandState.Production);
        }
        else
        {
            SetState(States.StandState.Ready);
        }

        CheckIfRawMaterialAvailable();

        appearance.UpdateBuildingAppearance();

        EventManager.TriggerEvent("Stand:workCompleted", standNumber);
        EventManager.TriggerEvent("Stand:upgradeCompleted");
    }

    public void ZakonczUpgrade()
    {

        upgradeInProgress = false;
        upgradeTimePassed = 0;

        finalizeUpgrade();

        // Resets the per-upgrade ad shortening count so the next upgrade can use ads again.
        PlayerPrefs.SetInt("Stanowisko " + standNumber + " SkrocCzasReklamy Upgrade", 0);

        PlayerPrefsManager.Save();
        upgradeAdShortenCount = 0;
        skrocCzasReklamaUpgradeGameObject.SetActive(true);
        appearance.upgradeButton.SetActive(true);
    }

    public bool IsReadyToWork()
    {
        return state == States.StandState.Ready || state == States.StandState.NoMaterials;
    }

    // zakonczenie produkcji, zmiana akimacji
    private void productionCompleted()
    {

        appearance.pracownikAnimator.SetBool(workAnimations[standNumber], false);

        productionTaps = 0;
        SetState(States.StandState.Ready);

        increaseProducedUnitsCount();

        EventManager.TriggerEvent("Stand:workCompleted", standNumber);
        Samouczek.instancja.WlaczSamouczek("Brawo! \n Wyprodukowałeś pierwszy podzespół. Zaraz po zjechaniu z linii produkcyjnej zostanie on sprzedany. Na parking będą wjeżdżać tylko w pełni wyprodukowane samochody. \n Kontynuuj budowę podzespołów, aby zarobić na kolejne stanowisko.", 4);

    }

    public bool IsBuilt()
    {
        // Every state except Available and Building counts as built.
        return state != States.StandState.Available && state != States.StandState.Building;
    }
    public bool IsBlocking()
    {
        return state == States.StandState.Building || state == States.StandState.Production || state == States.StandState.Upgrading || state == States.StandState.Broken;
    }
    /// <summary>
    /// When no material is required, the first car whose typ matches the saved "Produkowany" value
    /// (default "Compact") is told to produce. The stock result is still returned.
    /// </summary>
    public bool CheckIfRawMaterialAvailable()
    {
        if (wymaganaIloscMaterialow == 0)
        {
            string zDoProdukcji = PlayerPrefs.GetString("Produkowany", "Compact");

            foreach (Samochod c in Samochody.instancja.wszystkieSamochody)
            {
                if (c.typ == zDoProdukcji)
                {
                    c.Produkuj();
                    break;
                }
            }
        }

        bool dd = rawMaterialAvailable;

        // A stand whose bodies the offline sell-off removed is ready to work again.
        if (state == States.StandState.RemovingSubassemblies)
        {
            SetState(States.StandState.Ready);
        }

        // Only Ready and NoMaterials are toggled by stock. Other states keep their value, and the
        // stock result is still returned.
        if (IsReadyToWork())
        {
            if (dd == false)
            {
                SetState(States.StandState.NoMaterials);
            }
            else
            {
                if (state == States.StandState.NoMaterials)
                {
                    SetState(States.StandState.Ready);
                }
            }
        }

        return dd;
    }


    /// <summary>
    /// States numbered up to 3 give era 0. Built stands map by level: 0–3 → 1, 4–8 → 2, 9–13 → 3,
    /// 14–18 → 4, 19 and up → 5. For example, level 10 gives 3.
    /// </summary>
    public int GetBuildingEra()
    {
        if ((int)state <= 3)
        {
            return 0;
        }

        if (level >= 19)
        {
            return 5;
        }

        if (level >= 14)
        {
            return 4;
        }

        if (level >= 9)
        {
            return 3;
        }

        if (level >= 4)
        {
            return 2;
        }

        return 1;
    }



    /// <summary>
    /// Recurses down to level 2, so callers pass 2 or more. Ignoring the bonus, level 3 takes 180 ×
    /// 2.8 = 504 s and level 4 takes 1411.2 s.
    /// </summary>
    public static float GetUpgradeTimeSec(int level)
    {
        if (level == 2)
        {
            return Bonusy.instancja.DodajZmniejszCzasBudowy(3 * 60f);
        }

        if (level >= 3 && level <= 5)
        {
            return GetUpgradeTimeSec(level - 1) * 2.8f;
        }

        if (level >= 6 && level <= 10)
        {
            return GetUpgradeTimeSec(level - 1) * 1.4f;
        }

        if (level >= 11 && level <= 15)
        {
            return GetUpgradeTimeSec(level - 1) * 1.2f;
        }

        return GetUpgradeTimeSec(level - 1) * 1.1f;
    }

    public float GetBuildingTimeSec()
    {
        return Bonusy.instancja.DodajZmniejszCzasBudowy(buildingTimeSec);
    }
    /// <summary>
    /// Applies the upgrade gains at once, with no payment, timer, flag reset or max-level save
    /// beyond SetState.
    /// </summary>
    public void TestInstantUpgrade()
    {
        if (level >= maxLevel)
        {
            return;
        }

        finalizeUpgrade();
    }
    
    /// <summary>
    /// Compounding table: 2 → 1000, 3 → 3000, 4 → 9000, 5 → 27000, 6 → 62100. Levels below 2 never
    /// reach the base case.
    /// </summary>
    public static float GetUpgradePrice(int upgradeLevel)
    {
        if (upgradeLevel == 2)
        {
            return 1000f;
        }

        if (upgradeLevel >= 3 && upgradeLevel <= 5)
        {
            return GetUpgradePrice(upgradeLevel - 1) * 3f;
        }

        if (upgradeLevel >= 6 && upgradeLevel <= 10)
        {
            return GetUpgradePrice(upgradeLevel - 1) * 2.3f;
        }

        if (upgradeLevel >= 11 && upgradeLevel <= 15)
        {
            return GetUpgradePrice(upgradeLevel - 1) * 2f;
        }

        if (upgradeLevel >= 16 && upgradeLevel <= 20)
        {
            return GetUpgradePrice(upgradeLevel - 1) * 1.6f;
        }

        return GetUpgradePrice(upgradeLevel - 1) * 1.3f;
    }

    /// <summary>
    /// Flat crystal bands by target level, capped at 20 above level 20.
    /// </summary>
    public static int GetUpgradePriceInCrystals(int upgradeLevel)
    {
        if (upgradeLevel >= 2 && upgradeLevel <= 5)
        {
            return 2;
        }
        if (upgradeLevel >= 6 && upgradeLevel <= 10)
        {
            return 5;
        }
        if (upgradeLevel >= 11 && upgradeLevel <= 15)
        {
            return 10;
        }
        if (upgradeLevel >= 16 && upgradeLevel <= 20)
        {
            return 15;
        }
        return 20;
    }

    /// <summary>
    /// Uses the same formula as Update, so at half of a level-0 upgrade it gives 2 × 0.5 = 1.
    /// </summary>
    public int GetCurrentUpgradePriceInCrystals()
    {
        float ulepszUpgradeTimeSec = GetUpgradeTimeSec(level + 2);
        float num = 1f - upgradeTimePassed / ulepszUpgradeTimeSec;

        int num2 = Convert.ToInt32(GetUpgradePriceInCrystals(level + 2) * num);

        num2 = Mathf.Clamp(num2, 1, 20);

        return num2;
    }

    /// <summary>
    /// Each temporary or permanent stand upgrade point adds 5%, so 3 + 1 points give 1.2.
    /// </summary>
    private float DodajUlepszenieStanowisk()
    {
        return 1f + (PlayerPrefs.GetInt("Ulepszenie stanowisk", 0) + PlayerPrefs.GetInt("Ulepszenie stanowisk permanentne", 0)) * 0.05f;
    }

    /// <summary>
    /// Computes taps × (1.01 − 0.01 × level), rounded. With 10 taps, level 0 gives 10.1 → 10 and
    /// level 11 gives 9.0 → 9.
    /// </summary>
    public int SzybszaProdukcjaUlepszenie(float taps)
    {
        return Convert.ToInt32(1.01f * taps - 0.01f * SpolkaUlepszenia.instancja.PobierzPoziomUlepszenia("Szybsza produkcja") * taps);
    }

    /// <summary>
    /// Computes value × (0.98 + 0.02 × level), rounded. With 100, level 0 gives 98 and level 1
    /// gives 100.
    /// </summary>
    public int PrecyzjaUlepszenie(int value)
    {
        return Convert.ToInt32(0.98f * value + 0.02f * SpolkaUlepszenia.instancja.PobierzPoziomUlepszenia("Większa jakość wykonania") * value);
    }

    /// <summary>
    /// Once per tick, drains the worker's energy, saves the worker, and derives the work interval.
    /// </summary>
    private void UpdateCoSekunde()
    {

        if (pracownik == null || pracownik.nieObecnyWPracy)
        {
            return;
        }

        pracownik.energia -= DzialPersonalny.instancja.IloscEnergii(pracownik.poczatkowyMaksymalnyCzasPracy + pracownik.jakosc * (1f / 15f));

        if (pracownik.energia < 0)
        {
            pracownik.energia = 0;
        }

        pracownik.ZapiszPracownikaDoPlayerPrefs();

        bool a = pracownik.cecha == 1;

        // Trait 2 applies only while the shift counter equals cecha2 − 1.
        bool b = pracownik.cecha == 2 && PanelLiczniki.instancja.zmiana == pracownik.cecha2 - 1;

        // The base interval shrinks with speed: szybkosc 40 gives 3 − 1 = 2 s. Empty energy makes
        // it five times longer (10 s).
        float b1 = 3f - pracownik.szybkosc * 0.025f;

        float b2 = b1;

        if (pracownik.energia == 0)
        {
            b2 = b1 * 5f;
        }

        // Either trait replaces the exhausted value, because both start from b1. Trait 1 gives 2 ×
        // 0.8 = 1.6 s, and trait 2 with cecha2Ilosc 25 gives 1.5 s.
        if (a || b)
        {
            if (a)
            {
                b2 = b1 * 0.8f;
            }
            else
            {
                float perc = (100 - pracownik.cecha2Ilosc) / 100f;

                b2 = b1 * perc;
            }
        }

        // Reschedules only when the interval changed, so an unchanged tempo keeps the loop's
        // phase.
        if (b2 != tempoPracy)
        {
            tempoPracy = b2;

            CancelInvoke("WykonaniePracy");

            float czasDoWykonanejPracy = tempoPracy / (speedMultiplier * productionSpeedBonus);

            InvokeRepeating("WykonaniePracy", czasDoWykonanejPracy, czasDoWykonanejPracy);
        }

    }



    /// <summary>
    /// Called through Invoke 2.5 s after an upgrade ad shortening, to bring the button back.
    /// </summary>
    private void WlaczPrzyciskUpgrade()
    {
        skrocCzasReklamaUpgradeGameObject.SetActive(true);
    }



    private void WlaczPrzycisk()
    {
        skrocCzasReklamaGameObject.SetActive(true);
    }

    /// <summary>
    /// Each ad cuts 45% of the build time, so two ads cut 90%. The count is re-read from
    /// PlayerPrefs, and the button returns after 2.5 s unless this was the second use.
    /// </summary>
    public void SkrocCzasReklamy()
    {
        buildingTimePassed += buildingTime * 0.45f;
        buildingAdShortenCount = PlayerPrefs.GetInt("Stanowisko " + standNumber + " SkrocCzasReklamy", 0);
        buildingAdShortenCount++;
        PlayerPrefs.SetInt("Stanowisko " + standNumber + " SkrocCzasReklamy", buildingAdShortenCount);

        skrocCzasReklamaGameObject.SetActive(false);
        if (buildingAdShortenCount != 2)
        {
            Invoke("WlaczPrzycisk", 2.5f);

        }
        Reklamy.instancja.WyswietlReklame();

    }

    /// <summary>
    /// Same as the build version but for the upgrade timer. The analytics event is sent only when
    /// FunkcjeUnityAnalytics' check returns true.
    /// </summary>
    public void SkrocCzasUpgradeReklama()
    {
        upgradeTimePassed += GetUpgradeTimeSec(level + 2) * 0.45f;
        upgradeAdShortenCount = PlayerPrefs.GetInt("Stanowisko " + standNumber + " SkrocCzasReklamy Upgrade", 0);
        upgradeAdShortenCount++;
        PlayerPrefs.SetInt("Stanowisko " + standNumber + " SkrocCzasReklamy Upgrade", upgradeAdShortenCount);

        skrocCzasReklamaUpgradeGameObject.SetActive(false);
        if (upgradeAdShortenCount != 2)
        {
            Invoke("WlaczPrzyciskUpgrade", 2.5f);

        }
        if (FunkcjeUnityAnalytics.instancja.WybudowanoOstatnieStanowisko())
        {
            Analytics.CustomEvent("Skrócenie budowy/modernizacji za reklamę");
        }

        Reklamy.instancja.WyswietlReklame();

    }

    /// <summary>
    /// Charges 1 crystal past the halfway point and 2 before it, then adds a full build time so the
    /// next Update finishes the build.
    /// </summary>
    public void SkrocCzasKrysztaly()
    {
        int idealnycha;
        int idealnychb;

        idealnycha = 1;
        idealnychb = 2;

        if (buildingTimePassed / buildingTime >= 0.5f)
        {
            Gra.instancja.ZaplacKrysztalami(idealnycha, true, false);
        }
        else
        {
            Gra.instancja.ZaplacKrysztalami(idealnychb, true, false);
        }



        buildingTimePassed += buildingTime;
    }

    public void SkrocCzasUpgradeKrysztaly()
    {
        // Charges the price last computed in Update, then adds a full upgrade time to force
        // completion.
        Gra.instancja.ZaplacKrysztalami(upgradeCrystalPrice, true, false);

        upgradeTimePassed += GetUpgradeTimeSec(level + 2);

        if (FunkcjeUnityAnalytics.instancja.WybudowanoOstatnieStanowisko())
        {
            Analytics.CustomEvent("Skrócenie budowy/modernizacji za kryształy");
        }
    }

    /// <summary>
    /// A manual tap counts only in Production.
    /// </summary>
    public void OnMouseDownButton()
    {
        if (state != States.StandState.Production)
        {
            return;
        }

        Osiagniecia.instancja.DodajIlosc("Tapnij x razy", 1);

        _wykonaniePracy(false);

        appearance.progressBar.ZmienSprite2();

        // The first tap shows the shared smoke object. Later taps clone it with a random rotation
        // and destroy the clone after 2 s.
        if (!dym.activeInHierarchy)
        {
            dym.SetActive(true);
        }
        else
        {
            GameObject go = Instantiate(dym);
            go.transform.SetParent(dym.transform.parent);
            go.transform.localPosition = dym.transform.localPosition;
            go.transform.localEulerAngles = new Vector3(0, 0, UnityEngine.Random.Range(0f, 360f));
            StartCoroutine(SkasujDym(go));
        }

        // The tutorial step closes after the first counted tap.
        if (productionTaps == 1)
        {
            Samouczek.instancja.WylaczSamouczek(3, true);
        }

    }

    private void WykonaniePracy()
    {
        _wykonaniePracy(true);
    }

    /// <summary>
    /// The parameter marks a worker tick and shadows the field, which is why the worker check below
    /// reads this.pracownik.
    /// </summary>
    private void _wykonaniePracy(bool pracownik) {
        if (state != States.StandState.Production)
        {
            return;
        }

        int a = 0;

        if (this.pracownik != null)
        {
            a = productionTapsNeeded;
        }
        else
        {
            // operacje przy manualnej produkcji
            a = SzybszaProdukcjaUlepszenie(productionTapsNeeded);
        }

        // zmniejszona ilość tapnięć przez efekt ...
        if (mniejszaLiczbaTapniec.isOn)
        {
            a = 1;
        }

        // A worker tick adds 1. A manual tap adds 2 under the taps boost, otherwise 1, plus the
        // player's tap strength bonus.
        if (pracownik)
        {
            productionTaps++;
        }
        else
        {
            productionTaps += tapsX2 ? 2 : 1;
        }

        if (!pracownik)
        {
            productionTaps += Bonusy.instancja.DodajSileTapnieciaGracza();

            if (FunkcjeUnityAnalytics.instancja.WybudowanoOstatnieStanowisko())
            {
                Analytics.CustomEvent("Tapnięcie");
            }
        }

        // Rezultatem działania Mathf.RoundToInt jest liczba całkowita uzyskana po poddaniu zmiennoprzecinkowej wartości argumentu procedurze matematycznej zaokrąglającej (łac. round)
        int value = Mathf.RoundToInt((float)productionTaps / (float)a * 100f);
        appearance.progressBar.ShowPercent(value);

        if (productionTaps >= a)
        {
            productionCompleted();
        }


    }


    /// <summary>
    /// The work animation starts only for a visible worker on a stand that has materials.
    /// </summary>
    public void RozpocznijAnimacje()
    {
        if (state != States.StandState.NoMaterials && appearance.pracownik.activeInHierarchy)
        {
            appearance.pracownikAnimator.SetBool(workAnimations[standNumber], true);
        }
    }



    IEnumerator SkasujDym(GameObject dym)
    {
        yield return new WaitForSeconds(2f);
        Destroy(dym);
    }


    /// <summary>
    /// Wear is scaled between the upgraded minimum and durabilityMax. With durabilityMin 100 and
    /// multiplier 1, the range is 100 to 130, so 115 units give 15 / 30 = 50%. At or below 100
    /// units it is 0, and at 130 or more it is 100.
    /// </summary>
    public int CheckHowBadlyStandIsBroken()
    {
        int num = Mathf.RoundToInt((float)durabilityMin * DodajUlepszenieStanowisk());
        int num2 = durabilityMax - num;
        int num3 = Mathf.RoundToInt((float)(unitsProduced - num));

        int num4 = Mathf.RoundToInt((float)num3 / (float)num2 * 100f);
        num4 = Mathf.Clamp(num4, 0, 100);

        if (num4 == 0)
        {
            appearance.repairButton.Hide();
        }
        else
        {
            appearance.repairButton.ShowStill();
            appearance.ShowAboutToBreakLight();
            Samouczek.instancja.WlaczSamouczek(11, false, standNumber - 1);
        }

        return num4;
    }

    /// <summary>
    /// Clears wear. A broken stand returns to Ready, and any other state is re-applied to redraw
    /// it, then saved and announced as finished work.
    /// </summary>
    public void Repair()
    {
        unitsProduced = 0;

        if (state == States.StandState.Broken)
        {
            SetState(States.StandState.Ready);
        }
        else
        {
            SetState(state);
        }

        save();
        EventManager.TriggerEvent("Stand:workCompleted", standNumber);
    }


}
