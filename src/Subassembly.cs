/*
 * Moves one production-line item along a list of waypoint transforms, stopping at work stands
 * where it is upgraded, and either sells it or sends it to the parking lot when it leaves. While
 * state is Moving, Update steps it toward targetPosition each frame. On arrival, arrivedToWaypoint
 * advances currentWaypoint and may rotate the sprite. It then either starts work at the reached
 * stand, setting state to Upgrading, or continues to the next point. Callers choose a destination
 * with MoveToStand, MoveToWaypoint or MoveToFinalStand. Upgrade later raises upgradeLevel and sets
 * Ready, and MoveAway from waypoint 8 sends it to the last waypoint, where it is destroyed.
 */
using System.Collections.Generic;
using UnityEngine;
using States;
using System;

public class Subassembly : MonoBehaviour
{

    public List<Transform> waypoints;
    public List<Sprite> frontSprites;
    public List<Sprite> sideSprites;
    public List<Sprite> backSprites;

    /// <summary>
    /// Base speed in units per second; Update multiplies it by speedMultiplier and the frame time.
    /// </summary>
    float speed = 1.55555555555f;
    public int speedMultiplier = 1;

    public int id;

    public SubassemblyState state;

    public int targetStandNumber;

    /// <summary>
    /// Index of the last waypoint reached; movement always advances it by exactly one per arrival.
    /// </summary>
    public int currentWaypoint;
    /// <summary>
    /// Waypoint index where movement stops; the item is moving only while this is greater than
    /// currentWaypoint.
    /// </summary>
    public int targetWaypoint;

    Vector3 targetPosition;

    public int upgradeLevel;

    /// <summary>
    /// Selects the sprite list in UpdateAppearance: 0 front, 1 side, any other value back.
    /// </summary>
    public int visibleSide;

    public int idealPoints;

    public string typ;

    /// <summary>
    /// Maps a raw material number to its quantity; created lazily by the methods that read or add
    /// to it.
    /// </summary>
    public Dictionary<int, int> usedMaterials;

    public float timeSpentForProduction;

    public ParkingCar parkingCar;

    /*
     * funkcja Start()
     * Data: 3.06.20
     * Opis: ustawia typ wyprodukowanej podzespolowy
     */
    void Start()
    {
        typ = PlayerPrefs.GetString("Produkowany", "Compact");
    }


    /*
     * funkcja Update()
     * Data: 3.06.20
     * Opis: sprawdza czy car jest poruszany, a nastepnie przemieszcza go
     *       okresla wspolrzedne docelowe pozycji
     *       sprawdza czy auto doszlo do celu
     */
    void Update()
    {
		// Sorting order is recomputed every frame from x alone, before the state check, so it
		// applies even when standing still.
		if (transform.position.x > 2.5f ){
		GetComponent<SpriteRenderer>().sortingOrder = 3;}
			else{
			GetComponent<SpriteRenderer>().sortingOrder = 106;}

        if (state != SubassemblyState.Moving)
            return;

        transform.position = Vector3.MoveTowards(transform.position, targetPosition, speed * speedMultiplier * Time.deltaTime);
        // Exact equality is reached because MoveTowards returns the target itself once it is
        // within one step.
        if (transform.position == targetPosition)
        {
            arrivedToWaypoint();
        }
    }
	
	public bool IsAtFinalStand()
    {
        // Waypoint 8 is where stand 6 sits in getStandByWaypoint.
        return state == SubassemblyState.Ready && currentWaypoint == 8;
    }
    
    /*
     * funkcja SetTargetPosition()
     * Data: 3.06.20
     * Opis: ustawia wspolrzedne celu ruchu na "waypoint"
     */
    public void SetTargetPosition(int waypoint)
    {
        this.targetPosition = waypoints[waypoint].position;
    }

    /*
     * funkcja GetAllUsedMaterialsPrice()
     * Data: 3.06.20
     * Opis: sumuje cene wszystkich uzytych surowcow
     */
    public int GetAllUsedMaterialsPrice()
    {
        int price = 0;
        if (usedMaterials == null)
        {
            usedMaterials = new Dictionary<int, int>();
        }
        foreach (KeyValuePair<int, int> entry in usedMaterials)
        {
            int type = entry.Key;
            int number = entry.Value;
            // Adds unit price times quantity, e.g. a material priced 4 used 3 times adds 12.
            int basePrice = Storehouse.Instance.GetRawMaterialByNumber(type).GetPrice();
            price += basePrice * number;
        }
        return price;
    }

