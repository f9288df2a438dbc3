/*
 * Runs the car-production tasks: it builds three offers, lets the player work toward the one
 * taken, pays the reward or reports failure when it ends, and then waits before new offers appear.
 * The offers are saved only as a space-separated list of numbers under "Zadania" and rebuilt from
 * those numbers on load. The shown panel, the taken task, the produced count and the key times all
 * live in PlayerPrefs, so the state survives a restart. The saved panel name picks both what
 * WlaczZadania shows and which branch Update runs: the offers list, the task in progress, or the
 * wait after a finished task. Ads or five crystals can end the wait early, and an ad can reroll
 * the offers once per day.
 */
using ScottGarland;
using System;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.UI;

public class Zadania : MonoBehaviour
{
    /// <summary>
    /// Read into each new offer's numerzadania right after that offer's save call, so the saved
    /// number is whatever the field holds after ZapiszZadanieDoPlayerPrefs returns.
    /// </summary>
    public int ostatniNumerZadania;

    public static Zadania instancja;

    List<string> typySamochodow = new List<string>();

    /// <summary>
    /// The current offers. WyswietlZadania and WczytajZadanie read indexes 0 to 2, so whenever the
    /// list is not empty it needs at least three entries.
    /// </summary>
    public List<ZadanieDane> zadania;

    public DateTime ostatnieNoweZadania;

    /// <summary>
    /// Offer cards whose indexes match those in zadania.
    /// </summary>
    public List<Zadanie> wszystkieZadania;
    public int przyjeteZadanie; // 0 nie przyjete. reszta to numer zadania który został przyjęty

    public Button zmienZadania;
    /// <summary>
    /// Time of the last ad reroll. Update enables the reroll button only when the nearest noon is
    /// more than 24 hours after this time.
    /// </summary>
    DateTime dataZmianyZadania;

    public GameObject zadaniaGameObject;
    public GameObject przyciskZadania;
    public GameObject zadanieWybrane;
    public GameObject zadaniaDoWybrania;



    public Zadanie wybraneZadanie;
    public Text iloscWyprodukowanychText;
    public Text iloscITypPotrzebnychDoWyprodukowania;

    public Text pozostalyCzas;
    DateTime dataKoncaZadania;
    public int iloscWyprodukowanychSamochodow;
    public Text testowanie;

    public GameObject ZadanieWykonaneLubNie;
    public Text czasOczekiwaniaNaKolejneZadania;
    /// <summary>
    /// When the wait after a finished task ends. Update counts down to it in the
    /// ZadanieWykonaneLubNie panel.
    /// </summary>
    DateTime czasWyswietleniaNastepnychZadan;

    public Button skrocCzasOczekiwaniaNaZadania;
    public Button skrocCzasOczekiwaniaNaZadaniaKrysztaly;

    /// <summary>
    /// Holds "zadaniaDoWybrania", "zadanieWybrane" or "ZadanieWykonaneLubNie". Any other value
    /// falls to the finished-task panel in WlaczZadania.
    /// </summary>
    string obecnieWyswietlaneOkno;

    public ZadanieDane wybraneZadaniePrzezGracza;

    /// <summary>
    /// Set to true just before KoniecZadania runs, and KoniecZadania sets it back to false in the
    /// same frame.
    /// </summary>
    public bool koniecZadania;
    public string wybranyTypWZadaniu;

    /// <summary>
    /// Stops a second slide-in from starting while one runs. Overlapping runs would each add their
    /// own 135-unit offset.
    /// </summary>
    bool pokazano;
    public RectTransform zadanie1RectTransform;
    public RectTransform zadanie3RectTransform;

