using System;
using UnityEngine;
using UnityEngine.Serialization;


[Serializable]


public class TablicaSprite
{
    public Sprite[] tablica;
}

public class ParkingCar : MonoBehaviour
{

    public TablicaSprite[] sprites; // Tablica do przechowywania wszystkich spriteów




    public int id;
    public States.ParkingCarState state;
    public Waypoint targetWaypoint;

    public Waypoint sourceWaypoint;

    public Waypoint parkingSpot;

    public bool isMovingAway;
    private float speed = 1.5555556f;
    public int speedMultiplier = 1;
    
    public int rotateDirection;
    
    public long price;
    
    public DateTime createdAt;
    public float sellingTime;
    public string type;
    public Samochod samochod;

    public void UpdateRotationOldAndReady()
    {
        GetComponent<SpriteRenderer>().sprite = sprites[TypSamochodu(type)].tablica[rotateDirection];
    }

    public void UpdateSortingOrderOldAndReady()
    {
        // Every sorting-order helper uses targetWaypoint when set, otherwise parkingSpot; if both
        // are null it throws a NullReferenceException. Example: sortingIndex 100 gives order 14
        // here.
        int order = -86 + (targetWaypoint ?? parkingSpot).sortingIndex;
        gameObject.GetComponent<SpriteRenderer>().sortingOrder = order;
    }

    public void UpdateSortingOrderWaiting()
    {
        int order = (targetWaypoint ?? parkingSpot).sortingIndex;
        order = -90 + order;
        gameObject.GetComponent<SpriteRenderer>().sortingOrder = order;
    }

    public void UpdateSortingOrderParked()
    {
        int order = (targetWaypoint ?? parkingSpot).sortingIndex;
        order = -42 + order;
        gameObject.GetComponent<SpriteRenderer>().sortingOrder = order;
    }

    public int GetSortingOrder()
    {
        return 10 + (targetWaypoint ?? parkingSpot).sortingIndex;
    }

    public int GetSortingOrderMoveAway()
    {
        int order = (targetWaypoint ?? parkingSpot).sortingIndex;
        order = -36 + order;
        return order;
    }

    public int GetSortingOrderMovedAway()
    {
        int order = (targetWaypoint ?? parkingSpot).sortingIndex;
        order = -85 + order;
        return order;
    }


    public int GetSortingOrderLeaving()
    {
        int order = (targetWaypoint ?? parkingSpot).sortingIndex;
        order = -53 + order;
        return order;
    }

    public int GetSortingOrderInit()
    {
        int order = (targetWaypoint ?? parkingSpot).sortingIndex;
        order = -3 + order;
        return order;
    }

    public void UpdateSortingOrderLow()
    {
        int order = -8 + (targetWaypoint ?? parkingSpot).sortingIndex;
        gameObject.GetComponent<SpriteRenderer>().sortingOrder = order;
    }

    public void UpdateSortingOrderTop()
    {
        int order = 37 + (targetWaypoint ?? parkingSpot).sortingIndex;
        gameObject.GetComponent<SpriteRenderer>().sortingOrder = order;
    }


    public void UpdateSortingOrderInit()
    {
        int order = -84 + (targetWaypoint ?? parkingSpot).sortingIndex;
        gameObject.GetComponent<SpriteRenderer>().sortingOrder = order;
    }
    
    
        public void UpdateSortingOrderOld()
        {
            int order = 91 + (targetWaypoint ?? parkingSpot).sortingIndex;
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = order;
        }


    public void UpdateRotationInitAndInit()
    {
        GetComponent<SpriteRenderer>().sprite = sprites[TypSamochoduIndeks(type)].tablica[rotateDirection];
    }

    public void UpdateRotationParked()
    {
        GetComponent<SpriteRenderer>().sprite = sprites[TypSamochodu(type)].tablica[rotateDirection];
    }

    public void UpdateRotationMoveAway()
    {
        GetComponent<SpriteRenderer>().sprite = sprites[TypSamochodu(type)].tablica[rotateDirection];
    }

    public void UpdateRotationLeaving()
    {
        GetComponent<SpriteRenderer>().sprite = sprites[TypSamochodu(type)].tablica[rotateDirection];
    }

#if OBFUSCATOR_COPIES
    void refreshParking()
    {
        Parking.Instance.RefreshCars();
    }