    /*
     * funkcja AddUsedRawMaterial()
     * Data: 3.06.20
     * Opis: Dodaje uzywany surowiec [materialType] w ilosci [number]
     */
    public void AddUsedRawMaterial(int materialType, int number = 1)
    {
        if (usedMaterials == null)
        {
            usedMaterials = new Dictionary<int, int>();
        }
        // Dictionary.Add throws if materialType is already a key, so each material type can be
        // recorded only once.
        usedMaterials.Add(materialType, number);
    }




    /*
     * funkcja arrivedToWaypoint()
     * Data: 3.06.20
     * Opis: jezeli dotarla to ustawia nowy waypoint, sprawdza czy car dotarl do celu i zmienia jego status,
     *       dodaje czas czy pojawia ostanienie elementy
     *       jezeli nie to rusz dalej
     */
    void arrivedToWaypoint()
    {
        currentWaypoint++;
        // With 10 waypoints the final index is 9, and reaching it removes the item.
        int finalWaypoint = waypoints.Count - 1;

        if (currentWaypoint >= finalWaypoint)
        {
            // Car reached the end.
            Subassemblies.Instance.DestroySubassembly(this);
        }
        else
        {
            rotateSubassembly();

            if (arrivedToStand())
            {
                // The level is read per car type, defaulting to 1 when never stored.
                int productionSpeed = PlayerPrefs.GetInt(typ + "-Czas budowy samochodu poziom", 1);
                int ktory = -1;
                Samochod spr = null;
                // The last car in the list with a matching typ is kept; spr stays null when none
                // matches.
                foreach (var obj in Samochody.instancja.wszystkieSamochody)
                {
                    if (obj.typ == typ)
                        spr = obj;
                }
                // ktory counts the work stations, so only the station at index upgradeLevel is
                // configured and animated.
                foreach (var obj in DzialPersonalny.instancja.stanowiskaPracy)
                {
                    ktory++;
                    if (ktory == upgradeLevel)
                    {
                        obj.wymaganaIloscMaterialow = spr.iloscSurowcowStart[ktory];
                        // Taps shrink by 5% per level, e.g. 20 taps at level 3 give 20 × 0.90 = 18
                        // after rounding.
                        obj.SetProductionTapsNeeded(Convert.ToInt32((spr.tapniecia * (1.05f - (0.05f * productionSpeed)))));
                        obj.RozpocznijAnimacje();
                    }
                }

                // Upgrading halts movement in Update until Upgrade switches the state to Ready.
                SetState(SubassemblyState.Upgrading);
                save();
                EventManager.TriggerEvent("Subassembly:arrivedToStand", id);

            }
            else
            {
                MoveToNextWaypoint();
            }
        }
    }

    /*
     * funkcja rotateSubassembly()
     * Data: 3.06.20
     * Opis: zmienia strone obrotu auta
     */
    void rotateSubassembly()
    {
        // Passing waypoints 2 and 6 turns the view from front to side, then to back.
        if (currentWaypoint == 2 || currentWaypoint == 6)
        {
            visibleSide += 1;
            UpdateAppearance();
        }
    }
    
    /*
     * funkcja SetState()
     * Data: 3.06.20
     * Opis: ustawia [state]
     */
    public void SetState(SubassemblyState state)
    {
        this.state = state;
    }

    /* 
     * functiona UpdateAppearance()
     * Data: 3.06.20
     * Opis: zmienia wyglad mpodelu w zaleznosci od kierunku, level budowy
     */
    public void UpdateAppearance()
    {
        List<Sprite> tmp;
        if (visibleSide == 0)
        {
            tmp = new List<Sprite>(frontSprites);
        }
        else if (visibleSide == 1)
        {
            tmp = new List<Sprite>(sideSprites);
        }
        else
        {
            tmp = new List<Sprite>(backSprites);
        }

        // Level 5 shows sprite 2 of the matching parking car; lower levels index the direction
        // list, so each list needs entries for levels 0–4.
        if(upgradeLevel == 5) {
					GetComponent<SpriteRenderer>().sprite = parkingCar.sprites[parkingCar.TypSamochodu(typ)].tablica[2];        
				} else {
        	GetComponent<SpriteRenderer>().sprite = tmp[upgradeLevel];
				}
    }

