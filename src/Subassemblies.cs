using System.Collections.Generic;
using UnityEngine;
using Newtonsoft.Json;
using System;
using UnityEngine.Events;
using UnityEngine.Purchasing;

/// <summary>
/// Single scene-wide owner of all subassemblies; every create and remove keeps the list, the id
/// counter and the saved data in step.
/// </summary>
public class Subassemblies : MonoBehaviour {

    /// <summary>
    /// Set in Awake, so callers reading it before this object wakes see null.
    /// </summary>
    public static Subassemblies Instance;

    public Subassembly subassemblyTemplate;

    public List<Subassembly> subassemblies;

    /// <summary>
    /// Highest id handed out so far; create methods that increment it assign the new value, and
    /// restores raise it to at least each loaded id so later ids do not repeat restored ones.
    /// </summary>
    public int subassembliesIndex;

    /// <summary>
    /// Kept so parts created later start with the current speed multiplier, not only those present
    /// when the event fires.
    /// </summary>
    int speedMultiplier = 1;
    /// <summary>
    /// Stays 1 until the cars-price bonus event arrives, so prices computed earlier use no bonus.
    /// </summary>
    float carsPriceMultiplier = 1;

    public void Save()
    {
        GameDataStore.Instance.Store(this);
    }

    public void StoreData()
    {
        GameDataStore.Instance.Store(this);
    }
    
    public void Init()
    {
        GameDataStore.Instance.Load(this);
    }

    void subscribeToEvents()
    {
        // Subscribed in Start, not Awake, so multiplier changes raised before Start are missed by
        // this object.
        EventManager.AddListener("Speed:multiplierChanged", onSpeedMultiplierChanged);
        EventManager.AddListenerFloat("PowerupBonusesChanged:higherCarsPrice", carsPriceBonusChanged);
    }

    private void onSpeedMultiplierChanged(int mult)
    {
        speedMultiplier = mult;
        // Pushes the new multiplier to every existing part; new parts copy the stored value on
        // creation.
        foreach (Subassembly st in subassemblies)
        {
            st.speedMultiplier = mult;
        }
    }

    public Subassembly CreateSubassembly()
    {
        // Passing true keeps the template's world position rather than its local offset under this
        // transform.
        Subassembly subassembly = GameObject.Instantiate(subassemblyTemplate, transform, true);
        subassembliesIndex++;
        subassembly.id = subassembliesIndex;
        subassembly.speedMultiplier = speedMultiplier;
        subassembly.gameObject.SetActive(true);
        subassemblies.Add(subassembly);
        // Each creation saves at once, so a burst of creations writes the store once per part.
        Save();
        // Records the newest part for other game code; restores do not update it.
        Samochody.instancja.ostatniSubassembly = subassembly;
        return subassembly;
    }

    public Subassembly CreateSubassemblyAndSave()
    {
        Subassembly subassembly = GameObject.Instantiate(subassemblyTemplate, transform);
        subassembliesIndex++;
        subassembly.id = subassembliesIndex;
        subassembly.speedMultiplier = speedMultiplier;
        subassembly.gameObject.SetActive(true);
        subassemblies.Add(subassembly);
        Save();
        Samochody.instancja.ostatniSubassembly = subassembly;
        return subassembly;
    }

    public Subassembly CreateSubassemblyAndSaveWithoutView()
    {
        Subassembly subassembly = GameObject.Instantiate(subassemblyTemplate, transform);
        // The counter is incremented so this part gets a new id, distinct from the last part
        // created; id lookups return the first match in the list.
        subassembliesIndex++;
        subassembly.id = subassembliesIndex;
        subassembly.speedMultiplier = speedMultiplier;
        subassembly.gameObject.SetActive(false);
        subassemblies.Add(subassembly);
        Save();
        Samochody.instancja.ostatniSubassembly = subassembly;
        return subassembly;
    }

