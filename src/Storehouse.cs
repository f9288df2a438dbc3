using System;
using System.Collections.Generic;
using System.Linq;
using ScottGarland;
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.Events;
using UnityEngine.UI;



public class Storehouse : MonoBehaviour
{
    public static Storehouse Instance;
    public StorehouseAppearance appearance;
    public StorehousePanel storehousePanel;
    public States.StorehouseState state;
    public List<RawMaterial> rawMaterials;
    public float timeOfPreparingRawMaterial;
    public int capacity;
    private bool dataZakonczeniaMaterials = false;
    private Subassembly					reward;
    public int								unblockedRawMaterialsCount;

    public int								level;
    public int								maxLevel;
    public int							capacityUsed;

    private int zniszczonoPrzeszkodKoszt;
    #region UPGRADE	
    public float upgradeTimePassed = 0f;
    public bool upgradeInProgress = false;
    private float intervalCounter = 0;
    #endregion

    #region SKROC BUDOWE ZA REKALE
    public GameObject skrocCzasReklamaUpgradeGameObject;
    #endregion
    #region SKROC BUDOWE ZA KRYSZTALY
    [HideInInspector] public float totalUpgradeTime;
    public Button skrocCzasKrysztalyUpgrade;
    public Text skrocCzasKrysztalyText;
    public ScrollRect scrollRect;
    public Button skrocCzasAdUpgrade;
    #endregion
    #region SKROC BUDOWE ZA REKLAME
    private int ileRazySkroconoZaReklame = 0;
    private float czasSkroceniaZaReklame;
    #endregion    
	/// <summary>
	/// Hands the finished part over once. Later calls return null until the next batch completes.
	/// </summary>
	public Subassembly				ExtractNewSubassembly(){
		Subassembly temp = this.reward;
		this.reward = null;
		return temp;
	}

    public int speedMultiplier = 1;

   /// <summary>
   /// Recomputes from the material quantities and refreshes the capacityUsed field as well.
   /// </summary>
   public int GetCapacityUsed()
    {
        int capacityUsed = 0;

        foreach (RawMaterial rawMaterial in rawMaterials)
        {
            capacityUsed += rawMaterial.quantity;
        }

        this.capacityUsed = capacityUsed;

        return this.capacityUsed;
    }

    private void ProfitKoniecCompleted()
    {
        Osiagniecia.instancja.DodajIlosc("Posiadaj magazyn na x poziomie", 1);
        // Read the bonus before incrementing level, because the bonus depends on the current
        // level.
        int capacityThatWillBeAddedAfterNextUpgrade = GetCapacityThatWillBeAddedAfterNextUpgrade();
        level++;
        capacity += capacityThatWillBeAddedAfterNextUpgrade;
        SetState(States.StorehouseState.Ready, true);
        appearance.UpdateStorehouseLevelAppearance();
        EventManager.TriggerEvent("Storehouse:upgradeCompleted");
    }

    public void SetState(States.StorehouseState state, bool savegame = true)
    {
        this.state = state;
        appearance.VisualizeState(this.state);
        if (savegame)
        {
            Save();
        }
    }

    /// <summary>
    /// When the required amount is 0, any stock above zero counts as available.
    /// </summary>
    public bool RawMaterialAvailable(int materialnumber1, int materialnumber2)
    {
        if (materialnumber2 == 0)
        {
            return GetRawMaterialQuantity(materialnumber1) > 0;
        }

        return GetRawMaterialQuantity(materialnumber1) >= materialnumber2;
    }

    void Start ()
    {
        EventManager.AddListener("Speed:multiplierChanged", onSpeedMultiplierChanged);
        EventManager.AddListener("GameTime:fixedJumpForward", onJumpForward);
    }

    private bool firstRawMaterialAvailable()
    {
        Stand stand = ProductionController.Instance.stands.First();
        return RawMaterialAvailable(1, stand.wymaganaIloscMaterialow);
    }

    private void startProduction()
    {
        dataZakonczeniaMaterials = true;
        SetState(States.StorehouseState.Production, true);
        appearance.progressBar.RunWithCallback(onProductionFinished, timeOfPreparingRawMaterial);
    }

