/*
 * Schedules merchant visits on the in-game clock and shows a sliding offer button when one is due.
 * Initialize loads saved state, schedules a first visit if none was stored, then polls once per
 * second and calls Show when the clock has passed nextVisitTime and a car is parked. Show needs at
 * least five parked cars; otherwise it only reschedules. A shown button slides up in Update and
 * hides after six seconds or when the car count falls below five. Hide reschedules and saves.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

public class Merchant : MonoBehaviour {
    public static Merchant Instance;
    public GameObject button;
    public Transform buttonPosition;
    public Transform buttonInitPosition;
    /// <summary>
    /// Zero ticks means no visit has been scheduled yet; saved and loaded through GameDataStore.
    /// </summary>
    public DateTime nextVisitTime;
    IEnumerator update_coroutine;
    IEnumerator waitHide_coroutine;

    bool isShown;
    bool isMovingUp;

    void Awake() {
        Merchant.Instance = this;
    }

    void Start() {
        EventManager.AddListener("Parking:carsNumberChanged", onCarsNumberChanged);
    }

    /*==============================================*/
    /*  INIT 
    /*==============================================*/
    public void Initialize() {
        GameDataStore.Instance.Load(this);
        // Nothing was stored, so pick a time in what is left of the current in-game day.
        if (nextVisitTime.Ticks == 0) {
            setNextVisitTime();
        }
        update_coroutine = update();
        StartCoroutine(update_coroutine);
    }

    private IEnumerator update() {
        while(true) {
            // Compared against the in-game clock, not real time.
            bool followTime = PanelLiczniki.instancja.czasWGrze >= nextVisitTime;
            bool haveCars = Parking.Instance.GetParkingCarsNumber() >= 1;
            if ((!isShown) && followTime && haveCars) {
                Show();
            }
            yield return new WaitForSeconds(1);
        }
    }

    /*==============================================*/
    /*  AKCE 
    /*==============================================*/
    public void MoveButtonAside() {
        Vector3 tmp = button.transform.position;
        // ReturnButtonToInitPosition subtracts the same 180, so the two calls must be paired.
        tmp.x += 180;
        button.transform.position = tmp;
    }
    public void ReturnButtonToInitPosition() {
        Vector3 tmp = button.transform.position;
        tmp.x -= 180;
        button.transform.position = tmp;
    }
    public void DealAccepted(List<ParkingCar> selectedCars) {
        CarSeller.Instance.SellSeveralCarsToMerchant(selectedCars);
        SoundManager.Instance.PlayCarSold();
        if (FunkcjeUnityAnalytics.instancja.WybudowanoOstatnieStanowisko())
        {
            Analytics.CustomEvent("Handlowiec");
        }
    }
    
    void Update() {
        if (isMovingUp) {
            moveUp();
        }
    }

    /*==============================================*/
    /*  POKAZYWANIE 
    /*==============================================*/
    public void Show() {
        // Polling goes on: it shows the merchant again once the next visit time comes (isShown
        // keeps it from showing twice).
        // Fewer than five cars skips this visit and reschedules instead of showing the button.
        if (Parking.Instance.GetParkingCarsNumber() >= 5)
        {
            SoundManager.Instance.PlayMerchant();
            isShown = true;
            waitHide_coroutine = waitingToHide();
            button.SetActive(true);
            // Starts at buttonInitPosition so moveUp can slide it to buttonPosition.
            button.transform.position = buttonInitPosition.transform.position;
            isMovingUp = true;
            StartCoroutine(waitHide_coroutine);
        }
        else
        {
            setNextVisitTime();
        }
    }

    public void Hide() {
        // Null before the first Show, since onCarsNumberChanged can call Hide at any time.
        if (waitHide_coroutine != null) {
            StopCoroutine(waitHide_coroutine);
        }
        button.SetActive(false);
        button.transform.position = buttonPosition.transform.position;
        // If the visit time is still in the future, setNextVisitTime leaves it unchanged.
        setNextVisitTime();
        isShown = false;
    }
    private void onCarsNumberChanged(int carsNumber) {
        if (carsNumber < 5) {
            Hide();
        }
    }

    // keep the offer visible for a while, then hide it
    IEnumerator waitingToHide() {
        yield return new WaitForSeconds(6f);
        Hide();
    }

    /*==============================================*/
    /*  FUNKCJE POMOCNICZE 
    /*==============================================*/
    private void setNextVisitTime() {
        DateTime currTime = PanelLiczniki.instancja.czasWGrze;

        // A past visit time moves to the next day at a random offset.
        if ((nextVisitTime.Ticks != 0) && (nextVisitTime <= currTime)) {
           DateTime nextDay = currTime.Date;
           nextDay = nextDay.AddDays(1);

           // The integer overload excludes its maximum, so this gives 1 to 999, and randPerc is
           // 0.001 to 0.999.
           float randPerc = UnityEngine.Random.Range(1, 1000);
           randPerc /= 1000;

           // 864000000000 ticks is one day, so randPerc 0.5 gives noon of the next day.
           long ticks = (long)Math.Round(864000000000d * randPerc);

           nextVisitTime = nextDay.AddTicks(ticks);
        }
        else if (nextVisitTime.Ticks == 0) {
            DateTime endOfDay = currTime.Date.AddDays(1);
            long leftTicks = (endOfDay - currTime).Ticks;
            // Picks a random offset between now and midnight; converting to float makes the value
            // coarse.
            long ticks = (long)UnityEngine.Random.Range(0f, (float)leftTicks);

            nextVisitTime = currTime.AddTicks(ticks);
        }
        
        save();
    }
    private void save() {
        GameDataStore.Instance.Store(this);
    }
    
    void moveUp() {
        Vector3 pos = buttonPosition.position;
        // Moves 700 units per second toward buttonPosition; the equality check ends the slide once
        // it arrives.
        button.transform.position = Vector3.MoveTowards(button.transform.position, pos, 700*Time.deltaTime);
        if (button.transform.position == pos) {
            isMovingUp = false;
        }
    }
}