    // Start is called before the first frame update
    void Start()
    {
        instancja = this;

        zadania = new List<ZadanieDane>();
        // Without a saved value this gives 0, which means no task is taken.
        przyjeteZadanie = PlayerPrefs.GetInt("przyjeteZadanie");
        iloscWyprodukowanychSamochodow = PlayerPrefs.GetInt("iloscWyprodukowanychSamochodow", 0);
        obecnieWyswietlaneOkno = PlayerPrefs.GetString("obecnieWyswietlaneOkno", "zadaniaDoWybrania");
        dataKoncaZadania = Gra.instancja.ZamienStringNaDate(PlayerPrefs.GetString("dataKoncaZadania"));
        czasWyswietleniaNastepnychZadan = Gra.instancja.ZamienStringNaDate(PlayerPrefs.GetString("czasWyswietleniaNastepnychZadan"));



        // The taken task is loaded before the first Update, which may already end it.
        WczytajZadanie();
    }

    bool OstatnieOfertyZadanSaZbytStare()
    {
        ostatnieNoweZadania = Gra.instancja.ZamienStringNaDate(PlayerPrefs.GetString("ostatnieNoweZadania", Gra.instancja.ZamienDateNaString(DateTime.UtcNow.AddDays(-2))));

        // Offers count as stale once the nearest noon is more than 24 hours after the last
        // refresh. A missing key defaults to two days ago, so a first run always counts as stale.
        if ((Gra.instancja.NajblizszePoludnie() - ostatnieNoweZadania).TotalHours > 24 == true)
        {
            return true;
        }

        return false;
    }

    private bool NieMaZadnychZadan()
    {
        // Both checks must hold: no offers in memory and nothing saved under "Zadania".
        if(zadania.Count == 0 && PlayerPrefs.GetString("Zadania", string.Empty) == string.Empty)
        {
            return true;
        }

        return false;
    }

    public void WyswietlLubWylaczPrzyciskZadan()
    {
        if (!przyciskZadania.activeInHierarchy)
        {
            przyciskZadania.SetActive(true);
        }
        else
        {
            przyciskZadania.SetActive(false);
        }
    }

    /// <summary>
    /// With bezPokazywania set, the window is not activated and offers are not reloaded, but the
    /// matching panels are still switched. In the offers path this still calls WyswietlZadania, so
    /// offers must already be loaded.
    /// </summary>
    public void WlaczZadania(bool bezPokazywania)
    {
        StartCoroutine(AnimacjaOkien.instancja.Okno(zadaniaGameObject.gameObject.transform.GetChild(1).GetComponent<RectTransform>(), true));
        if (bezPokazywania == false)
        {
            zadaniaGameObject.SetActive(true);

            if(obecnieWyswietlaneOkno == "zadaniaDoWybrania")
            {
                // Re-read so Update's reroll check sees the saved taken task.
                przyjeteZadanie = PlayerPrefs.GetInt("przyjeteZadanie");

                if (NieMaZadnychZadan() == true || OstatnieOfertyZadanSaZbytStare() == true)
                {
                    DodajNoweZadania();
                }
                else
                {
                    WczytajZadaniaZPlayerPrefs();
                }
            }
        }

        if (obecnieWyswietlaneOkno == "zadaniaDoWybrania")
        {
            zadaniaDoWybrania.SetActive(true);
            zadanieWybrane.SetActive(false);
            ZadanieWykonaneLubNie.SetActive(false);
            WyswietlZadania();
        }
        else if (obecnieWyswietlaneOkno == "zadanieWybrane")
        {
            zadaniaDoWybrania.SetActive(false);
            zadanieWybrane.SetActive(true);
            ZadanieWykonaneLubNie.SetActive(false);
            WczytajZadanie();
        }
        else
        {
            zadaniaDoWybrania.SetActive(false);
            zadanieWybrane.SetActive(false);
            ZadanieWykonaneLubNie.SetActive(true);
            // When no saved time exists, the wait ends at the nearest noon. The value is not saved
            // here; Update's task-end path stores it.
            string wczytaj = PlayerPrefs.GetString("czasWyswietleniaNastepnychZadan");
            if(wczytaj == string.Empty)
            {
                czasWyswietleniaNastepnychZadan = Gra.instancja.NajblizszePoludnie();
            }
            else
            {
                czasWyswietleniaNastepnychZadan = Gra.instancja.ZamienStringNaDate(wczytaj);
            }
        }

        // Defaults to two days ago, so the reroll button can be enabled the first time.
        dataZmianyZadania = Gra.instancja.ZamienStringNaDate(PlayerPrefs.GetString("dataZmianyZadan", Gra.instancja.ZamienDateNaString(DateTime.UtcNow.AddDays(-2))));

        // Stops the camera from scrolling while the window is open. ZamknijZadania turns it back
        // on.
        ZmianyUstawienKamery.instance.scrollEnabled = false;
    }

