using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using ScottGarland;

public class MerchantPanel : MonoBehaviour {

    public Parking parking;
    public Merchant merchant;
    public TextMeshProUGUI infoLabel;
    public GameObject infoLabelRU;
    public GameObject infoLabelTK;
    public bool isActive;

    List<ParkingCar> carsToSell;

    public void Hide(){
        merchant.Hide();
        ClosePanel();
        AnimacjaOkien.instancja.UruchomKlikalnoscSzejka();
    }

    private int getCarsToSellNumber(){

        //N.B number of cars to sell

        int N = Parking.Instance.GetParkingCarsNumber();
        int belowRage = 5;
        int upperRange = N / 2;

        // Range(1, 51) with int arguments excludes 51, so randValue runs from 0.01 to 0.50.
        float randValue = (float)UnityEngine.Random.Range(1, 51) / 100;             //we want to get 1% - 50% range
        int NBelow = Mathf.RoundToInt(N * randValue);

        // Clamp applies the upper bound last, so with fewer than ten cars N/2 wins over the lower
        // bound of 5; for example N = 6 gives at most 3.
        NBelow = Mathf.Clamp(NBelow, belowRage, upperRange);                        //maximum we can sell is N/2

        return NBelow;
    }

    private long calculateCarsPrice(){                                              //how much merchant wants to pay yor for the cars
        long carsPrice = 0;                                                         //value of the cars

        foreach (var car in carsToSell)                                             //sum of cars prices
        {
            carsPrice = carsPrice + car.price;
        }

        // Three quarters of the summed prices; for example cars worth 1000 and 3000 give 3000.
        // RoundToInt returns an int, so a large total loses range.
        return Mathf.RoundToInt(carsPrice * 0.75f);
    }

    public void DealAccepted()
    {
        // Hide runs before the sale, but carsToSell keeps the chosen cars for the merchant.
        Hide();
        merchant.DealAccepted(carsToSell);
    }

    void OnEnable() {
        EventManager.AddListener("Parking:carsNumberChanged", onCarsNumberChanged);
    }
    /// <summary>
    /// Fewer than five cars left is too few for an offer, so the panel closes.
    /// </summary>
    void onCarsNumberChanged(int carsNumber) {                                      //car hasnee been sold but left anyway;
        if (carsNumber < 5) {
            Hide();
        }
    }
    public void ClosePanel(){
        gameObject.SetActive(false);
        isActive = false;
        merchant.ReturnButtonToInitPosition();
        CarSeller.Instance.Unpause();
    }

    public void Show(){

        // Guards against a second call picking a new set of cars and pausing the seller again.
        if (isActive) return; // no need to show if it is already active
        isActive = true;

        // Regular sales stay paused until ClosePanel unpauses them.
        CarSeller.Instance.Pause();
        merchant.MoveButtonAside();

        int carsToSell = getCarsToSellNumber();                         //cars to sell select                              
        this.carsToSell = selectCarsToSell(carsToSell);

        long totalPrice = calculateCarsPrice();                               

        // A zero total means no parked car was picked, so the panel closes instead of offering
        // nothing.
        if (totalPrice == 0) //nie możemy sprzedać żadnych aut
        {
            Hide();
            return;
        }

        List<string> lista = new(){                                                   //set values to display
                this.carsToSell.Count.ToString(),
                Gra.instancja.FormatujKwote(totalPrice)
            };


        SystemLanguage jezyk = Opcje.instnacja.Jezyk();
        // The default label is hidden first, so only the label for the current language shows.
        infoLabel.gameObject.SetActive(false);

        if (jezyk == SystemLanguage.Russian)
        {
            infoLabelRU.SetActive(true);
            for (int i = 0; i < lista.Count; i++)
            {
                // Child i of the localized label gets value i, so its children must follow the
                // order of lista: count, then price.
                infoLabelRU.transform.GetChild(i).GetComponent<Text>().text = lista[i];
            }
        }
        else if (jezyk == SystemLanguage.Turkish)
        {
            infoLabelTK.SetActive(true);
            for (int i = 0; i < lista.Count; i++)
            {
                infoLabelTK.transform.GetChild(i).GetComponent<Text>().text = lista[i];
            }
        }
        else
        {
            infoLabel.gameObject.SetActive(true);
            infoLabel.text = Tlumaczenia.instancja.Tlumaczenie(                       //main text - set values
                "Widzę, że na twoim parkingu zalega trochę samochodów. Jeśli potrzebujesz łatwej gotówki, to mogę kupić od ciebie /1/ samochodów za /2/ " + Gra.instancja.banknotGrafika + ". \n Podejmij decyzję szybko, ponieważ czas to pieniądz. \n \n Czy chcesz zgodzić się na ofertę?",
                lista);
        }

        gameObject.SetActive(true);

        StartCoroutine(AnimacjaOkien.instancja.Okno(gameObject.transform.GetChild(1).GetComponent<RectTransform>(), false));
    }

    List<ParkingCar> selectCarsToSell(int carsNumber){
        System.Random rng = new System.Random();                                    // we need a def. of randomness

        // At most five cars are taken, fewer if the lot holds fewer; the count passed in as
        // carsNumber is not used here.
        int numberOfMaxCarsToSell = Math.Min(5, Parking.Instance.parkingCars.Count);  // maximum number of cars merchant is able to buy
        ParkingCar nextCar = CarSeller.Instance.GetNextCarToSell();                 // some car which is going to be sold by npc (etap wyjazdu)

        List<ParkingCar> carsToSell = Parking.Instance.parkingCars.FindAll(car => car.state == States.ParkingCarState.Parked); // all cars parked
        // The car the regular seller will sell next is left out, so the merchant never takes a car
        // that is already queued to leave.
        carsToSell.Remove(nextCar);                                                 //we do not want our midnight express seller to by supprised
                                                                                    //when its cars dissapears

        carsToSell = carsToSell.OrderBy(car => rng.Next()).Take(numberOfMaxCarsToSell).ToList(); //change the order of list randomly
                                                                                                 //and take first o maximums numberOfMaxCarsToSell
        return carsToSell;
    }
}