    void Update()
    {
        if (upgradeInProgress == false)
        {
            return;
        }

        // The speed multiplier shortens real time, so at x2 a 60-second upgrade finishes in 30
        // real seconds.
        upgradeTimePassed += Time.deltaTime * speedMultiplier;

        if (upgradeTimePassed >= totalUpgradeTime)
        {
            ZakonczUpgrade();
        }
        else
        {
            // Re-read every frame so the ad skip count persists across restarts through
            // PlayerPrefs. Two skips per upgrade hide the button.
            ileRazySkroconoZaReklame = PlayerPrefs.GetInt("Magazyn SkrocCzasReklamy Upgrade", 0);

            // The ad button stays as set for 2.5 seconds after an ad skip, matching the
            // WlaczPrzycisk delay, so this per-frame check does not reshow it early.
            if (czasSkroceniaZaReklame + 2.5f < Time.timeSinceLevelLoad)
            {
                if (ileRazySkroconoZaReklame == 2)
                {
                    skrocCzasReklamaUpgradeGameObject.SetActive(false);					
                }
                else
                {
                    skrocCzasReklamaUpgradeGameObject.SetActive(true);					
                }
            }
			
            float upgradeTime = UpgradeStatsCalculator.GetUpgradeTimeSeconds(level + 1);
            float upgradeProgress = upgradeTimePassed / (upgradeTime);
            float progress = 1f - (float)upgradeProgress;

            // Crystal price scales with the share of time still left. With a full price of 40 and
            // 30% left, it is Convert.ToInt32(12.0) = 12, then clamped to the range 1 to 20.
            zniszczonoPrzeszkodKoszt = Convert.ToInt32(UpgradeStatsCalculator.GetUpgradePriceInCrystals(level + 1) * (float)progress);

            zniszczonoPrzeszkodKoszt = Mathf.Clamp(zniszczonoPrzeszkodKoszt, 1, 20);

            if (Gra.instancja.Waluta >= zniszczonoPrzeszkodKoszt)
            {
                skrocCzasKrysztalyUpgrade.interactable = true;
            }
            else
            {
                skrocCzasKrysztalyUpgrade.interactable = false;
            }

            skrocCzasAdUpgrade.interactable = Reklamy.instancja.CzyMogeWyswietlicReklame();
            skrocCzasKrysztalyText.text = zniszczonoPrzeszkodKoszt.ToString();
            float timeLeft = UpgradeStatsCalculator.GetUpgradeTimeSeconds(level + 1) - upgradeTimePassed;
            appearance.UpdateUpgradeProgress(timeLeft);
            // Saves at most about once per second of upgrade time rather than every frame.
            if (upgradeTimePassed - intervalCounter > 1f)
            {
                Save();
                intervalCounter = upgradeTimePassed;
            }
        }
    }  
    private void onSpeedMultiplierChanged(int newMultiplier)
    {
        speedMultiplier = newMultiplier;

    }
    public RawMaterial GetRawMaterialByNumber(int materialnumber1)
    {
        return rawMaterials.Find(RawMaterial => RawMaterial.number == materialnumber1);
    }

    public int GetRawMaterialQuantity(int materialnumber1)
    {
        // Throws if no material has this number, because Find returns null.
        return GetRawMaterialByNumber(materialnumber1).quantity;
    }

    public int GetMinimalRawMaterialPrice()
    {
        // Cached on first call. A zero minimum is never cached, so it would be recomputed each
        // time. The result is 10000 when no material is cheaper.
        if (minimalnacenasurowca == 0)
        {
			int minimalnamyszka=10000;
            foreach (RawMaterial rawMaterial in rawMaterials)
            {
                if(rawMaterial.GetPrice() < minimalnamyszka)
                {
                    minimalnamyszka = rawMaterial.GetPrice();
                }
            }
            minimalnacenasurowca = minimalnamyszka;

        }
        return minimalnacenasurowca;
    }

    private int minimalnacenasurowca;
    private void Awake()
    {
        Instance = this;
    }
    public void PrepareRawMaterial()
    {
        // One batch at a time. It needs the material that the first stand requires, and the
        // storehouse must be Ready, not Upgrading or already producing.
        if (dataZakonczeniaMaterials || firstRawMaterialAvailable() == false || state != States.StorehouseState.Ready)
        {
            return;
        }

        startProduction();
    }

    public void SubtractRawMaterial(int materialnumber1, int materialnumber2)
    {
        RawMaterial rawMaterial = GetRawMaterialByNumber(materialnumber1);
        // Subtraction is skipped only at zero stock. A request larger than the stock is passed on
        // to Subtract unchanged.
        if (rawMaterial.quantity <= 0)
        {
            return;
        }
        rawMaterial.Subtract(materialnumber2);
    }

    public void StartUpgrade()
    {
        // Ignores repeat requests so a running upgrade's timer is not restarted.
        if (state == States.StorehouseState.Upgrading)
        {
            return;
        }

        SetState(States.StorehouseState.Upgrading, true);
        upgradeInProgress = true;
        totalUpgradeTime = UpgradeStatsCalculator.GetUpgradeTimeSeconds(level + 1);
        Save();
    }

    public void SkrocCzasUpgradeReklama()
    {
        // Each ad skip adds 45% of the upgrade's duration. Two skips leave 10%, and the next
        // Update finishes the upgrade once the total is reached.
        upgradeTimePassed += UpgradeStatsCalculator.GetUpgradeTimeSeconds(level + 1) * 0.45f;
        ileRazySkroconoZaReklame++;

        PlayerPrefs.SetInt("Magazyn SkrocCzasReklamy Upgrade", ileRazySkroconoZaReklame);
        PlayerPrefsManager.Save();
        czasSkroceniaZaReklame = Time.timeSinceLevelLoad;
        skrocCzasReklamaUpgradeGameObject.SetActive(false);

        if (ileRazySkroconoZaReklame != 2)
        {
            Invoke("WlaczPrzycisk", 2.5f);
        }
        if (FunkcjeUnityAnalytics.instancja.WybudowanoOstatnieStanowisko())
        {
            Analytics.CustomEvent("Skrócenie budowy/modernizacji za reklamę");
        }
        Reklamy.instancja.WyswietlReklame();
    }