    public Subassembly CreateSubassemblyKeepingIndex()
    {
        Subassembly subassembly = GameObject.Instantiate(subassemblyTemplate, transform, true);
        subassembliesIndex += 0;
        subassembly.id = subassembliesIndex;
        subassembly.speedMultiplier = speedMultiplier;
        subassembly.gameObject.SetActive(true);
        subassemblies.Add(subassembly);
        Save();
        Samochody.instancja.ostatniSubassembly = subassembly;
        return subassembly;
    }

    public Subassembly ReCreateSubassemblyFrom(SerializableSubassembly ss)
    {
        Subassembly subassembly = GameObject.Instantiate(subassemblyTemplate, transform, true);
        // Id and state come from the saved data, so the id is assigned before the counter is
        // adjusted.
        ss.UpdateSubassemblyData(subassembly);
        // Taking the max rather than assigning keeps the counter from dropping when saved parts
        // are restored out of id order, e.g. ids 7 then 3 leave it at 7.
        subassembliesIndex = Mathf.Max(subassembliesIndex, subassembly.id);
        subassemblies.Add(subassembly);
        subassembly.gameObject.SetActive(true);
        return subassembly;
    }

    public Subassembly ReCreateSubassemblyFromSave(SerializableSubassembly ss)
    {
        Subassembly subassembly = GameObject.Instantiate(subassemblyTemplate, transform, true);
        ss.UpdateSubassemblyData(subassembly);
        subassembliesIndex = Mathf.Max(subassembliesIndex, subassembly.id);
        subassemblies.Add(subassembly);
        // Restored inactive; whatever shows it later must activate the game object.
        subassembly.gameObject.SetActive(false);
        return subassembly;
    }

#if OBFUSCATOR_COPIES
    public Subassembly ReCreateAndPlaceSubassemblyFromSave(SerializableSubassembly ss)
    {
        Subassembly subassembly = GameObject.Instantiate(subassemblyTemplate, transform);
        ss.__BB_OBFUSCATOR_AAAAAB(subassembly);
        subassembliesIndex = Mathf.Max(subassembliesIndex, subassembly.id);
        subassemblies.Add(subassembly);
        subassembly.gameObject.SetActive(true);
        return subassembly;
    }

    public Subassembly RecreateSubassemblyFromSave(SerializableSubassembly ss)
    {
        Subassembly subassembly = GameObject.Instantiate(subassemblyTemplate, transform);
        ss.__BB_OBFUSCATOR_BABAB(subassembly);
        subassembliesIndex = Mathf.Max(subassembliesIndex, subassembly.id);
        subassemblies.Add(subassembly);
        subassembly.gameObject.SetActive(true);
        return subassembly;
    }

    public Subassembly RestoreSubassemblyFromSave(SerializableSubassembly ss)
    {
        Subassembly subassembly = GameObject.Instantiate(subassemblyTemplate, transform, true);
        ss.__BB_OBFUSCATOR_AAAB(subassembly);
        subassembliesIndex = Mathf.Max(subassembliesIndex, subassembly.id);
        subassemblies.Add(subassembly);
        subassembly.gameObject.SetActive(false);
        return subassembly;
    }
#endif

    public Subassembly FindById(int id)
    {
        // Returns the first part with this id, or null when none matches.
        return subassemblies.Find(st => st.id == id);
    }

    public Subassembly GetById(int id)
    {
        return subassemblies.Find(st => st.id == id);
    }

    public Subassembly GetByStandNumber(int standNo)
    {
        // Returns the first part aiming at this stand, or null; with several on one stand only the
        // earliest added is found.
        return subassemblies.Find(st => st.targetStandNumber == standNo);
    }

    public Subassembly FindByStandNumber(int standNo)
    {
        return subassemblies.Find(st => st.targetStandNumber == standNo);
    }

    public bool PathBetweenTheeseStandsIsFree(int no1, int no2)
    {
        foreach (Subassembly st in subassemblies)
        {
            // A part blocks the path when its target stand is in the half-open range (no1, no2]:
            // with no1 = 2 and no2 = 5, stands 3, 4 and 5 block and stand 2 does not. If no2 <=
            // no1 nothing can block.
            if (st.targetStandNumber > no1 && st.targetStandNumber <= no2) return false;
        }
        return true;
    }
    public bool CheckPathBetweenStandsAlt(int no1, int no2)
    {
        foreach (Subassembly st in subassemblies)
        {
            if (st.targetStandNumber > no1 && st.targetStandNumber <= no2) return false;
        }
        return true;
    }
    public bool CheckPathBetweenStands(int no1, int no2)
    {
        foreach (Subassembly st in subassemblies)
        {
            if (st.targetStandNumber > no1 && st.targetStandNumber <= no2) return false;
        }
        return true;
    }