    void Update()
    {
        if (obecnieWyswietlaneOkno == "zadaniaDoWybrania")
        {
            if (Reklamy.instancja.CzyMogeWyswietlicReklame())
            {
                // The reroll needs an ad to be ready, no task taken, and more than 24 hours since
                // the last reroll, measured up to the nearest noon.
                if ((Gra.instancja.NajblizszePoludnie() - dataZmianyZadania).TotalHours > 24 && przyjeteZadanie == 0)
                {
                    zmienZadania.interactable = true;
                }
                else
                {
                    zmienZadania.interactable = false;
                }
            }
            else
            {
                zmienZadania.interactable = false;
            }
        }
        else if (obecnieWyswietlaneOkno == "ZadanieWykonaneLubNie")
        {
            if (Reklamy.instancja.CzyMogeWyswietlicReklame())
            {
                skrocCzasOczekiwaniaNaZadania.interactable = true;
            }
            else
            {
                skrocCzasOczekiwaniaNaZadania.interactable = false;
            }

            // The threshold matches the cost of five charged in
            // SkrocCzasOczekiwaniaNaZadaniaKrysztaly.
            skrocCzasOczekiwaniaNaZadaniaKrysztaly.interactable = Gra.instancja.Waluta >= 5 ? true : false;
        }


        if (obecnieWyswietlaneOkno == "zadanieWybrane")
        {
            TimeSpan odliczanie = dataKoncaZadania - DateTime.UtcNow;
            pozostalyCzas.text = odliczanie.Hours + "h";
            iloscWyprodukowanychText.text = iloscWyprodukowanychSamochodow.ToString();

            testowanie.text = "Testowanie: " + odliczanie.ToString();

            // The task ends when its time has passed or the quota is met. The null check skips the
            // end until WczytajZadanie has found the taken offer.
            if (wybraneZadaniePrzezGracza != null && (odliczanie.TotalHours < 0 ||
                iloscWyprodukowanychSamochodow >= wybraneZadaniePrzezGracza.iloscSamochodow))
            {
                koniecZadania = true;

                ZapiszObecnieWyswietlaneOkno("ZadanieWykonaneLubNie");

                zadanieWybrane.SetActive(false);
                ZadanieWykonaneLubNie.SetActive(true);
                przyjeteZadanie = 0;
                PlayerPrefs.SetInt("przyjeteZadanie", 0);
                PlayerPrefs.SetInt("iloscWyprodukowanychSamochodow", 0);
                PlayerPrefs.Save();

                // The saved wait time is read before KoniecZadania runs. An empty value means no
                // wait is running yet, so a new one is set to the nearest noon and saved.
                string wczytaj = PlayerPrefs.GetString("czasWyswietleniaNastepnychZadan");

                KoniecZadania();

                if (wczytaj == string.Empty)
                {
                    czasWyswietleniaNastepnychZadan = Gra.instancja.NajblizszePoludnie();
                    PlayerPrefs.SetString("czasWyswietleniaNastepnychZadan", Gra.instancja.ZamienDateNaString(czasWyswietleniaNastepnychZadan));
                }
                else
                {
                    czasWyswietleniaNastepnychZadan = Gra.instancja.ZamienStringNaDate(wczytaj);
                }

                PlayerPrefsManager.Save();
            }
        }
        else if (obecnieWyswietlaneOkno == "ZadanieWykonaneLubNie")
        {
            TimeSpan odliczanie = czasWyswietleniaNastepnychZadan - DateTime.UtcNow;
            czasOczekiwaniaNaKolejneZadania.text = odliczanie.Hours + ":" + odliczanie.Minutes + "h";

            // Once the wait is over, the offers list is shown again. Clearing the key lets the
            // next finished task start a fresh wait.
            if (odliczanie.TotalHours < 0)
            {
                ZadanieWykonaneLubNie.SetActive(false);
                ZapiszObecnieWyswietlaneOkno("zadaniaDoWybrania");
                WlaczZadania(false);

                PlayerPrefs.SetString("czasWyswietleniaNastepnychZadan", string.Empty);
                PlayerPrefsManager.Save();
            }
        }
    }

