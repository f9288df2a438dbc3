/*
 * Runs a dialog for dismissing a worker. Opening it finds the worker from the clicked button's
 * ancestors, sets the worker's shift from a group name and prices the dismissal at three times
 * final pay. The dismissal is paid in coins or through an ad. Either path updates achievement
 * counters, deletes the saved hire key and returns to the personnel view.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Advertisements;
using ScottGarland;

public class Zwolnienie : MonoBehaviour
{
    //REFERENCJE
    public GameObject zwolnienie;
    public Button zwolnijZaplacButton;
    public Button zwolnijReklamaButton;
    public Text cenaZwolnieniaText;


    //ZMIENNE
    int cena;
    PracownikDane p;


    /// <summary>
    /// Both branches finish through ZwolnijPracownika(), which uses p, so OtworzZwolnienie must run
    /// first.
    /// </summary>
    public void ZwolnijPracownika(bool czyReklama)
    {
        if (czyReklama == false)
        {
            Gra.instancja.Zaplac(this.cena, true);
            ZwolnijPracownika();
        }
        else
        {
            Reklamy.instancja.WyswietlReklame();
            ZwolnijPracownika();
        }
    }


    private void Update()
    {
        if (Reklamy.instancja.CzyMogeWyswietlicReklame() == true)
        {
            zwolnijReklamaButton.interactable = true;
        }
        else
        {
            zwolnijReklamaButton.interactable = false;
        }
    }


    public void OtworzZwolnienie()
    {
        zwolnienie.SetActive(true);

        // The clicked button sits two levels below the Stanowisko that holds the worker.
        p = EventSystem.current.currentSelectedGameObject.transform.parent.transform.parent.gameObject.GetComponent<Stanowisko>().pracownik;

        // The shift group is two levels further up, and its name picks the shift index; any name
        // other than Rano or Popoludnie gives 2.
        string nazwaZmiany = EventSystem.current.currentSelectedGameObject.transform.parent.transform.parent.gameObject.transform.parent.transform.parent.gameObject.name;

        if (nazwaZmiany == "Rano")
        {
            p.zmiana = 0;
        }
        else if (nazwaZmiany == "Popoludnie")
        {
            p.zmiana = 1;
        }
        else
        {
            p.zmiana = 2;
        }


        // For example, a final pay of 40 gives a price of 120.
        cena = p.pensjaOstateczna * 3;
        cenaZwolnieniaText.text = cena.ToString();


        // The pay button is checked only on opening, while the ad button is refreshed every frame.
        if (cena <= Gra.instancja.Monety)
        {
            zwolnijZaplacButton.interactable = true;
        }
        else
        {
            zwolnijZaplacButton.interactable = false;
        }
    }


    public void ZamknijZwolnienie()
    {
        zwolnienie.SetActive(false);
    }


    void AdCallbackhandler(ShowResult result)
    {
        ZwolnijPracownika();
    }


    public void ZwolnijPracownika()
    {
        
        Osiagniecia.instancja.DodajIlosc("Zwolnij pracownika", 1);
        // One worker leaves, so the count toward the fifteen-worker goal drops by one.
        Osiagniecia.instancja.DodajIlosc("Posiadaj 15 pracowników", -1);



        PlayerPrefs.DeleteKey("Zatrudniony " + p.stanowisko + " " + p.zmiana);
        PlayerPrefsManager.Save();

        zwolnienie.SetActive(false);
        DzialPersonalny.instancja.WlaczDzialPersonalny(true);
    }

}