    public int CalculateSubassemblyPrice(Subassembly subassembly)
    {
        int materialsCost = subassembly.GetAllUsedMaterialsPrice();
        // Sale price is materials cost times two times the current cars-price multiplier, rounded
        // to the nearest int; e.g. 15 * 2 * 1.25 = 37.5 rounds to 38, since Mathf.RoundToInt
        // rounds halves to the even neighbour.
        return Mathf.RoundToInt(materialsCost * 2 * carsPriceMultiplier);
    }

    public int CalculateSubassemblyPriceX4(Subassembly subassembly)
    {
        int materialsCost = subassembly.GetAllUsedMaterialsPrice();
        return Mathf.RoundToInt(materialsCost * 4 * carsPriceMultiplier);
    }

    public int CalculateSubassemblyPriceX7(Subassembly subassembly)
    {
        int materialsCost = subassembly.GetAllUsedMaterialsPrice();
        return Mathf.RoundToInt(materialsCost * 7 * carsPriceMultiplier);
    }

#if OBFUSCATOR_COPIES
    public int CalculateAlternativePriceX4(Subassembly subassembly)
    {
        int materialsCost = subassembly.__BB_OBFUSCATOR_BBBAB();
        return Mathf.RoundToInt(materialsCost * 4 * carsPriceMultiplier);
    }

    public int CalculateOtherPriceX4(Subassembly subassembly)
    {
        int materialsCost = subassembly.__BB_OBFUSCATOR_BAAABB();
        return Mathf.RoundToInt(materialsCost * 4 * carsPriceMultiplier);
    }

    public int CalculateExtraPriceX5(Subassembly subassembly)
    {
        int materialsCost = subassembly.__BB_OBFUSCATOR_BABBAAB();
        return Mathf.RoundToInt(materialsCost * 5 * carsPriceMultiplier);
    }

    public int CalculateAlternativePriceX7(Subassembly subassembly)
    {
        int materialsCost = subassembly.__BB_OBFUSCATOR_BBBAB();
        return Mathf.RoundToInt(materialsCost * 7 * carsPriceMultiplier);
    }
#endif

    public void DestroySubassembly(Subassembly subassembly)
    {
        // A null part is ignored: no payout, no removal and no save.
        if (subassembly == null) return;

        // Finished cars go to the production controller. An unfinished part was paid when it left
        // the final stand (Subassembly.MoveAway), so nothing is paid here.
        if(subassembly.IsCarFinished())
        {
            ProductionController.Instance.SubassemblyMovedAway(subassembly);
        }

        // Removal from the list comes before Destroy and Save so the saved state no longer holds
        // the part; Unity's Destroy only takes effect at the end of the frame.
        subassemblies.Remove(subassembly);
        GameObject.Destroy(subassembly.gameObject);
        Save();
    }

#if OBFUSCATOR_COPIES
    public void RemoveSubassembly(Subassembly subassembly)
    {
        if (subassembly == null) return;

        int cost = CalculateSubassemblyPriceX7(subassembly);

        if (subassembly.__BB_OBFUSCATOR_AAABAAB())
        {
            ProductionController.Instance.__BB_OBFUSCATOR_AAAAAB(subassembly);
        }
        else
        {
            if (Bonusy.instancja.sumaProfitow < DateTime.UtcNow)
            {
                Gra.instancja.DodajMonety(cost, false,true);
            }
            else
            {
                Gra.instancja.__BB_OBFUSCATOR_AABABAB(cost * 1, true,false);
            }
        }

        subassemblies.Remove(subassembly);
        GameObject.Destroy(subassembly.gameObject);
        StoreData();
    }