    /// <summary>
    /// Refreshes the offers and moves the wait 25 hours back. For example, 10 hours left becomes 15
    /// hours overdue, so the next Update switches back to the offers list.
    /// </summary>
    public void SkrocCzasOczekiwaniaNaKolejneZadaniaKrysztaly()
    {
        DodajNoweZadania();
        Gra.instancja.ZaplacKrysztalami(5, false, false);
        AnimacjaPlatnosci.instancja.WlaczAnimacje("5", Color.red, false);
        // Twenty-five hours puts any wait shorter than a day into the past.
        czasWyswietleniaNastepnychZadan = czasWyswietleniaNastepnychZadan.AddHours(-25);
        PlayerPrefs.SetString("czasWyswietleniaNastepnychZadan", Gra.instancja.ZamienDateNaString(czasWyswietleniaNastepnychZadan));
        PlayerPrefsManager.Save();

        if (FunkcjeUnityAnalytics.instancja.WybudowanoOstatnieStanowisko() == true)
        {
            Analytics.CustomEvent("Odświeżenie zadań ogólnych");
        }
    }


    public void SkrocCzasOczekiwaniaNaKolejneZadania()
    {
        Reklamy.instancja.WyswietlReklame();
        DodajNoweZadania();
        czasWyswietleniaNastepnychZadan = czasWyswietleniaNastepnychZadan.AddHours(-25);
        PlayerPrefs.SetString("czasWyswietleniaNastepnychZadan", Gra.instancja.ZamienDateNaString(czasWyswietleniaNastepnychZadan));
        PlayerPrefsManager.Save();
    }

    

    /// <summary>
    /// Shifts card 1 down and card 3 up by 135 units, then moves them back 5 units per frame. Steps
    /// at i = 0, 5 … 130 make 27 frames, 135 units in total.
    /// </summary>
    IEnumerator WlaczAnimacje()
    {
        if (pokazano == true)
        {
            yield break;
        }

        pokazano = true;
        zadanie1RectTransform.localPosition -= new Vector3(0f, 135f, 0f);
        zadanie3RectTransform.localPosition += new Vector3(0f, 135f, 0f);

        for (float i = 0; i < 135; i += 5f)
        {
            zadanie1RectTransform.localPosition += new Vector3(0f, 5f, 0f);
            zadanie3RectTransform.localPosition -= new Vector3(0f, 5f, 0f);

            yield return null;
        }
        pokazano = false;
    }

    public void ZamknijZadania()
    {
        zadaniaGameObject.SetActive(false);

        ZmianyUstawienKamery.instance.scrollEnabled = true;
    }

    private void WyswietlZadania()
    {
        // Needs zadania and wszystkieZadania to hold at least three entries each.
        for (int i = 0; i < 3; i++)
        {
            wszystkieZadania[i].GetComponent<Zadanie>().WyswietlZadanie(zadania[i], true);
            wszystkieZadania[i].gameObject.SetActive(true);
            wszystkieZadania[i].przyjmijZadanie.interactable = true;
            wszystkieZadania[i].przyjmijZadanieText.text = Tlumaczenia.instancja.Tlumaczenie("Przyjmij");
        }
    }

    private void WczytajZadanie()
    {
        // On an empty list, the offers are rebuilt from their saved numbers first.
        if (zadania.Count == 0)
        {
            WczytajZadaniaZPlayerPrefs();
        }

        if (zadania.Count > 0)
        {
            for (int i = 0; i < 3; i++)
            {
                // Finds the offer whose number equals the taken one. If none matches,
                // wybraneZadaniePrzezGracza keeps its earlier value, which starts as null.
                if (zadania[i].numerZadania == przyjeteZadanie)
                {
                    wybraneZadaniePrzezGracza = zadania[i];
                    wybraneZadanie.WyswietlZadanie(zadania[i], false);
                    iloscITypPotrzebnychDoWyprodukowania.text = string.Concat("/ ", zadania[i].iloscSamochodow, " ", zadania[i].typ);
                    wybranyTypWZadaniu = zadania[i].typ;
                    break;
                }
            }
        }

        dataKoncaZadania = Gra.instancja.ZamienStringNaDate(PlayerPrefs.GetString("dataKoncaZadania"));
    }