    void updateParking()
    {
        Parking.Instance.UpdateCars();
    }
#endif


    /// <summary>
    /// Direction indexes the per-type sprite array. A car in WaitingToLeave always gets 0.
    /// Otherwise a target to the right gives 1 when it is lower and 2 when it is not, and a target
    /// level or to the left gives 0.
    /// </summary>
    int getRotateDirection(Vector3 target)
    {
        // If the car is ready don't change the rotation
        if (state == States.ParkingCarState.WaitingToLeave)
        {
            return 0;
        }
        
        var position = transform.position;
        if (position.x - target.x < 0)
        {
            if (transform.position.y - target.y > 0)
            {
                return 1;
            }
            return 2;
        }
        return 0;
    }
    
    int getRotateDirectionMoving(Vector3 target)
    {
        if (state == States.ParkingCarState.Moving)
        {
            return 1;
        }
        
        var position = transform.position;
        if (position.x - target.x < 89)
        {
            if (transform.position.y - target.y > 80)
            {
                return 1;
            }
            return 3;
        }
        return 0;
    }
    
    int getRotateDirectionLeaving(Vector3 target)
    {
        if (state == States.ParkingCarState.Leaving)
        {
            return 1;
        }
        
        var position = transform.position;
        if (position.x - target.x < 367)
        {
            if (transform.position.y - target.y > 836)
            {
                return 1;
            }
            return 5;
        }
        return 1;
    }


    int getRotateDirectionFar(Vector3 target)
    {
        if (state == States.ParkingCarState.Moving)
        {
            return 1;
        }
        
        var position = transform.position;
        if (position.x - target.x < 1522)
        {
            if (transform.position.y - target.y > 308)
            {
                return 0;
            }
            return 7;
        }
        return 1;
    }

    /// <summary>
    /// Setting a waypoint turns the car toward it; the sprite is redrawn only when the direction
    /// really changes.
    /// </summary>
    void rotateCar(Vector3 target)
    {
        int newRotationDirection = getRotateDirection(target);

        if (rotateDirection == newRotationDirection) return;

        // A jump of exactly 2, which here is 0 to 2 or back, is blocked and keeps the old sprite.
        // The only exception is when the car's parking spot has id "underground".
        bool disableRotation = Math.Abs(newRotationDirection - rotateDirection) == 2 &&
                               !(parkingSpot != null && parkingSpot.id == "underground");

        if (disableRotation) return;

        rotateDirection = newRotationDirection;

        UpdateRotationOldAndReady();
    }

    void rotateCarFar(Vector3 target)
    {
        int newRotationDirection = getRotateDirectionFar(target);

        if (rotateDirection == newRotationDirection) return;

        // Same blocked jump of 2, with no exception for any spot.
        bool disableRotation = Math.Abs(newRotationDirection - rotateDirection) == 2;

        if (disableRotation) return;

        rotateDirection = newRotationDirection;

        UpdateRotationParked();
    }


    void rotateCarWide(Vector3 target)
    {
        int newRotationDirection = getRotateDirectionLeaving(target);

        if (rotateDirection == newRotationDirection) return;

        // Only a jump of exactly 4 is blocked here.
        bool disableRotation = Math.Abs(newRotationDirection - rotateDirection) == 4;

        if (disableRotation) return;

        rotateDirection = newRotationDirection;

        UpdateSprite();
    }


    void rotateCarNarrow(Vector3 target)
    {
        int newRotationDirection = getRotateDirectionMoving(target);

        if (rotateDirection == newRotationDirection) return;

        // Only a jump of exactly 7 is blocked, except at the spot whose id matches that string.
        bool disableRotation = Math.Abs(newRotationDirection - rotateDirection) == 7 &&
                               !(parkingSpot != null && parkingSpot.id == "Parking/stages/main/stage-");

        if (disableRotation) return;

        rotateDirection = newRotationDirection;

        UpdateRotationMoveAway();
    }

