/*
 * Runs a production line of numbered stands. Stand 0 stands for the storehouse that prepares raw
 * material, parts move from stand 1 upward, and stand 6 is the final stand whose parts leave for
 * the parking. Listeners registered in Awake react to purchases, arrivals, finished work and
 * upgrades, and most of them end in updateStand. updateStand walks from a given stand down toward
 * 0, so that freeing one stand lets the part behind it advance. canMoveFromStandToStand gates
 * every move, and Initialize must run after Awake has set Instance.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using States;

public class ProductionController : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so the most recently awoken controller is the one other code reaches.
    /// </summary>
    public static ProductionController Instance;

    /// <summary>
    /// -1 means not yet counted: GetStandsQuantity fills it lazily, Initialize resets it, and
    /// NewStandHasBeenBuilt overwrites it directly.
    /// </summary>
    private int builtStandsCache = -1; // czasochlonny proces - zapamietanie

    public List<Stand> stands;

    /// <summary>
    /// Stands are initialized before findStandAvailableForBuilding and prepareRawMaterial, because
    /// both read stand states.
    /// </summary>
    public void Initialize() {
        builtStandsCache = -1;
        Parking.Instance.Initialize();
        FinalStand.Instance.Initialize();
        foreach (Stand s in stands) s.Initialize();
        Storehouse.Instance.Initialize();
        Subassemblies.Instance.Init();
        OfflineIncomeCalculator.Instance.Initialize();

        findStandAvailableForBuilding();
        prepareRawMaterial();
        BuildingsAppearanceController.Instance.Initialize();
        PowerupsController.Instance.Initialize();
        Merchant.Instance.Initialize();
    }

    /// <summary>
    /// Updates stands 1 to 5, and each call also cascades down to 0, so lower stands can be updated
    /// several times in one pass.
    /// </summary>
    private void RuszenieLiniaProdukcyjna() {
        for(int i = 1; i <= 5; i++) {
            updateStand(i);
        }
    }

    private void Awake() {
        Instance = this;
        EventManager.AddListener("StorehousePanel:rawMaterialsBought", rawMaterialsBought);
        EventManager.AddListener("Storehouse:rawMaterialIsReady", passRawMaterialToFirstStand);
        EventManager.AddListener("Stand:workCompleted", updateStand);
        EventManager.AddListener("FinalStand:productionCompleted", finalStandCompletedProduction);
        EventManager.AddListener("Subassembly:arrivedToStand", subassemblyArrivedToStand);
        EventManager.AddListener("Parking:upgradeCompleted", parkingUpgradeCompleted);
        EventManager.AddListener("Storehouse:upgradeCompleted", prepareRawMaterial);

        // Invoke looks the method up by its string name, so renaming RuszenieLiniaProdukcyjna
        // stops this delayed start without an error.
        Invoke("RuszenieLiniaProdukcyjna", 2.5f);
    }


    /// <summary>
    /// Stands that already have a part heading to them are skipped, and the rest are checked from
    /// the highest number down; with five stands and parts targeting 2 and 4, the order is 5, 3, 1.
    /// </summary>
    private void rawMaterialsBought() {
        List<int> targetStandNumbers = new List<int>();
        foreach(Subassembly sp in Subassemblies.Instance.subassemblies) {
            if(!targetStandNumbers.Contains(sp.targetStandNumber)) targetStandNumbers.Add(sp.targetStandNumber);
        }
        // Assumes stands are numbered 1 to Count without gaps, since GetStandByNumber returns null
        // for a missing number.
        for(int i = stands.Count; i >= 1; i--) {
            Stand s = GetStandByNumber(i);
            if(targetStandNumbers.Contains(s.standNumber)) continue;
            if(s.CheckIfRawMaterialAvailable()) updateStand(s.standNumber);
        }
        prepareRawMaterial();
    }

    private void passRawMaterialToFirstStand() {
        // Every new part enters the line at stand 1.
        Storehouse.Instance.ExtractNewSubassembly().MoveToStand(1);
    }

    void subassemblyArrivedToStand(int subassemblyId) {
        Subassembly sp = Subassemblies.Instance.GetById(subassemblyId);
        int standNumber = sp.targetStandNumber;

        // Number 6 is the final stand, which has no Stand entry, so it is handled before the
        // lookup.
        if(standNumber == 6) {
            FinalStand.Instance.StartRevision();
            return;
        }

        Stand stand = GetStandByNumber(standNumber);
        // If the stand had no material, the part is marked Waiting and goes through the normal
        // update instead of starting production, which sends it on to the final stand.
        bool stand_has_material = stand.SubtractRawMaterial();

        if(stand_has_material) {
            // Material is still subtracted on an upgrading stand, but that stand keeps its
            // Upgrading state.
            if(stand.state != StandState.Upgrading) stand.SetState(StandState.Production, true);
        }
        else {
            sp.SetState(SubassemblyState.Waiting);
            updateStand(standNumber);
        }
        Samouczek.instancja.WlaczSamouczek("Aktualnie nie posiadasz pracowników więc musisz radzić sobie sam - klikaj na surowiec, aby przekształcić go w półprodukt.", 3);
    }

    void parkingUpgradeCompleted() {
        Subassembly spInFinalStand = Subassemblies.Instance.GetByStandNumber(6);
        if(spInFinalStand == null || FinalStand.Instance.state != FinalStandState.Ready) return;
        finalStandCompletedProduction();
    }


    private void updateStand(int standNumber) {
        updateStand(standNumber, true);
    }

    /// <summary>
    /// Recursion ends at stand 0, where it prepares raw material instead; for example,
    /// updateStand(3) on a Building stand calls 2, then 1, then 0.
    /// </summary>
    private void updateStand(int standNumber, bool move) {
        if(standNumber == 0) { prepareRawMaterial(); return; }
        Subassembly subassembly = Subassemblies.Instance.GetByStandNumber(standNumber);
        Stand stand = GetStandByNumber(standNumber);
        // These states hold no active work, so the stand is skipped but the cascade still
        // continues downward.
        if(stand.state == StandState.None || stand.state == StandState.Hidden || stand.state == StandState.Building || stand.state == StandState.Available || stand.state == StandState.Upgrading) {
            if(move) updateStand(standNumber - 1);
            return;
        }

        // An empty stand only refreshes its material check before passing the update down.
        if(subassembly == null) {
            stand.CheckIfRawMaterialAvailable();
            if(move) updateStand(standNumber - 1);
            return;
        }

        // A pending Upgrading part is finalized before it moves, and lower stands are updated only
        // if the move succeeded.
        if((stand.state == StandState.Ready && subassembly.state != SubassemblyState.Moving) || stand.state == StandState.Broken) {
            if(subassembly.state == SubassemblyState.Upgrading) UpgradeSubassembly(subassembly, stand, true);
            bool moved = moveForward(subassembly);
            if(moved) updateStand(standNumber - 1);
        }

        else if(stand.state == StandState.NoMaterials && subassembly.state == SubassemblyState.Waiting && canMoveFromStandToStand(standNumber, 6)) {
            subassembly.MoveToStand(6);
            updateStand(standNumber - 1);
        }

    }

    /// <summary>
    /// The chance is the global bonus plus the stand's precision; a worker's quality is capped at
    /// that value. Next(1,101) rolls 1 to 100, so a chance of 40 succeeds on rolls up to 40. When
    /// canBeImproved is false, materials and time are still recorded.
    /// </summary>
    public void UpgradeSubassembly(Subassembly subassembly, Stand stand, bool canBeImproved = true) {
        int standNumber = stand.standNumber;
        int requiredMaterials = stand.wymaganaIloscMaterialow;
        subassembly.AddUsedRawMaterial(standNumber, requiredMaterials);
        subassembly.timeSpentForProduction += 10f;
        float standAccuracy = Bonusy.instancja.DodajUlepszenieStanowisk() + stand.PrecyzjaUlepszenie(stand.accuracy);
        float chance = stand.pracownik != null ? Mathf.Clamp(stand.pracownik.jakosc, 0, standAccuracy) : standAccuracy;
        bool improved = canBeImproved && chance >= new System.Random().Next(1, 101);
        subassembly.Upgrade(improved, stand);
    }

    /// <summary>
    /// The next stand is preferred, and the jump to stand 6 is only the fallback; after a
    /// successful move the current stand's material check is refreshed.
    /// </summary>
    private bool moveForward(Subassembly subassembly) {
        int currentStandNumber = subassembly.targetStandNumber;
        int nextStandNumber = currentStandNumber + 1;
        if(canMoveFromStandToStand(currentStandNumber, nextStandNumber)) {
            GetStandByNumber(currentStandNumber).CheckIfRawMaterialAvailable();
            subassembly.MoveToStand(nextStandNumber);
            return true;
        }
        else if(canMoveFromStandToStand(currentStandNumber, 6)) {
            GetStandByNumber(currentStandNumber).CheckIfRawMaterialAvailable();
            subassembly.MoveToStand(6);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Only a step to the next stand or a jump to 6 is allowed, and parts in between must not block
    /// the path.
    /// </summary>
    private bool canMoveFromStandToStand(int standNumber, int targetStandNumber) {
        bool isLegit = targetStandNumber == standNumber + 1;
        bool isSpecial = targetStandNumber == 6;

        if(!isLegit && !isSpecial) return false;

        bool isNothingInTheWay = Subassemblies.Instance.PathBetweenTheeseStandsIsFree(standNumber, targetStandNumber);
        if(!isNothingInTheWay) return false;


        if(isSpecial) {
            bool isSomethingUpgradingOrBrokenOnTheWay = thereIsAnUpgradingOrBrokenStandOnTheWay(standNumber, targetStandNumber);
            if(isSomethingUpgradingOrBrokenOnTheWay) return false;
        }
        else {
            Stand nextStand = GetStandByNumber(targetStandNumber);
            if(nextStand.IsBlocking()) return false;
            // The next stand must also report available material, or the part stays where it is.
            bool isNextStandFreeToWorkOn = nextStand.CheckIfRawMaterialAvailable();
            if(!isNextStandFreeToWorkOn) return false;
        }
        return true;
    }

    /// <summary>
    /// Checks the stands strictly after the current one up to 5, so a jump from 2 checks stands 3,
    /// 4 and 5.
    /// </summary>
    private bool thereIsAnUpgradingOrBrokenStandOnTheWay(int currentStandNumber, int accuracyStandNumber) {
        if(accuracyStandNumber == 6) accuracyStandNumber = 5; // final State Nie blokuje ruchu produktu

        for(int i = currentStandNumber + 1; i <= accuracyStandNumber; i++) { // na tyle ile nie moze poprawic stanowisk, to nie moze sie poruszyc
            Stand stand = GetStandByNumber(i);
            if(stand.state == StandState.Broken || stand.state == StandState.Upgrading) return true;
        }
        return false;
    }


    public Stand GetStandByNumber(int number) {
        return stands.Find(x => x.standNumber == number);
    }

    /// <summary>
    /// The next stand to build is the built count plus one; with 3 of 5 built, stand 4 becomes
    /// Available unless it is already Building.
    /// </summary>
    private void findStandAvailableForBuilding() {
        int standsQuantity = GetStandsQuantity();
        if(standsQuantity >= stands.Count) return;
        Stand standAvailableToBuild = GetStandByNumber(standsQuantity + 1);
        if(standAvailableToBuild.state != StandState.Building) standAvailableToBuild.SetState(StandState.Available, true);
    }


    /// <summary>
    /// Nothing is charged or started when coins fall short of the price or every stand is already
    /// built.
    /// </summary>
    public void BuildNextStand() {
        Samouczek.instancja.WylaczSamouczek(1, true);
        int standnumberBeingBuilt = GetStandsQuantity() + 1;
        if(standnumberBeingBuilt > stands.Count) return;

        Stand standBeingBuilt = GetStandByNumber(standnumberBeingBuilt);
        if(standBeingBuilt.price > Gra.instancja.Monety) return; // payment failed
        Gra.instancja.Zaplac(standBeingBuilt.price, true);
        standBeingBuilt.StartBuilding();
        BuildStandPanel.instance.Close();
        AnimacjaOkien.instancja.UruchomKlikalnoscSzejka();
    }

    public void NewStandHasBeenBuilt() {
        // Takes the cached count plus one, capped at the number of stands, and stores it as the
        // new cache, so the fresh stand is counted without a recount.
        int playerMaxOpenedStandNumber = Mathf.Min(GetStandsQuantity() + 1, stands.Count);
        builtStandsCache = playerMaxOpenedStandNumber;
        findStandAvailableForBuilding();
        Storehouse.Instance.UnblockRawMaterials(playerMaxOpenedStandNumber);
        if(playerMaxOpenedStandNumber == stands.Count) FinalStand.Instance.Build();

        // The cascade starts at the new stand so that parts waiting below it can move up.
        updateStand(playerMaxOpenedStandNumber);
        Osiagniecia.instancja.DodajIlosc("Wybuduj całą linie produkcyjną", 1);
        EventManager.TriggerEvent("Stand:built");
    }

    /// <summary>
    /// Material is prepared only when a move from stand 0 into stand 1 is allowed.
    /// </summary>
    private void prepareRawMaterial() {
        if(canMoveFromStandToStand(0, 1)) {
            Storehouse.Instance.PrepareRawMaterial();
        }
    }

    public void SubassemblyMovedAway(Subassembly subassembly) {
        Parking.Instance.CreateCarFromSubassembly(subassembly);
    }


    private void finalStandCompletedProduction() {
        Subassembly spInFinalStand = Subassemblies.Instance.GetByStandNumber(6);
        if(spInFinalStand == null) return;
        // A finished car leaves only when parking has a free spot and is not upgrading. An
        // unfinished part leaves at once.
        if(spInFinalStand.IsCarFinished()) {
            if(Parking.Instance.HasFreeParkingSpots() && !Parking.Instance.upgradeInProgress) {
                spInFinalStand.MoveAway();
                updateStand(5);
            }
        }
        else {
            spInFinalStand.MoveAway();
            updateStand(5);
        }

        // The quality text is refreshed even when the car stays; 3 ideal points show "3/5 +60%".
        FinalStand.Instance.jakosc.text = spInFinalStand.idealPoints + "/5 +" + (spInFinalStand.idealPoints * 20).ToString() + "%";
    }


    public int GetStandsQuantity() {
        if(builtStandsCache == -1) {
            builtStandsCache = countBuiltStands();
        }
        return builtStandsCache;
    }

    private int countBuiltStands() {
        // Depends on enum order: every state declared after Available counts as built.
        return stands.FindAll(x => x.state > StandState.Available).Count;
    }


    public void TestInstantBuildingsUpgrade() {
        foreach(Stand s in stands) s.TestInstantUpgrade();
        Parking.Instance.TESTLevelUp();
        Storehouse.Instance.TestLevelUp();
    }
}