    /// <summary>
    /// Pays out when the produced count met the quota; otherwise it only sends a failure message.
    /// The caller must make sure wybraneZadaniePrzezGracza is not null.
    /// </summary>
    public void KoniecZadania()
    {
        if (iloscWyprodukowanychSamochodow >= wybraneZadaniePrzezGracza.iloscSamochodow)
        {
            // The produced count is handed to Parking before it is reset.
            Parking.Instance.iloscOdjezdzajacychSamochodow = iloscWyprodukowanychSamochodow;
            iloscWyprodukowanychSamochodow = 0;
            if (wybraneZadaniePrzezGracza.iloscKrysztalow == 0)
            {
                Poczta.instancja.DodajWiadomosc("Zadanie wykonane. Otrzymałeś /1/ <sprite index=0> oraz /2/ <sprite index=1>", false, true, string.Empty, Gra.instancja.FormatujKwote(wybraneZadaniePrzezGracza.iloscPieniedzyNagroda), DodajIloscFanow(IloscFanowUlepszenie(wybraneZadaniePrzezGracza.iloscFanowNagroda)).ToString(), string.Empty);
            }
            else
            {
                Poczta.instancja.DodajWiadomosc("Zadanie wykonane. Otrzymałeś /1/ <sprite index=0>, /2/ <sprite index=1> oraz /3/ <sprite index=2>", false, true, string.Empty, Gra.instancja.FormatujKwote(wybraneZadaniePrzezGracza.iloscPieniedzyNagroda), DodajIloscFanow(IloscFanowUlepszenie(wybraneZadaniePrzezGracza.iloscFanowNagroda)).ToString(), wybraneZadaniePrzezGracza.iloscKrysztalow.ToString());
            }
            // The same fan chain as in the message runs again here. It gives the same number as
            // long as the upgrade levels and saved bonuses stay unchanged in between.
            PanelLiczniki.instancja.DodajFanow(DodajIloscFanow(IloscFanowUlepszenie(wybraneZadaniePrzezGracza.iloscFanowNagroda)));
            if (wybraneZadaniePrzezGracza.iloscKrysztalow != 0)
            {
                Gra.instancja.AddCrystals(wybraneZadaniePrzezGracza.iloscKrysztalow);
            }
            Gra.instancja.DodajMonety(wybraneZadaniePrzezGracza.iloscPieniedzyNagroda, true, true);
            Osiagniecia.instancja.DodajIlosc("Wykonaj x zadań", 1);

            SoundManager.Instance.PlayPlainTaskCompleted();

            if (FunkcjeUnityAnalytics.instancja.WybudowanoOstatnieStanowisko() == true)
            {
                Analytics.CustomEvent("Wykonanie zadania ogólnego");
            }
        }
        else
        {
            Poczta.instancja.DodajWiadomosc("Niestety, zadanie nie zostało wykonane.", false, false, string.Empty);
            SoundManager.Instance.PlayPlainTaskFailed();
        }

        koniecZadania = false;
    }

    /// <summary>
    /// Each space-separated token becomes one ZadanieDane built from its number. For example, "12
    /// 13 14 " gives three offers, and an empty value gives none. Convert.ToInt32 throws on a token
    /// that is not a number.
    /// </summary>
    public void WczytajZadaniaZPlayerPrefs()
    {
        zadania.Clear();
        string zapis = PlayerPrefs.GetString("Zadania", string.Empty);

        var podzielonyStringNaTablice = zapis.Split(new[] { " " }, StringSplitOptions.RemoveEmptyEntries);

        List<int> listaCzasow = new List<int>();

        foreach (string stroka in podzielonyStringNaTablice)
        {
            listaCzasow.Add(Convert.ToInt32(stroka));
        }

        foreach (int numerZadania in listaCzasow)
        {
            ZadanieDane zadanieDane = new ZadanieDane(numerZadania);
            zadania.Add(zadanieDane);
        }
    }