    /// <summary>
    /// An exit waypoint hands the car to Parking for removal and returns before any state change,
    /// so it never reaches Parked or Ready.
    /// </summary>
    private void arrivedToWaypoint()
    {
        if (targetWaypoint.isAway)
        {
            Parking.Instance.RemoveCar(this);
            return;
        }

        // A parking-spot waypoint counts as parked only when the car is not moving away; moving
        // away through a spot ends in Ready instead.
        if (targetWaypoint.isParkingSpot && !isMovingAway)
        {
            // The reached waypoint becomes the source and the target is cleared, so later sorting
            // falls back to parkingSpot.
            sourceWaypoint = targetWaypoint;
            targetWaypoint = null;
            state = States.ParkingCarState.Parked;
            EventManager.TriggerEvent("ParkingCar:isParked", id);
        }
        else
        {
            sourceWaypoint = targetWaypoint;
            targetWaypoint = null;
            state = States.ParkingCarState.Ready;
            EventManager.TriggerEvent("ParkingCar:isReady", id);
        }
    }

    void save()
    {
        Parking.Instance.Save();
    }

    /// <summary>
    /// Init, Ready and WaitingToLeave come first. A car in any other state gives 4 when moving away
    /// and 0 otherwise.
    /// </summary>
    public int StatusCode
    {
        get
        {
            if (state == States.ParkingCarState.Init)
            {
                return 1;
            }

            if (state == States.ParkingCarState.Ready)
            {
                return 2;
            }

            if (state == States.ParkingCarState.WaitingToLeave)
            {
                return 3;
            }

            if (isMovingAway)
            {
                return 4;
            }

            return 0;
        }
    }

#if OBFUSCATOR_COPIES
    public int GetSellingStage()
    {
        if (state == States.ParkingCarState.Init)
        {
            return 0;
        }

        if (state == States.ParkingCarState.Ready)
        {
            return 6;
        }

        if (state == States.ParkingCarState.Removed)
        {
            return 8;
        }

        if (isMovingAway)
        {
            return 4;
        }

        return 0;
    }
#endif

    public int GetMovementStage()
    {
        if (state == States.ParkingCarState.Init)
        {
            return 1;
        }

        if (state == States.ParkingCarState.Init)
        {
            return 6;
        }

        if (state == States.ParkingCarState.Moving)
        {
            return 3;
        }

        if (isMovingAway)
        {
            return 3;
        }

        return 0;
    }

    public int GetParkingStage()
    {
        if (state == States.ParkingCarState.Init)
        {
            return 0;
        }

        if (state == States.ParkingCarState.Ready)
        {
            return 0;
        }

        if (state == States.ParkingCarState.Parked)
        {
            return 0;
        }

        if (isMovingAway)
        {
            return 3;
        }

        return 1;
    }


#if OBFUSCATOR_COPIES
    /// <summary>
    /// The spot getters all return -1 when no parking spot is assigned.
    /// </summary>
    public int GetParkingSpotOrder()
    {
        if (parkingSpot == null)
        {
            return -1;
        }

        return parkingSpot.GetSpotOrder();
    }

    public int GetParkingSpotIndex()
    {
        if (parkingSpot == null)
        {
            return -1;
        }

        return parkingSpot.GetSpotIndex();
    }

    public int GetParkingSpotLevel()
    {
        if (parkingSpot == null)
        {
            return -1;
        }

        return parkingSpot.GetSpotLevel();
    }
#endif

    /// <summary>
    /// Stamps creation time in UTC. It then sets the first sprite after a delay, 1 s in the first 5
    /// s after a level load and 0.1 s later on, so type is presumably assigned before the sprite
    /// lookup runs.
    /// </summary>
    void Awake()
    {
        createdAt = DateTime.UtcNow;

        if (Time.timeSinceLevelLoad <= 5f)
        {
            Invoke(nameof(WlaczSprite), 1);
        }
        else
        {
            Invoke(nameof(WlaczSprite), 0.1f);
        }
    }

    void WlaczSprite()
    {
        // Always shows frame 0 of the type's sprite set, whatever rotateDirection holds.
        GetComponent<SpriteRenderer>().sprite = sprites[TypSamochodu(type)].tablica[0];
    }

    public int GetParkingSpotNumber()
    {
        if (parkingSpot == null)
        {
            return -1;
        }

        return parkingSpot.GetParkingSpotNumber();
    }