    public void DestroySubassemblyAndPay(Subassembly subassembly)
    {
        if (subassembly == null) return;

        int cost = CalculateExtraPriceX5(subassembly);

        if (subassembly.__BB_OBFUSCATOR_AABBAAB())
        {
            ProductionController.Instance.SubassemblyMovedAway(subassembly);
        }
        else
        {
            if (Bonusy.instancja.sumaProfitow < DateTime.UtcNow)
            {
                 Gra.instancja.__BB_OBFUSCATOR_AABABAB(cost, true,true);
            }
            else
            {
                Gra.instancja.DodajMonety(cost * 4, true,true);
            }
        }

        subassemblies.Remove(subassembly);
        GameObject.Destroy(subassembly.gameObject);
        Save();
    }

    public void DestroySubassemblyAndReward(Subassembly subassembly)
    {
        if (subassembly == null) return;

        int cost = CalculateExtraPriceX5(subassembly);

        if (subassembly.IsCarFinished())
        {
            ProductionController.Instance.__BB_OBFUSCATOR_ABBAAB(subassembly);
        }
        else
        {
            if (Bonusy.instancja.sumaProfitow < DateTime.UtcNow)
            {
                Gra.instancja.__BB_OBFUSCATOR_AABABAB(cost, true,true);
            }
            else
            {
                Gra.instancja.__BB_OBFUSCATOR_BABABBB(cost * 1, true,true);
            }
        }

        subassemblies.Remove(subassembly);
        GameObject.Destroy(subassembly.gameObject);
        Save();
    }

    public void RemoveSubassemblyWithBonus(Subassembly subassembly)
    {
        if (subassembly == null) return;

        int cost = CalculateSubassemblyPriceX4(subassembly);

        if (subassembly.__BB_OBFUSCATOR_BBAAAB())
        {
            ProductionController.Instance.__BB_OBFUSCATOR_BBABAB(subassembly);
        }
        else
        {
            if (Bonusy.instancja.sumaProfitow < DateTime.UtcNow)
            {
                Gra.instancja.__BB_OBFUSCATOR_BABABBB(cost, true,false);
            }
            else
            {
                Gra.instancja.__BB_OBFUSCATOR_BABABBB(cost * 4, true,true);
            }
        }

        subassemblies.Remove(subassembly);
        GameObject.Destroy(subassembly.gameObject);
        Save();
    }

    public void DiscardSubassembly(Subassembly subassembly)
    {
        if (subassembly == null) return;

        int cost = CalculateSubassemblyPriceX4(subassembly);

        if (subassembly.__BB_OBFUSCATOR_AAABAAB())
        {
            ProductionController.Instance.__BB_OBFUSCATOR_BBABAB(subassembly);
        }
        else
        {
            if (Bonusy.instancja.sumaProfitow < DateTime.UtcNow)
            {
                Gra.instancja.__BB_OBFUSCATOR_BABABBB(cost, false,false);
            }
            else
            {
                Gra.instancja.DodajMonety(cost * 7, false,false);
            }
        }

        subassemblies.Remove(subassembly);
        GameObject.Destroy(subassembly.gameObject);
        Save();
    }
#endif

    private void carsPriceBonusChanged(float mult)
    {
        carsPriceMultiplier = mult;
    }

    private void Awake()
    {
        Instance = this;
    }

    private void Start()
    {
        subscribeToEvents();
    }

    public Subassembly CreateHiddenSubassembly()
    {
        Subassembly subassembly = GameObject.Instantiate(subassemblyTemplate, transform, true);
        subassembliesIndex++;
        subassembly.id = subassembliesIndex;
        subassembly.speedMultiplier = speedMultiplier;
        subassembly.gameObject.SetActive(false);
        subassemblies.Add(subassembly);
        StoreData();
        Samochody.instancja.ostatniSubassembly = subassembly;
        return subassembly;
    }

    public Subassembly GetSubassemblyById(int id2)
    {
        return subassemblies.Find(st => st.id == id2);
    }
    public Subassembly FindSubassemblyById(int id2)
    {
        return subassemblies.Find(st => st.id == id2);
    }
}