    /// <summary>
    /// Builds three fresh offers from the discovered cars, then records their numbers under "Zadania"
    /// and the time of this refresh. Offer i is always harder than offer i-1, because its
    /// multiplier range starts higher.
    /// </summary>
    private void DodajNoweZadania()
    {
        typySamochodow = new List<string>();
        foreach (Samochod samochod in Samochody.instancja.wszystkieSamochody)
        {
            if (samochod.stan == StanSamochodu.Odkryty)
            {
                typySamochodow.Add(samochod.typ);
            }
        }
        // Only the last two discovered car types in the list are kept, so every offer picks from at
        // most two types. Repeated types stay in, which makes a common type more likely to be
        // picked.
        while (typySamochodow.Count > 2)
        {
            // RemoveAt(0) removes from the front, so the last two discovered entries in list order
            // are the ones kept.
            typySamochodow.RemoveAt(0);
        }
        // With no discovered car, the offers are for the first car, the one every game starts with.
        if (typySamochodow.Count == 0)
        {
            // Uses the first car in the list.
            typySamochodow.Add(Samochody.instancja.wszystkieSamochody[0].typ);
        }

        zadania.Clear();

        for (int i = 0; i < 3; i++)
        {
            // The int Range excludes its maximum, so each index in the list is a possible pick.
            string typ = typySamochodow[UnityEngine.Random.Range(0, typySamochodow.Count)];

            
            int wartoscSurowcow = 0;
            float tapniecia = 0f;
            foreach (Samochod samochod in Samochody.instancja.wszystkieSamochody)
            {
                if (samochod.typ == typ)
                {
                    int i2 = 0;
                    foreach (int ilosc in samochod.iloscSurowcowStart)
                    {
                        // The start amounts line up by index with Storehouse raw materials, and
                        // each amount is multiplied by that material's price.
                        wartoscSurowcow += Storehouse.Instance.rawMaterials[i2].GetPrice() * ilosc;
                        i2++;
                    }
                    tapniecia = 15 * samochod.tapniecia * 5;
                    break;
                }
            }

            int mnoznik = 0;

            if (i == 0)
            {
                // The int Range excludes its maximum, so the multipliers are 5–10, 10–15 and
                // 15–20. An edge value such as 10 can occur in two offers.
                mnoznik = UnityEngine.Random.Range(5, 11);
            }
            else if (i == 1)
            {
                mnoznik = UnityEngine.Random.Range(10, 16);
            }
            else
                mnoznik = UnityEngine.Random.Range(15, 21);


            tapniecia *= mnoznik;
            wartoscSurowcow *= mnoznik;


            // For example, a car worth 2000 at multiplier 10 gives 20000. At a draw of 0.2 that is
            // 4000, and integer division by 1000 gives 4 fans.
            int nagrodaFanow = Convert.ToInt32(wartoscSurowcow * UnityEngine.Random.Range(0.1f, 0.3f)) / 1000;

            // Continuing the example, a draw of 0.5 makes the money reward 10000.
            wartoscSurowcow = Convert.ToInt32(wartoscSurowcow * UnityEngine.Random.Range(0.25f, 0.75f));

            // For example, a car value of 2 gives 15·2·5 = 150. At multiplier 10 that is 1500,
            // divided by 3600 gives about 0.417, and times 1.5 gives 0.625.
            tapniecia /= 3600f;
            tapniecia *= 1.5f;

            int krysztalyProcent = 0;
            // About a one-in-ten chance of adding 1 to 5 crystals, since the int Range excludes 6.
            if (UnityEngine.Random.Range(0f, 1f) <= 0.1f)
            {
                krysztalyProcent = UnityEngine.Random.Range(1, 6);
            }
            ZadanieDane dane = new ZadanieDane(mnoznik, typ, wartoscSurowcow, nagrodaFanow, tapniecia, krysztalyProcent);
            zadania.Add(dane);
        }

        string ostatnieZadania = string.Empty;  // zapis numerów zadań do playerprefs żeby je wczytać później
        foreach (ZadanieDane zadanieDane in zadania)
        {
            zadanieDane.ZapiszZadanieDoPlayerPrefs(false);
            zadanieDane.numerZadania = ostatniNumerZadania;
            ostatnieZadania += string.Concat(ostatniNumerZadania, " ");
        }


        PlayerPrefs.SetString("Zadania", ostatnieZadania);
        // Restarts the 24-hour stale check in OstatnieOfertyZadanSaZbytStare.
        PlayerPrefs.SetString("ostatnieNoweZadania", Gra.instancja.ZamienDateNaString(DateTime.UtcNow));
    }