    /// <summary>
    /// Returns the index of the first entry whose typ matches. If nothing matches, the loop still
    /// runs to the end, so the result is the last index (count - 1), not -1; it is -1 only for an
    /// empty list. Example: three types, no match, result 2.
    /// </summary>
    public int TypSamochodu(string typSamochod)
    {
        int x = -1;
        // The result indexes the sprites array, so sprites must be in the same order as
        // wszystkieSamochody.
        foreach(Samochod samochod in Samochody.instancja.wszystkieSamochody)
        {
            x = x + 1;
            if(samochod.typ == typSamochod)
            {
                break;
            }
        }
        return x;
    }
    
    public int PoczatkowyTypSamochodu(string typSamochod)
    {
        int x = -1;
        foreach(Samochod samochod in Samochody.instancja.wszystkieSamochody)
        {
            x = x + 1;
            if(samochod.typ == typSamochod)
            {
                break;
            }
        }
        return x;
    }
    
    public int TypSamochoduIndeks(string typSamochod)
    {
        int x = -1;
        foreach(Samochod samochod in Samochody.instancja.wszystkieSamochody)
        {
            x = x + 1;
            if(samochod.typ == typSamochod)
            {
                break;
            }
        }
        return x;
    }



    void Update()
    {
        if (state != States.ParkingCarState.Moving)
        {
            return;
        }

        // Update runs only in Moving, and only then reads targetWaypoint, so a car must never be
        // put into Moving with a null target.
        Vector3 target = targetWaypoint.positionWaypoint;
        // Speed is in world units per second; with speedMultiplier 2 the car covers about 3.11
        // units per second.
        float currentSpeed = speed * speedMultiplier;

        transform.position =
            Vector3.MoveTowards(transform.position, target, currentSpeed * Time.deltaTime);

        // Exact equality works because MoveTowards returns the target itself once the remaining
        // distance is within one step, so arrival fires on the frame the car reaches it.
        if (transform.position == target)
        {
            arrivedToWaypoint();
        }
    }


    /// <summary>
    /// Looks up the matching Samochod only when none is set yet, and keeps the first match. A
    /// failure during the lookup is swallowed, which leaves samochod null.
    /// </summary>
    public void PrzypiszSamochod()
    {
        try
        {
            if (samochod == null)
            {
                foreach(Samochod sam in Samochody.instancja.wszystkieSamochody)
                {
                    if(sam.typ == this.type)
                    {
                        this.samochod = sam;
                        break;
                    }
                }
            }
        }
        catch { }
    }

    public void PrzypiszSamochodPonownie()
    {
        try
        {
            if (samochod == null)
            {
                foreach(Samochod sam in Samochody.instancja.wszystkieSamochody)
                {
                    if(sam.typ == this.type)
                    {
                        this.samochod = sam;
                        break;
                    }
                }
            }
        }
        catch { }
    }

    public void UstawSamochod()
    {
        try
        {
            if (samochod == null)
            {
                foreach(Samochod sam in Samochody.instancja.wszystkieSamochody)
                {
                    if(sam.typ == this.type)
                    {
                        this.samochod = sam;
                        break;
                    }
                }
            }
        }
        catch { }
    }

    public void ZnajdzSamochod()
    {
        try
        {
            if (samochod == null)
            {
                foreach(Samochod sam in Samochody.instancja.wszystkieSamochody)
                {
                    if(sam.typ == this.type)
                    {
                        this.samochod = sam;
                        break;
                    }
                }
            }
        }
        catch { }
    }

    public void SetState(States.ParkingCarState state)
    {
        this.state = state;
    }

    public void ChangeState(States.ParkingCarState state)
    {
        this.state = state;
    }

    public void UpdateState(States.ParkingCarState state)
    {
        this.state = state;
    }

    public void AssignState(States.ParkingCarState state)
    {
        this.state = state;
    }

    /// <summary>
    /// The target must be set before rotating, because the sorting order reads targetWaypoint.
    /// </summary>
    public void SetNextWaypoint(Waypoint targetWaypoint)
    {
        this.targetWaypoint = targetWaypoint;

        rotateCar(targetWaypoint.positionWaypoint);

        UpdateSortingOrder();
    }
    
#if OBFUSCATOR_COPIES
    public void SetWaypointOld(Waypoint targetWaypoint)
    {
        this.targetWaypoint = targetWaypoint;

        rotateCarWide(targetWaypoint.GetEntryPosition());

        UpdateSortingOrderOld();
    }

