/*
 * Drives a cars panel with two tabs, production and parking, and exposes itself through the static
 * instancja. Start fills each Samochod in wszystkieSamochody from built-in tables, then uses timed
 * Invoke calls to show the parking tab first and the production tab a second later.
 * IloscSamochodow feeds the parking occupancy label. WlaczSamochody and ZamknijSamochody show and
 * hide the panel through its CanvasGroup and toggle camera scrolling. CenaSprzedazy writes a car's
 * sale price into a given label.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class Samochody : MonoBehaviour
{

    public Button produkcjaPrzycisk;
    public Button parkingPrzycisk;
    public GameObject produkcja;
    public GameObject parking;
    public CanvasGroup samochody;
    public List<Samochod> wszystkieSamochody;
    public List<SamochodNaParkingu> wszystkieSamochodyNaParkingu;
    public static Samochody instancja;

    public Text zapelnienieParkingu;
    public Samochod wybranySamochod;

    [HideInInspector]
    public Subassembly ostatniSubassembly;

    /// <summary>
    /// Sums ilosc over every parking entry and returns 0 for an empty list. It also calls
    /// WlaczParking on each entry before reading its count, so it has side effects.
    /// </summary>
    public int IloscSamochodow()
    {
        int i = 0;
        foreach (var parking in wszystkieSamochodyNaParkingu)
        {
            parking.WlaczParking();
            i += parking.ilosc;
        }

        return i;
    }

    void Start()
    {
        // Read in groups of seven: a 1-based car number, the tapniecia value, then the five
        // starting amounts. For example, "1 20 1 1 1 1 1" gives car index 0 tapniecia 20 and all
        // five amounts 1.
        string tapniecia = "1 20 1 1 1 1 1 2 30 2 2 1 2 2 3 40 2 3 2 3 3 4 50 4 4 2 4 4 5 60 5 5 3 6 5 6 80 7 7 5 8 7 7 100 10 10 6 10 10 8 120 12 13 8 12 13 9 140 15 15 10 16 16 10 160 19 18 13 17 20 11 180 23 22 15 22 25 12 200 29 26 19 27 30 13 220 35 33 22 33 32 14 240 41 39 25 38 39 15 260 45 44 30 45 47 16 290 55 54 37 57 54";

        List<string> typ = new List<string>() { "Compact", "Sedan", "Hatchback", "Minivan", "Coupe",
            "Kombi", "Kabriolet", "Suv"   , "Limuzyna","Terenowy","Van"  , "Auto dostawcze"
            , "Ciężarówka" , "Pick-up"  , "Duże coupe", "Wywrotka"};

        string[] tapnieciaPodzial = tapniecia.Split(new char[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries);


        // These four tables are indexed by car position and hold 16 entries each. A
        // wszystkieSamochody list longer than 16 would index past their end.
        var time = new List<float>{0f,0.5f,2f,3.5f,5f,8f,11f, 14f, 17f,20f,24f,28f,32f,36f,40f,48f};
        var prestige = new List<int>{ 0,0,0,1,1,2,2,3,3,4,5,6,7,8,9,10 };
        var cena =   new List<float>{0f,0.3f,1.2f,4.5f,19.2f,48.4f,76.8f,153.6f,307.2f,614f,922f,1382f,2074f,3110f,4666f,6998f } ;


        // The token count must be a multiple of seven, or i + 6 runs past the array on the last
        // group.
        for (int i = 0; i < tapnieciaPodzial.Length; i += 7)
        {
            wszystkieSamochody[System.Convert.ToInt32(tapnieciaPodzial[i]) - 1].tapniecia = System.Convert.ToInt32(tapnieciaPodzial[i + 1]);
            wszystkieSamochody[System.Convert.ToInt32(tapnieciaPodzial[i]) - 1].iloscSurowcowStart[0] = System.Convert.ToInt32(tapnieciaPodzial[i+2]);
            wszystkieSamochody[System.Convert.ToInt32(tapnieciaPodzial[i]) - 1].iloscSurowcowStart[1] = System.Convert.ToInt32(tapnieciaPodzial[i+3]);
            wszystkieSamochody[System.Convert.ToInt32(tapnieciaPodzial[i]) - 1].iloscSurowcowStart[2] = System.Convert.ToInt32(tapnieciaPodzial[i+4]);
            wszystkieSamochody[System.Convert.ToInt32(tapnieciaPodzial[i]) - 1].iloscSurowcowStart[3] = System.Convert.ToInt32(tapnieciaPodzial[i+5]);
            wszystkieSamochody[System.Convert.ToInt32(tapnieciaPodzial[i]) - 1].iloscSurowcowStart[4] = System.Convert.ToInt32(tapnieciaPodzial[i+6]);

        }

        for (global::System.Int32 i = 0; i < wszystkieSamochody.Count; i++)
        {
            wszystkieSamochody[i].typ = typ[i];
            wszystkieSamochody[i].czasBadania = time[i];
            wszystkieSamochody[i].wymaganyPrestiz = prestige[i];
            // Prices are stored in millions, so 0.3f becomes about 300000. Convert.ToInt64 rounds
            // to the nearest whole number instead of truncating.
            wszystkieSamochody[i].cenaBadania = System.Convert.ToInt64(cena[i] * 1000000);
        }

        // The singleton is assigned only after all the car data is filled.
        instancja = this;

        // The string-based Invoke calls need these exact method names. The parking view runs first
        // so the occupancy label gets set, then the production tab replaces it.
        Invoke("Parking", 1.0f);
        Invoke("Produkcja", 2.0f);

    }

    /// <summary>
    /// The tab being shown gets a non-interactable button, and the other tab's button stays
    /// clickable.
    /// </summary>
    private void WyswietlProdukcje()
    {
        produkcjaPrzycisk.interactable = false;
        parkingPrzycisk.interactable = true;
        produkcja.SetActive(true);
        parking.SetActive(false);
    }

    public void Parking()
    {
        produkcjaPrzycisk.interactable = true;
        parkingPrzycisk.interactable = false;
        produkcja.SetActive(false);
        parking.SetActive(true);
        // Builds text such as "Parking (3/10)". The global:: prefix is needed because this
        // method's own name, Parking, hides the Parking class.
        zapelnienieParkingu.text = Tlumaczenia.instancja.Tlumaczenie("Parking", null) + " (" + IloscSamochodow().ToString() + "/" + global::Parking.Instance.parkingSpotsNumber.ToString() + ")";
    }

    public void Produkcja()
    {
        WyswietlProdukcje();
    }

    public void WlaczSamochody()
    {
        // Opens the tutorial description for tab 3 and always resets the panel to the production
        // tab.
        Samouczek.instancja.WlaczOpisZakladki(3);
        Produkcja();
        samochody.alpha = 1;
        samochody.blocksRaycasts = true;
        Gra.instancja.WczytajKomponentDlaWszystkichChild(samochody.gameObject);
        ZmianyUstawienKamery.instance.scrollEnabled = false;
        // The window animation targets the panel's second child, so the hierarchy must keep that
        // RectTransform at index 1.
        StartCoroutine(AnimacjaOkien.instancja.Okno(samochody.gameObject.transform.GetChild(1).GetComponent<RectTransform>(), false));
    }

    public void ZamknijSamochody()
    {
        samochody.alpha = 0;
        samochody.blocksRaycasts = false;
        Gra.instancja.WczytajKomponentDlaWszystkichChild(samochody.gameObject);
        ZmianyUstawienKamery.instance.scrollEnabled = true;
    }

    public void CenaSprzedazy(TextMeshProUGUI text, Samochod car)
    {
        SystemLanguage jezyk = Opcje.instnacja.Jezyk();
        text.gameObject.SetActive(true);
        // Russian and Turkish show the price with leading spaces and no translated label, and each
        // reveals a different sibling of the label's parent.
        if (jezyk == SystemLanguage.Russian)
        {
            text.text = "                            <b>" + car.Cena() + "</b> " + Gra.instancja.banknotGrafika;
            {
                try
                {
                    var guzikDolaczenia = text.gameObject.transform.parent.gameObject.transform.GetChild(1);
                    if (guzikDolaczenia != null)
                        guzikDolaczenia.gameObject.SetActive(true);
                }
                catch { }
            }
        }
        else if (jezyk == SystemLanguage.Turkish)
        {
            text.text = "                            <b>" + car.Cena() + "</b> " + Gra.instancja.banknotGrafika;
            {
                try
                {
                    var guzikDolaczenia = text.gameObject.transform.parent.gameObject.transform.GetChild(2);
                    if (guzikDolaczenia != null)
                        guzikDolaczenia.gameObject.SetActive(true);
                }
                catch { }
            }
        }
        else
        {
            // All other languages get the translated "Cena sprzedaży:" label before the bold price
            // and the banknote graphic.
            text.text = Tlumaczenia.instancja.Tlumaczenie("Cena sprzedaży:", null) + " <b>"
                            + car.Cena() + "</b> " + Gra.instancja.banknotGrafika;
        }
    }
}