    /* 
     * functiona Upgrade()
     * Data: 3.06.20
     * Opis: dodaje poziom modernizacji, modernizauje podzopsolowa
     */
    public void Upgrade(bool ideal, Stand stand)
    {
        upgradeLevel += 1;
        if (ideal)
        {
            idealPoints++;
            stand.appearance.WyswietlNapisIdealnie();
        }
        UpdateAppearance();
        // Ready keeps the item parked at the stand until a caller moves it on.
        SetState(SubassemblyState.Ready);
        save();
    }

    public void MoveAway()
    {
        // Leaving is allowed only from waypoint 8.
        if (currentWaypoint != 8)
            return;

        int finalWaypoint = waypoints.Count - 1;
				// -1 marks that no stand is targeted any more.
				targetStandNumber = -1;
        MoveToWaypoint(finalWaypoint);

				// Finished cars are not sold here; only unfinished ones earn coins.
				if(upgradeLevel == 5) {
	
					Samouczek.instancja.WlaczSamouczek("Wyprodukowane auta będą trafiać na parking. Modernizuj go, aby zwiększać jego pojemność.", 13);
				} else { 
        	int coins = Subassemblies.Instance.CalculateSubassemblyPrice(this);
            
            System.DateTime zegarek = System.DateTime.UtcNow;
            
            // Coins are doubled while the stored bonus time is still later than the current UTC
            // time.
            if(Bonusy.instancja.sumaProfitow >= zegarek)
            {
                coins *= 2;
            }
            
        	Gra.instancja.DodajMonety(coins, false, true);
        
					StartCoroutine(GetComponent<AnimacjaSprzedazy>().RozpocznijAnimacje(Gra.instancja.FormatujKwote(coins)));
				}
    }

    public bool IsCarFinished()
    {
        return upgradeLevel == 5;
    }

    public void MoveToWaypoint(int waypoint)
    {
        // Movement is forward only; earlier or equal waypoints are ignored.
        if (waypoint <= currentWaypoint)
            return;

        targetWaypoint = waypoint;
        MoveToNextWaypoint();
    }

    public void MoveToStand(int standNumber)
    {
        // Stands 1–6 map to waypoints 1, 3, 4, 5, 7 and 8; e.g. stand 3 gives waypoint 4. Any
        // other number maps to 0, which leaves the item where it is.
        targetStandNumber = Mathf.Min(ProductionController.Instance.stands.Count + 1, standNumber);
        targetWaypoint = getStandByWaypoint(targetStandNumber);
        MoveToNextWaypoint();
    }

    private int getStandByWaypoint(int standNumber)
    {
        switch (standNumber)
        {
            case 1: return 1;
            case 2: return 3;
            case 3: return 4;
            case 4: return 5;
            case 5: return 7;
            case 6: return 8;
        }
        return 0;
    }

    public void MoveToFinalStand()
    {
        MoveToStand(6);
    }

    private bool arrivedToStand()
    {
        return currentWaypoint == targetWaypoint;
    }

    public void MoveToNextWaypoint()
    {
        // Nothing happens once the target has been reached.
        if (targetWaypoint <= currentWaypoint)
            return;

        int nextWaypoint = currentWaypoint + 1;
        int finalWaypoint = waypoints.Count - 1;
        // Never schedules a point past the final waypoint.
        if (nextWaypoint > finalWaypoint)
            return;

        targetPosition = waypoints[nextWaypoint].position;

        SubassemblyState prevState = state;
        SetState(SubassemblyState.Moving);

        // Saving only when movement starts avoids a save at every intermediate waypoint.
        if (prevState != SubassemblyState.Moving)
            save();
    }

    private void save()
    {
        Subassemblies.Instance.Save();
    }
			public bool ArrivedToStand()
						{
										// Unlike arrivedToStand, this also requires the stand's
										// work to be finished, i.e. state Ready.
										return state == SubassemblyState.Ready && arrivedToStand();
						}
}