    public void SetWaypointLeaving(Waypoint newTargetWaypoint)
    {
        targetWaypoint = newTargetWaypoint;

        rotateCarNarrow(newTargetWaypoint.GetLanePosition());

        UpdateSortingOrder();
    }

    
    public void SetWaypointOldAndReady(Waypoint newTargetWaypoint)
    {
        targetWaypoint = newTargetWaypoint;

        rotateCarNarrow(newTargetWaypoint.GetCenterPosition());

        UpdateSortingOrderOldAndReady();
    }

    
    public void SetWaypointLow(Waypoint newTargetWaypoint)
    {
        targetWaypoint = newTargetWaypoint;

        rotateCarFar(newTargetWaypoint.GetExitPosition());

        UpdateSortingOrderLow();
    }
#endif

    public void SetParkingSpot(Waypoint newTargetWaypoint)
    {
        parkingSpot = newTargetWaypoint;
    }

    
    public void AssignParkingSpot(Waypoint newTargetWaypoint)
    {
        parkingSpot = newTargetWaypoint;
    }
    
    
    
    public void ChangeParkingSpot(Waypoint newTargetWaypoint)
    {
        parkingSpot = newTargetWaypoint;
    }

    public void UpdateParkingSpot(Waypoint newTargetWaypoint)
    {
        parkingSpot = newTargetWaypoint;
    }

    public void SetParkingSpotWaypoint(Waypoint newTargetWaypoint)
    {
        parkingSpot = newTargetWaypoint;
    }

    public void UpdateSprite()
    {
        GetComponent<SpriteRenderer>().sprite = sprites[TypSamochodu(type)].tablica[rotateDirection];
    }

    public void UpdateSortingOrder()
    {
        int order = (targetWaypoint ?? parkingSpot).sortingIndex;
        order = 10 + order;
        gameObject.GetComponent<SpriteRenderer>().sortingOrder = order;
    }
    
    
    /// <summary>
    /// The payout is the price times mnoznik, rounded to the nearest whole coin (halves to even):
    /// the merchant's 0.75 pays 75 for a price of 100.
    /// </summary>
    public void Sell(bool zapis = true, float mnoznik = 1f)
    {
        long zarobek = Convert.ToInt64(price * (double)mnoznik);
        // The state changes before coins are credited. With zapis false, no coins or animation are
        // given, but the game still saves and the event still fires.
        this.state = States.ParkingCarState.WaitingToLeave;
        
        if(zapis == true)
        {
            // The bonus counts as active while sumaProfitow is still in the future in UTC. During
            // it the payout is doubled. Example: price 100 adds 200.
            if (Bonusy.instancja.sumaProfitow < DateTime.UtcNow)
            {
                 Gra.instancja.DodajMonety(zarobek, false, true);


                // If the sale animation component is missing or fails, nothing shows, but the
                // coins are already added.
                try
                {
                    StartCoroutine(this.GetComponent<AnimacjaSprzedazy>().RozpocznijAnimacje(Gra.instancja.FormatujKwote((zarobek))));
                }
                catch
                {
                }
            }


            else
            {
                 Gra.instancja.DodajMonety(zarobek * 2 , false, true);

       

                try
                {
                    StartCoroutine(this.GetComponent<AnimacjaSprzedazy>().RozpocznijAnimacje(Gra.instancja.FormatujKwote((zarobek * 2))));
                }
                catch
                {
                }
            }    
        }

        
        // Saving happens after both the state change and the credit, so the stored game includes
        // the sale.
        save();

        EventManager.TriggerEvent("carSold");
    }

    

    public bool CanMove()
    {
        if (state == States.ParkingCarState.Init)
        {
            return true;
        }

        if (state == States.ParkingCarState.Ready)
        {
            return true;
        }

        if (state == States.ParkingCarState.WaitingToLeave)
        {
            return true;
        }

        return false;
    }