    private void WlaczPrzycisk()
    {
        skrocCzasReklamaUpgradeGameObject.SetActive(true);
    }

    /// <summary>
    /// Resets the timer before ProfitKoniecCompleted saves, so the stored state has no upgrade
    /// running. The ad skip count returns to 0 for the next upgrade.
    /// </summary>
    public void ZakonczUpgrade()
    {
        upgradeInProgress = false;
        upgradeTimePassed = 0f;
        ProfitKoniecCompleted();
        PlayerPrefs.SetInt("Magazyn SkrocCzasReklamy Upgrade", 0);
        PlayerPrefsManager.Save();
        skrocCzasReklamaUpgradeGameObject.SetActive(true);
        SoundManager.Instance.PlayBuildingUpgradeFinished();
        // Reveals the x100 button once capacity reaches 500, and only if it is still hidden.
        if (capacity >= 500 && StorehousePanel.Instance.x100Button.activeInHierarchy == false)
        {
            StorehousePanel.Instance.x100Button.SetActive(true);
        }
    }

    public void Save()
    {
        GameDataStore.Instance.Store(this);
    }
    void onJumpForward(int ile)
    {
        if (upgradeInProgress)
        {
            upgradeTimePassed += ile;
        }
    }

    public void SkrocCzasUpgradeKrysztaly()
    {
        Gra.instancja.ZaplacKrysztalami(zniszczonoPrzeszkodKoszt, true, false);
        // Adds the duration of the level after next, which is at least as long as the current one
        // when times rise with level, so the next Update completes the upgrade.
        upgradeTimePassed += UpgradeStatsCalculator.GetUpgradeTimeSeconds(level + 2);
        if (FunkcjeUnityAnalytics.instancja.WybudowanoOstatnieStanowisko())
        {
            Analytics.CustomEvent("Skrócenie budowy/modernizacji za kryształy");
        }
    }

    /// <summary>
    /// Levels 0 to 8 are era 1, 9 to 18 era 2, 19 to 28 era 3, and 29 and above era 4.
    /// </summary>
    public int GetBuildingEra()
    {
        if (level >= 29)
        {
            return 4;
        }
        else if (level >= 19)
        {
            return 3;
        }
    else if (level >= 9)
        {
            return 2;
        }
        else
        {
            return 1;
        }
    }

    private void onProductionFinished()
    {
        dataZakonczeniaMaterials = false;
        reward = Subassemblies.Instance.CreateSubassembly();

        // A batch that finishes during an upgrade leaves the storehouse Upgrading.
        if (state != States.StorehouseState.Upgrading) SetState(States.StorehouseState.Ready);

        EventManager.TriggerEvent("Storehouse:rawMaterialIsReady");
    }

    public int GetCapacityLeft()
    {
        return capacity + Bonusy.instancja.DodajUlepszenieMagazynu() - GetCapacityUsed();
    }

    /// <summary>
    /// Unblocks the first count materials in list order. It never re-blocks any, so lowering count
    /// leaves earlier unblocks in place.
    /// </summary>
    public void UnblockRawMaterials(int count)
    {
        unblockedRawMaterialsCount = count;
        int i = 1;
        foreach (RawMaterial rawMaterial in rawMaterials)
        {
            if (i <= count)
            {
                rawMaterial.blocked = false;
            }
            else
            {
                break;
            }
            i++;
        }

        storehousePanel.UpdateMaterials(false);
        Save();
    }

    public void TestLevelUp()
    {
        if (level < maxLevel)
        {
            ProfitKoniecCompleted();
        }
    }

    public int GetCapacityThatWillBeAddedAfterNextUpgrade()
    {
        // Bonus grows every five levels: level 0 to 4 uses 10, level 5 to 9 uses 20, level 12 uses
        // 50. A level of 50 or more indexes past the ten entries and throws.
        List<int> capacityIncreasePerLevel = new List<int> { 10, 20, 50, 100, 200, 400, 750, 1000, 1500, 2000 };
        int currentLevel = level + 1;
        int upgradeInterval = (currentLevel - 1) / 5;
        int capacityIncrease = capacityIncreasePerLevel[upgradeInterval];
        return capacityIncrease;
    }

    public void Initialize()
    {
        GameDataStore.Instance.Load(this);
        appearance.UpdateStorehouseLevelAppearance();
        GetCapacityUsed();
        // Reapplies the loaded state to the visuals without saving it back straight after loading.
        SetState(state, false);
    }
}