    /// <summary>
    /// Moves the task's end time earlier by the given minutes, which may be a fraction, and saves
    /// it.
    /// </summary>
    public void SkrocCzasCzekania(float minuty)
    {
        dataKoncaZadania = dataKoncaZadania.AddMinutes(-1 * minuty);
        PlayerPrefs.SetString("dataKoncaZadania", Gra.instancja.ZamienDateNaString(dataKoncaZadania));
        PlayerPrefsManager.Save();
    }

    public int DodajIloscFanow(int fani)
    {
        // Each level of either saved bonus adds 10%. With levels 2 and 1 the multiplier is 1.3, so
        // 40 fans becomes 52; Convert.ToInt32 rounds halves to even.
        float multiplyer = 1f + (PlayerPrefs.GetInt("Więcej fanów z zadań", 0) + PlayerPrefs.GetInt("Więcej fanów z zadań permanentnie", 0)) * .1f;
        return Convert.ToInt32(multiplyer * fani);
    }

    public void AnulujZadanie()
    {
        // Moves the end time back by czas hours plus one minute, with the count at zero. If the
        // end was no more than czas hours ahead, the next Update in zadanieWybrane takes the
        // failure path.
        SkrocCzasCzekania(wybraneZadaniePrzezGracza.czas * 60f + 1f);
        iloscWyprodukowanychSamochodow = 0;
    }

    /// <summary>
    /// The order is ad, new offers, redraw, then disable the button and save the time. The saved
    /// time keeps Update from enabling the button again for a day.
    /// </summary>
    public void ZmienZadania()
    {
        Reklamy.instancja.WyswietlReklame();

        DodajNoweZadania();

        WyswietlZadania();

        zmienZadania.interactable = false;
        dataZmianyZadania = DateTime.UtcNow;
        PlayerPrefs.SetString("dataZmianyZadan", Gra.instancja.ZamienDateNaString(dataZmianyZadania));
        PlayerPrefsManager.Save();

        StartCoroutine(WlaczAnimacje());

        if (FunkcjeUnityAnalytics.instancja.WybudowanoOstatnieStanowisko() == true)
        {
            Analytics.CustomEvent("Odświeżenie zadań ogólnych");
        }
    }

    /// <summary>
    /// Both the field and PlayerPrefs are updated, so Update switches branch at once and the panel
    /// survives a restart.
    /// </summary>
    public void ZapiszObecnieWyswietlaneOkno(string okno)
    {
        obecnieWyswietlaneOkno = okno;
        PlayerPrefs.SetString("obecnieWyswietlaneOkno", okno);
        PlayerPrefsManager.Save();
    }

    public int IloscFanowUlepszenie(int fani)
    {
        // Each upgrade level adds 10% on top of a base of 90%. For example, 4 fans at level 2
        // gives 3.6 + 0.8 = 4.4, which rounds to 4 and returns 40.
        int wynik = Convert.ToInt32((0.9f * fani) + ((0.1f * SpolkaUlepszenia.instancja.PobierzPoziomUlepszenia("Więcej fanów") * fani)));
        // A result of zero is raised to 1, so a reward of 0 fans still returns 10.
        if (wynik == 0)
        {
            wynik += 1;
        }
        return wynik * 10;
    }
}