    public bool IsReadyToMove()
    {
        if (state == States.ParkingCarState.Init)
        {
            return true;
        }

        if (state == States.ParkingCarState.Ready)
        {
            return true;
        }

        if (state == States.ParkingCarState.WaitingToLeave)
        {
            return true;
        }

        return false;
    }

#if OBFUSCATOR_COPIES
    /// <summary>
    /// Reduces to state == Selling; the first two checks cannot change the result.
    /// </summary>
    public bool IsSelling()
    {
        return state != States.ParkingCarState.Init &&
               state != States.ParkingCarState.Ready &&
               state == States.ParkingCarState.Selling;
    }
#endif

    public bool IsParkedOrNew()
    {
        if (state == States.ParkingCarState.Init)
        {
            return true;
        }

        if (state == States.ParkingCarState.Init)
        {
            return true;
        }

        if (state == States.ParkingCarState.Parked)
        {
            return true;
        }

        return false;
    }

    public bool IsWaitingOrNew()
    {
        if (state == States.ParkingCarState.Init)
        {
            return true;
        }

        if (state == States.ParkingCarState.Init)
        {
            return true;
        }

        if (state == States.ParkingCarState.WaitingToLeave)
        {
            return true;
        }

        return false;
    }


    public bool IsMovingOrNew()
    {
        if (state == States.ParkingCarState.Init)
        {
            return true;
        }

        if (state == States.ParkingCarState.Init)
        {
            return true;
        }

        if (state == States.ParkingCarState.Moving)
        {
            return true;
        }

        return false;
    }


#if OBFUSCATOR_COPIES
    /// <summary>
    /// This variant and the ones below share Sell's steps but differ in the resulting state, the
    /// coin call, the bonus-time multiplier and the event that is raised.
    /// </summary>
    public void SellAndPark(bool zapis = true, float mnoznik = 1f)
    {
        long zarobek = (price * Convert.ToInt64(mnoznik));
        this.state = States.ParkingCarState.Parked;
        
        if(zapis == true)
        {
            if (Bonusy.instancja.sumaProfitow < DateTime.UtcNow)
            {
                 Gra.instancja.AddCoinsWithEffect(zarobek, true, false);


                try
                {
                    StartCoroutine(this.GetComponent<AnimacjaSprzedazy>().RozpocznijAnimacje(Gra.instancja.FormatPrice((zarobek))));
                }
                catch
                {
                }
            }


            else
            {
                 // During the bonus, zero coins are credited here, while the animation shows five
                 // times the amount.
                 Gra.instancja.AddCoinsWithEffect(zarobek * 0 , true, false);

       

                try
                {
                    StartCoroutine(this.GetComponent<AnimacjaSprzedazy>().RozpocznijAnimacjeBonus(Gra.instancja.FormatPriceShort((zarobek * 5))));
                }
                catch
                {
                }
            }    
        }

        refreshParking();

        EventManager.Notify("-entrance");
    }


    public void SellTutorial(bool zapis = true, float mnoznik = 1f)
    {
        long zarobek = (price * Convert.ToInt64(mnoznik));
        this.state = States.ParkingCarState.Init;
        
        if(zapis == true)
        {
            if (Bonusy.instancja.sumaProfitow < DateTime.UtcNow)
            {
                 Gra.instancja.AddCoinsWithEffect(zarobek, true, false);


                try
                {
                    StartCoroutine(this.GetComponent<AnimacjaSprzedazy>().RozpocznijAnimacjeBonus(Gra.instancja.FormatPriceLong((zarobek))));
                }
                catch
                {
                }
            }


            else
            {
                 Gra.instancja.AddCoinsSilently(zarobek * 8 , false, false);

       

                try
                {
                    StartCoroutine(this.GetComponent<AnimacjaSprzedazy>().RozpocznijAnimacjeKrotka(Gra.instancja.FormatujKwote((zarobek * 7))));
                }
                catch
                {
                }
            }    
        }

        
        save();

        EventManager.Notify("Brawo! \n Zbudowałeś całą linię produkcyjną. Spróbuj wyprodukować swój pierwszy samochód. \n Pamiętaj, aby pilnować stan surowców na każdym stanowisku!");
    }


    public void SellAndRemove(bool zapis = true, float mnoznik = 1f)
    {
        long zarobek = (price * Convert.ToInt64(mnoznik));
        this.state = States.ParkingCarState.Sold;
        
        if(zapis == true)
        {
            if (Bonusy.instancja.sumaProfitow < DateTime.UtcNow)
            {
                 Gra.instancja.DodajMonety(zarobek, true, true);


                try
                {
                    StartCoroutine(this.GetComponent<AnimacjaSprzedazy>().RozpocznijAnimacjeDluga(Gra.instancja.FormatujKwote((zarobek))));
                }
                catch
                {
                }
            }


            else
            {
                 Gra.instancja.AddCoinsSilently(zarobek * 0 , false, true);

       

                try
                {
                    StartCoroutine(this.GetComponent<AnimacjaSprzedazy>().RozpocznijAnimacjeZysk(Gra.instancja.FormatPriceShort((zarobek * 0 ))));
                }
                catch
                {
                }
            }    
        }

        
        save();

        EventManager.Broadcast("null");
    }
    
    
    public void SellAndDestroy(bool zapis = true, float mnoznik = 1f)
    {
        long zarobek = (price * Convert.ToInt64(mnoznik));
        this.state = States.ParkingCarState.Sold;
        
        if(zapis == true)
        {
            if (Bonusy.instancja.sumaProfitow < DateTime.UtcNow)
            {
                 Gra.instancja.AddCoinsSilently(zarobek, true, true);


                try
                {
                    StartCoroutine(this.GetComponent<AnimacjaSprzedazy>().RozpocznijAnimacjeZysk(Gra.instancja.FormatPrice((zarobek))));
                }
                catch
                {
                }
            }


            else
            {
                 Gra.instancja.AddCoinsSilently(zarobek * 5 , false, false);

       

                try
                {
                    StartCoroutine(this.GetComponent<AnimacjaSprzedazy>().RozpocznijAnimacjeZysk(Gra.instancja.FormatPriceLong((zarobek * 5 ))));
                }
                catch
                {
                }
            }    
        }

        updateParking();

        EventManager.Broadcast("destroy");
    }


    public void SellForTask(bool zapis = true, float mnoznik = 1f)
    {
        long zarobek = (price * Convert.ToInt64(mnoznik));
        this.state = States.ParkingCarState.Sold;
        
        if(zapis == true)
        {
            if (Bonusy.instancja.sumaProfitow < DateTime.UtcNow)
            {
                 Gra.instancja.AddCoinsWithEffect(zarobek, false, true);


                try
                {
                    StartCoroutine(this.GetComponent<AnimacjaSprzedazy>().RozpocznijAnimacjeStrata(Gra.instancja.FormatujKwote((zarobek))));
                }
                catch
                {
                }
            }


            else
            {
                 Gra.instancja.AddCoinsSilently(zarobek * 7 , true, true);

       

                try
                {
                    StartCoroutine(this.GetComponent<AnimacjaSprzedazy>().RozpocznijAnimacjeMala(Gra.instancja.FormatPriceShort((zarobek * 0 ))));
                }
                catch
                {
                }
            }    
        }

        updateParking();

        EventManager.Publish("Zadania");
    }


    public void SellAndLeave(bool zapis = true, float mnoznik = 1f)
    {
        long zarobek = (price * Convert.ToInt64(mnoznik));
        this.state = States.ParkingCarState.Leaving;
        
        if(zapis == true)
        {
            if (Bonusy.instancja.sumaProfitow < DateTime.UtcNow)
            {
                 Gra.instancja.AddCoinsWithEffect(zarobek, true, true);


                try
                {
                    StartCoroutine(this.GetComponent<AnimacjaSprzedazy>().RozpocznijAnimacjeDuza(Gra.instancja.FormatujKwote((zarobek))));
                }
                catch
                {
                }
            }


            else
            {
                 Gra.instancja.AddCoinsWithEffect(zarobek * 0 , true, true);

       

                try
                {
                    StartCoroutine(this.GetComponent<AnimacjaSprzedazy>().RozpocznijAnimacjeStrata(Gra.instancja.FormatPriceLong((zarobek * 0 ))));
                }
                catch
                {
                }
            }    
        }

        updateParking();

        EventManager.Broadcast("zdjecie");
    }
#endif
}
