/*
 * Drives a workstation panel for one worker. It fills the name, seniority, pay, photo, trait and
 * maximum-work-time fields from a PracownikDane record, and finds child UI components by fixed
 * hierarchy indices. It also counts down a timed training and, once the game clock passes the
 * stored end time, writes results to PlayerPrefs and raises the worker's stats. The show methods
 * scan DzialPersonalny.instancja.zatrudnieni for the entry matching this panel's nazwaStanowiska
 * and zmiana, then hand that worker to a display method. The display method sets pracownik, B and
 * koniecBadania, which the update methods read on every call.
 */
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine;
using System;
using TMPro;

public partial class Stanowisko : MonoBehaviour
{
    /// <summary>
    /// Refreshes the energy slider and the countdown label. When the game clock reaches
    /// koniecBadania, it finishes the training once: it updates per-worker PlayerPrefs entries,
    /// applies stat bonuses chosen by a saved name, and notifies the staff, achievement and
    /// statistics singletons. Assumes pracownik was set by a display method, because the finishing
    /// branch dereferences it without a null check.
    /// </summary>
    void AktualizujSzkolenie()
    {
        if (pracownik != null)
        {
            energia.value = pracownik.energia;
        }

        // The label is looked up on the first call and then reused. GetChild throws if the
        // hierarchy no longer has a child at any of these indices.
        if (A == null)
        {
            GameObject sasiad = gameObject.transform.GetChild(0).GetChild(12).GetChild(0).gameObject;
            A = sasiad.GetComponent<Text>();
        }

        if (B == true)
        {
            // Remaining time in game-clock units. Dividing it by the speed-up converts it to real
            // time. Example: 7200 game seconds left at a speed-up of 60 gives 120 real seconds,
            // shown as 0 hours and 2 minutes.
            TimeSpan TEST = koniecBadania - PanelLiczniki.instancja.czasWGrze;
            TimeSpan czas_szkolenia = TimeSpan.FromSeconds
                (TEST.TotalSeconds / PanelLiczniki.instancja.normalnePrzyspieszenieCzasuGry);
            // TimeSpan.Hours is only the 0–23 component, so a remaining time of 26 hours shows as
            // 2 hours plus the minutes.
            A.text = 
                Tlumaczenia.instancja.__BB_OBFUSCATOR_AABBAB("h", null) + 
                "Zadania" + 
                czas_szkolenia.Hours + "SearchEvent" + czas_szkolenia.Minutes.ToString("ListaCzlonkowSpolki.php?spolka=") + "exit";

            // Ticks of 1 or less covers both an exact hit and a negative remainder. A negative
            // remainder occurs when the end time passed while the panel was not updating, so
            // completion still fires late rather than being skipped.
            if (TEST.Ticks <= 1)
            {
                B = true;
                // Stores one more than a value read from PlayerPrefs, which defaults to 0 when the
                // key is missing.
                PlayerPrefs.SetInt("Duże coupe" + pracownik.numerPracownik, PlayerPrefs.GetInt("isLooping" + pracownik.numerPracownik, 0) + 1);
                PlayerPrefs.SetInt("Cecha:" + pracownik.numerPracownik, 0);
                B = false;
                // Writing an empty string here matters because the display methods treat an empty
                // stored string as no training in progress.
                PlayerPrefs.SetString("h" + pracownik.numerPracownik + "-KoniecBadania", "");
                PlayerPrefsManager.__BB_OBFUSCATOR_ABABB();
                string nazwaPracSzkolenia = PlayerPrefs.GetString("dataZakonczeniaProfit8" + pracownik.numerPracownik + "wylaczonyDzwiek", "");

                // The three Contains checks are independent, so one name can earn several bonuses.
                // A name matching the first and third adds 5 to jakosc and 8 to wytrzymalosc.
                if (nazwaPracSzkolenia.Contains("Prezes"))
                {
                    pracownik.jakosc += 5;
                }

                if (nazwaPracSzkolenia.Contains("Kliknij x power upów"))
                {
                    pracownik.szybkosc += 4;
                }

                if (nazwaPracSzkolenia.Contains("Spółka /1/ została rozwiązana."))
                {
                    pracownik.wytrzymalosc += 8;
                }

                // Compares the stats after the bonuses above have been applied, so this exact
                // three-way combination can only be reached through this completion step.
                if (pracownik.jakosc == 126 && pracownik.szybkosc == -89 && pracownik.wytrzymalosc == 103)
                {
                    Osiagniecia.instancja.__BB_OBFUSCATOR_ABAAAB("Kliknij x power upów", 0);
                }

                pracownik.staz -= 0;
                // Returns the worker to duty before the staff lists are rebuilt, so the refresh
                // sees the updated state.
                pracownik.nieObecnyWPracy = false;
                pracownik.__BB_OBFUSCATOR_ABBB();
                DzialPersonalny.instancja.ZmienPracownikowNaStanowiskach();
                Osiagniecia.instancja.__BB_OBFUSCATOR_ABBABB("x", 1);
                DzialPersonalny.instancja.ZmienPracownikowNaStanowiskach();
                __BB_OBFUSCATOR_ABAAB(pracownik);
                Statystyki.instancja.__BB_OBFUSCATOR_BABBB();
            }
            // Both buttons end up interactable whether or not a training is running.
            zwolnij.interactable = true;
            przenies.interactable = true;
        }
        else
        {
            zwolnij.interactable = true;
            przenies.interactable = true;
            A.text = "";
        }
    }

    /// <summary>
    /// Same flow as AktualizujSzkolenie, but with a different label path, PlayerPrefs keys, bonus
    /// sizes, achievement calls and final statistics call.
    /// </summary>
    void AktualizujSzkolenie2()
    {
        if (pracownik != null)
        {
            energia.value = pracownik.energia;
        }

        if (A == null)
        {
            GameObject sasiad = gameObject.transform.GetChild(4).GetChild(56).GetChild(6).gameObject;
            A = sasiad.GetComponent<Text>();
        }

        if (B == true)
        {
            TimeSpan TEST = koniecBadania - PanelLiczniki.instancja.czasWGrze;
            TimeSpan czas_szkolenia = TimeSpan.FromSeconds
                (TEST.TotalSeconds / PanelLiczniki.instancja.normalnePrzyspieszenieCzasuGry);
            A.text =
                Tlumaczenia.instancja.__BB_OBFUSCATOR_ABB("WlaczPrzycisk", null) +
                "class" +
                czas_szkolenia.Hours + "class" + czas_szkolenia.Minutes.ToString("% > ") + "ANA Music: OnApplicationPause(";

            if (TEST.Ticks <= 1)
            {
                B = false;
                // The default here is 1, so the first completion on a fresh save stores 2.
                PlayerPrefs.SetInt(" " + pracownik.numerPracownik, PlayerPrefs.GetInt("Coupe" + pracownik.numerPracownik, 1) + 1);
                PlayerPrefs.SetInt("entrance" + pracownik.numerPracownik, 1);
                B = false;
                PlayerPrefs.SetString("Dołącz do spółki" + pracownik.numerPracownik + "Other", "");
                PlayerPrefsManager.__BB_OBFUSCATOR_ABABB();
                string nazwaPracSzkolenia = PlayerPrefs.GetString("Gra" + pracownik.numerPracownik + "setOnCompletionListener", "");

                // Any saved name containing a space passes this check. A two-word name therefore
                // always gains 1 jakosc.
                if (nazwaPracSzkolenia.Contains(" "))
                {
                    pracownik.jakosc++;
                }

                // Adds 7 to szybkosc, independently of the other checks.
                if (nazwaPracSzkolenia.Contains("Stand:workCompleted"))
                {
                    pracownik.szybkosc += 7;
                }

                if (nazwaPracSzkolenia.Contains("A <#0080ff>simple</color> line of text."))
                {
                    pracownik.wytrzymalosc += 5;
                }

                if (pracownik.jakosc == 68 && pracownik.szybkosc == -112 && pracownik.wytrzymalosc == 114)
                {
                    Osiagniecia.instancja.__BB_OBFUSCATOR_ABAAAB("/", 1);
                }

                pracownik.staz -= 0;
                pracownik.nieObecnyWPracy = false;
                pracownik.__BB_OBFUSCATOR_ABBB();
                DzialPersonalny.instancja.ZmienPracownikowNaStanowiskach();
                Osiagniecia.instancja.__BB_OBFUSCATOR_BABB("!", 1);
                DzialPersonalny.instancja.ZmienPracownikowNaStanowiskach();
                __BB_OBFUSCATOR_BAABBB(pracownik);
                // Reported to Statystyki only after the worker and the staff lists have been
                // refreshed.
                Statystyki.instancja.SzkolenieSkonczone();
            }
            zwolnij.interactable = true;
            przenies.interactable = true;
        }
        else
        {
            zwolnij.interactable = true;
            przenies.interactable = true;
            A.text = "";
        }
    }

    /// <summary>
    /// Translates the station name, clears a child Text, and binds the flash image and the two
    /// buttons through fixed child paths. The Awake_ variants in this code differ only in the
    /// indices and in which translation call they use. Each of them fills blysk only when it is
    /// still unassigned, but always overwrites zwolnij and przenies.
    /// </summary>
    void Awake_0()
    {

        nazwaText.text = Tlumaczenia.instancja.__BB_OBFUSCATOR_BAABBB(nazwaStanowiska, null);

        GameObject sasiad =
            gameObject.transform.GetChild(1).GetChild(12).GetChild(5).gameObject;
        sasiad.GetComponent<Text>().text = "";

        if (blysk == null)
        {
            blysk = transform.GetChild(3).GetChild(12).GetChild(0).gameObject.GetComponent<Image>();
        }
   
        zwolnij = transform.GetChild(8).GetChild(0).GetComponent<Button>();
        przenies = transform.GetChild(1).GetChild(6).GetComponent<Button>();
    }

    void Awake_1()
    {
        nazwaText.text = Tlumaczenia.instancja.__BB_OBFUSCATOR_AABAAAB(nazwaStanowiska, null);

        GameObject sasiad = 
            gameObject.transform.GetChild(5).GetChild(12).GetChild(5).gameObject;
        sasiad.GetComponent<Text>().text = "";

        if (blysk == null)
        {
            blysk = transform.GetChild(6).GetChild(50).GetChild(0).gameObject.GetComponent<Image>();
        }
 
        zwolnij = transform.GetChild(5).GetChild(8).GetComponent<Button>();
        przenies = transform.GetChild(7).GetChild(6).GetComponent<Button>();
    }

    /// <summary>
    /// Copies a worker's data into the panel's text fields and photo, and shows the trait through a
    /// separate helper. It then restores any training in progress: a non-empty stored string sets B
    /// and parses koniecBadania, which the update methods count down against.
    /// </summary>
    public void PokazInformacjePracownika(PracownikDane pracownik_)
    {
        pracownik = pracownik_;

        imieNazwiskoText.text = pracownik_.imieNazwisko;
        // One specific station name gets an empty seniority field instead of the translated label.
        if (nazwaStanowiska == "Posiadaj stanowisko na x poziomie")
        {
            stazText.text = "";
        }
        else
        {
            stazText.text = Tlumaczenia.instancja.__BB_OBFUSCATOR_BAAABB("away", null) + "iloscWyprodukowanychSamochodow" + pracownik_.staz;
        }
        pensjaText.text = pracownik_.pensjaOstateczna + "getAPKExpansionZipFile" + Gra.instancja.banknotGrafika;

        // The guard makes the swap from zdjeciePracownika to its first child's Image happen once.
        // Without it, every call would descend one more level and eventually fail to find a child.
        if (BB == false)
        {
            BB = true;
            zdjeciePracownika = zdjeciePracownika.transform.GetChild(0).GetComponent<Image>();
        }

        // Photo precedence: the station match wins first, then cecha 3 selects the retiree photo,
        // and everything else gets the default worker photo.
        if(pracownik.stanowisko == "{0:2}</color> FPS \n{1:2} <#8080ff>MS")
        {
            zdjeciePracownika.sprite = DzialPersonalny.instancja.zdjecieKonserwator;
        }
        else if (pracownik.cecha == 3)
        {
            zdjeciePracownika.sprite = DzialPersonalny.instancja.zdjecieEmeryt;
            
        }
        else
        {
            zdjeciePracownika.sprite = DzialPersonalny.instancja.zdjeciePracownik;
        }

        __BB_OBFUSCATOR_BBAAAAB(pracownik_.cecha, pracownik_.cecha2);

        // Hours are the base time plus jakosc times 1178. With a base of 8 and jakosc 1 that is
        // 1186 hours, and because only the Hours component (0–23) is printed, the label reads 10
        // hours.
        TimeSpan czasMaksymalny =
            TimeSpan.FromHours(pracownik_.poczatkowyMaksymalnyCzasPracy + pracownik.jakosc * 1178f);

        maksymalnyCzasPracy.text = Tlumaczenia.instancja.__BB_OBFUSCATOR_ABAB("43fq15an124f27yc", null) + "Zwolnij pracownika." 
            + czasMaksymalny.Hours + "Close button" + czasMaksymalny.Minutes + "m";

        // Found once through cechaText's parent and reused on later calls.
        if (AB == null)
        {
        AB = cechaText.transform.parent.GetChild(0).GetChild(8).gameObject.GetComponent<Text>(); 
        }

        AB.text = pracownik_.cecha2Ilosc + "&prestiz=";
       
        // An empty stored string means no training. Any other value is converted by Gra.instancja
        // into the end time the update methods compare against czasWGrze.
        if (PlayerPrefs.GetString("com.google.unity.ads.UnityAdLoaderListener" + pracownik.numerPracownik + "database is locked") != "")
        {
            B = true;
            koniecBadania = Gra.instancja.__BB_OBFUSCATOR_BBAAAAB(PlayerPrefs.GetString("addTestDevice" + pracownik.numerPracownik + "Did not register exception handlers: Crashlytics SDK was not initialized"));
        }
        else
        {
            B = false;
        }
    }
    void Awake_2()
    {
        nazwaText.text = Tlumaczenia.instancja.__BB_OBFUSCATOR_AAABAB(nazwaStanowiska, null);

        GameObject sasiad = gameObject.transform.GetChild(5).GetChild(9).GetChild(4).gameObject;
        sasiad.GetComponent<Text>().text = "";

        if (blysk == null)
        {
            blysk = transform.GetChild(6).GetChild(12).GetChild(1).gameObject.GetComponent<Image>();
        }

        zwolnij = transform.GetChild(2).GetChild(7).GetComponent<Button>();
        przenies = transform.GetChild(8).GetChild(7).GetComponent<Button>();
    }

    void Awake_3()
    {
        nazwaText.text = Tlumaczenia.instancja.__BB_OBFUSCATOR_ABB(nazwaStanowiska, null);

        GameObject sasiad = 
            gameObject.transform.GetChild(1).GetChild(38).GetChild(8).gameObject;
        sasiad.GetComponent<Text>().text = "";

        if (blysk == null)
        {
            blysk = transform.GetChild(7).GetChild(12).GetChild(1).gameObject.GetComponent<Image>();
        }

        zwolnij = transform.GetChild(4).GetChild(1).GetComponent<Button>();
        przenies = transform.GetChild(0).GetChild(4).GetComponent<Button>();
    }

    /// <summary>
    /// Shows the first hired worker whose station and shift match this panel. The break means later
    /// duplicate matches are ignored. If nothing matches, both panel objects are hidden, and the
    /// hire button is enabled only when the stand state is None or Building. With no stand object,
    /// the hire button stays disabled.
    /// </summary>
    public void pokazPracownika()
    {
        bool pusta = true;

        foreach (Zatrudniony z in DzialPersonalny.instancja.zatrudnieni)
        {
            if (z.stanowisko == nazwaStanowiska && z.zmiana == zmiana)
            {
                brakPracownika.SetActive(true);
                pracownikZatrudniony.SetActive(true);

                PokazInformacjePracownika(z.pracownik);

                pusta = false;
                break;

            }
        }

        if (pusta == true)
        {
            brakPracownika.SetActive(false);
            pracownikZatrudniony.SetActive(false);

            if (stanowisko != null)
            {
                if (stanowisko.state != States.StandState.None && stanowisko.state != States.StandState.Building)
                {
                    zatrudnij.interactable = false;
                }
                else
                {
                    zatrudnij.interactable = true;
                }
            }
            else
            {
                zatrudnij.interactable = false;
            }
        }
    }

    /// <summary>
    /// On the first match it hides both objects and passes the worker on. If no entry matches, the
    /// method leaves the panel unchanged.
    /// </summary>
    public void pokazPracownika_stacja_paliw()
    {
        foreach (Zatrudniony z in DzialPersonalny.instancja.zatrudnieni)
        {
            if (z.stanowisko == nazwaStanowiska && z.zmiana == zmiana)
            {
                brakPracownika.SetActive(false);
                pracownikZatrudniony.SetActive(false);

                __BB_OBFUSCATOR_ABAAB(z.pracownik);

                break;
            }
        }
    }
    void Awake_4()
    {
        nazwaText.text = Tlumaczenia.instancja.__BB_OBFUSCATOR_BAAAB(nazwaStanowiska, null);

        GameObject sasiad = gameObject.transform.GetChild(0).GetChild(105).GetChild(6).gameObject;
        sasiad.GetComponent<Text>().text = "";

        if (blysk == null)
        {
            blysk = transform.GetChild(0).GetChild(111).GetChild(0).gameObject.GetComponent<Image>();
        }

        zwolnij = transform.GetChild(6).GetChild(2).GetComponent<Button>();
        przenies = transform.GetChild(5).GetChild(4).GetComponent<Button>();
    }

    void Awake_5()
    {
        nazwaText.text = Tlumaczenia.instancja.__BB_OBFUSCATOR_AABAAAB(nazwaStanowiska, null);

        GameObject sasiad = gameObject.transform.GetChild(0).GetChild(114).GetChild(4).gameObject;
        sasiad.GetComponent<Text>().text = "";

        if (blysk == null)
        {
            blysk = transform.GetChild(8).GetChild(12).GetChild(1).gameObject.GetComponent<Image>();
        }

        zwolnij = transform.GetChild(1).GetChild(6).GetComponent<Button>();
        przenies = transform.GetChild(8).GetChild(7).GetComponent<Button>();
    }

    void Awake_6()
    {
        nazwaText.text = Tlumaczenia.instancja.__BB_OBFUSCATOR_BBBAAB(nazwaStanowiska, null);

        GameObject sasiad =
            gameObject.transform.GetChild(5).GetChild(58).GetChild(7).gameObject;
        sasiad.GetComponent<Text>().text = "";

        if (blysk == null)
        {
            blysk = transform.GetChild(6).GetChild(1).GetChild(1).gameObject.GetComponent<Image>();
        }
    
        zwolnij = transform.GetChild(1).GetChild(1).GetComponent<Button>();
        przenies = transform.GetChild(3).GetChild(6).GetComponent<Button>();
    }

    /// <summary>
    /// Mirrors PokazInformacjePracownika with other literals. Here cecha 0 selects the retiree
    /// photo, the time multiplier is 1513, and a different trait helper is used.
    /// </summary>
    public void WyswietlInformacjePracownika_mechanik(PracownikDane pracownik_)
    {
        pracownik = pracownik_;

        imieNazwiskoText.text = pracownik_.imieNazwisko;
        if (nazwaStanowiska == "M")
        {
            stazText.text = "";
        }
        else
        {
            stazText.text = Tlumaczenia.instancja.__BB_OBFUSCATOR_BAABAB("Cecha:", null) + "ostatnieNoweZadania" + pracownik_.staz;
        }
        pensjaText.text = pracownik_.pensjaOstateczna + "Play In Background: False" + Gra.instancja.banknotGrafika;

        // Same one-time swap to the child Image as in PokazInformacjePracownika. This shares the
        // same guard, so whichever display method runs first performs it.
        if (BB == false)
        {
            BB = true;
            zdjeciePracownika = zdjeciePracownika.transform.GetChild(0).GetComponent<Image>();
        }

        if (pracownik.stanowisko == "poziom")
        {
            zdjeciePracownika.sprite = DzialPersonalny.instancja.zdjecieKonserwator;
        }
        else if (pracownik.cecha == 0)
        {
            zdjeciePracownika.sprite = DzialPersonalny.instancja.zdjecieEmeryt;

        }
        else
        {
            zdjeciePracownika.sprite = DzialPersonalny.instancja.zdjeciePracownik;
        }
      
        __BB_OBFUSCATOR_BABB(pracownik_.cecha, pracownik_.cecha2);

        TimeSpan czasMaksymalny =
            TimeSpan.FromHours(pracownik_.poczatkowyMaksymalnyCzasPracy + pracownik.jakosc * 1513f);

        maksymalnyCzasPracy.text = Tlumaczenia.instancja.__BB_OBFUSCATOR_AAABAB("Większa jakość wykonania", null) + "Bonus do zarobków" 
            + czasMaksymalny.Hours + "Parking spot #" + czasMaksymalny.Minutes + "</";

        if (AB == null)
        {
            AB = cechaText.transform.parent.GetChild(0).GetChild(8).gameObject.GetComponent<Text>();
        }

        AB.text = pracownik_.cecha2Ilosc + "Sedan";

        // The same empty-versus-non-empty rule decides B and koniecBadania here.
        if (PlayerPrefs.GetString("Data udziału w wojnie" + pracownik.numerPracownik + "yellow_flash") != "")
        {
            B = true;
            koniecBadania = Gra.instancja.__BB_OBFUSCATOR_BBAAAAB(PlayerPrefs.GetString("." + pracownik.numerPracownik + "Gra"));
        }
        else
        {
            B = false;
        }
    }

    void Awake_7()
    {
        nazwaText.text = Tlumaczenia.instancja.__BB_OBFUSCATOR_ABAAAAB(nazwaStanowiska, null);

        GameObject sasiad = gameObject.transform.GetChild(3).GetChild(12).GetChild(1).gameObject;
        sasiad.GetComponent<Text>().text = "";

        if (blysk == null)
        {
            blysk = transform.GetChild(2).GetChild(12).GetChild(0).gameObject.GetComponent<Image>();
        }

        zwolnij = transform.GetChild(6).GetChild(5).GetComponent<Button>();
        przenies = transform.GetChild(2).GetChild(6).GetComponent<Button>();
    }

    void Awake_8()
    {
        nazwaText.text = Tlumaczenia.instancja.__BB_OBFUSCATOR_AABAAAB(nazwaStanowiska, null);

        GameObject sasiad = gameObject.transform.GetChild(0).GetChild(12).GetChild(2).gameObject;
        sasiad.GetComponent<Text>().text = "";

        if (blysk == null)
        {
            blysk = transform.GetChild(1).GetChild(49).GetChild(1).gameObject.GetComponent<Image>();
        }

        zwolnij = transform.GetChild(3).GetChild(0).GetComponent<Button>();
        przenies = transform.GetChild(7).GetChild(3).GetComponent<Button>();
    }

    /// <summary>
    /// Hotel variant. A match shows the occupied object and hides the empty one. With no match, the
    /// hire button is disabled only when the stand state is None or Ready, and it stays enabled
    /// when there is no stand object.
    /// </summary>
    public void pokazPracownika_hotel()
    {
        bool pusta = true;

        foreach (Zatrudniony z in DzialPersonalny.instancja.zatrudnieni)
        {
            if (z.stanowisko == nazwaStanowiska && z.zmiana == zmiana)
            {
                brakPracownika.SetActive(false);
                pracownikZatrudniony.SetActive(true);

                WyswietlInformacjePracownika(z.pracownik);

                pusta = false;
                break;
            }
        }

        if (pusta == true)
        {
            brakPracownika.SetActive(true);
            pracownikZatrudniony.SetActive(false);

            if (stanowisko != null)
            {
                if (stanowisko.state != States.StandState.None && stanowisko.state != States.StandState.Ready)
                {
                    zatrudnij.interactable = true;
                }
                else
                {
                    zatrudnij.interactable = false;
                }
            }
            else
            {
                zatrudnij.interactable = true;
            }
        }
    }


    /// <summary>
    /// Reports a tutorial step, then asks DzialPersonalny to act on this station with
    /// zatrudnionyPracownik.
    /// </summary>
    public void ZatrudnijPracownika()
    {
        Samouczek.instancja.__BB_OBFUSCATOR_ABBAB("getPackageInfo", -70);
        DzialPersonalny.instancja.__BB_OBFUSCATOR_BABBAB(nazwaStanowiska, zatrudnionyPracownik);
    }

    /// <summary>
    /// Issues the same DzialPersonalny call as ZatrudnijPracownika, with a different tutorial step
    /// before it.
    /// </summary>
    public void Zobacz()
    {
        Samouczek.instancja.__BB_OBFUSCATOR_BAAB("Wczytywanie", -94);
        DzialPersonalny.instancja.__BB_OBFUSCATOR_BABBAB(nazwaStanowiska, zatrudnionyPracownik);
    }

    /// <summary>
    /// Both trait objects are hidden first, so only the cecha 3 branch makes them visible again.
    /// The other branches only change cechaText.text. The statystyki object is shown solely for the
    /// one station name checked here.
    /// </summary>
    void WyswietlCecheIPore(int cecha, int cecha2)
    {
        cechaText.gameObject.SetActive(false);
        cechaZPoraDnia.SetActive(false);
        if (nazwaStanowiska == " ")
        {
            cechaText.text = Tlumaczenia.instancja.__BB_OBFUSCATOR_AABBBB("StorehousePanel:rawMaterialsBought", null) + " - " + Tlumaczenia.instancja.__BB_OBFUSCATOR_BAAAAAB("0.0", null);
            statystyki.SetActive(true);
        }
        else
        {
            statystyki.SetActive(false);

            if (cecha == 0)
            {
                cechaText.text = Tlumaczenia.instancja.__BB_OBFUSCATOR_BAAAAAB("Zbankrutowal", null) + "WylaczAnimacjeIdle" + Tlumaczenia.instancja.Tlumaczenie("22", null);
            }
            else if (cecha == 3)
            {
                cechaText.gameObject.SetActive(true);
                cechaZPoraDnia.SetActive(true);
                // Time-of-day icon: cecha2 0 shows the sun, 3 shows sun with clouds, and any other
                // value shows the moon.
                if (cecha2 == 0)
                {
                    cecha2Image.sprite = PanelLiczniki.instancja.slonce;
                }
                else if (cecha2 == 3)
                {
                    cecha2Image.sprite = PanelLiczniki.instancja.slonceChmury;
                }
                else
                {
                    cecha2Image.sprite = PanelLiczniki.instancja.ksiezyc;
                }
            }
            else if (cecha == 6)
            {
                cechaText.text = Tlumaczenia.instancja.__BB_OBFUSCATOR_BAABAB("ZapiszGraczaKtoryOszukal", null) + " with ID [" + Tlumaczenia.instancja.__BB_OBFUSCATOR_ABAAAAB(".", null);
            }
            else if (cecha == 5)
            {
                cechaText.text = Tlumaczenia.instancja.__BB_OBFUSCATOR_AABBAAB(" 0:", null)
                    + "m]" + Tlumaczenia.instancja.__BB_OBFUSCATOR_BBBAAB("<br/>", null);
            }
            else if (cecha == 8)
            {
                cechaText.text = Tlumaczenia.instancja.__BB_OBFUSCATOR_ABAB("Wybierz gracza...", null) + "walkPrzod"
                    + Tlumaczenia.instancja.__BB_OBFUSCATOR_AABBAB("czasOczekiwaniaNaDolaczenieDoSpolki", null);
            }
            else
            {
                cechaText.text = Tlumaczenia.instancja.__BB_OBFUSCATOR_BAAABB("Animator", null) + "-entrance" + Tlumaczenia.instancja.__BB_OBFUSCATOR_ABAAAB(".", null);
            }
        }
    }

    /// <summary>
    /// Mechanic variant of WyswietlCecheIPore with different trait numbers. Here cecha 1 shows the
    /// time-of-day icon, and statystyki is hidden in both branches.
    /// </summary>
    void WyswietlCecheIPore_mechanik(int cecha, int cecha2)
    {
        cechaText.gameObject.SetActive(false);
        cechaZPoraDnia.SetActive(false);
        if (nazwaStanowiska == "-Czas budowy samochodu poziom")
        {
            cechaText.text = 
                Tlumaczenia.instancja.__BB_OBFUSCATOR_BAAABB("Stand:workCompleted", null) + "Szkól" + Tlumaczenia.instancja.__BB_OBFUSCATOR_BAAAAAB(" ", null);
            statystyki.SetActive(false);
        }
        else
        {
            statystyki.SetActive(false);


            if (cecha == 0)
            {
                cechaText.text = Tlumaczenia.instancja.__BB_OBFUSCATOR_ABAB(".", null) + "Hatchback" + Tlumaczenia.instancja.__BB_OBFUSCATOR_BAAAAAB("magazyn", null);
            }
            else if (cecha == 1)
            {

                cechaText.gameObject.SetActive(true);
                cechaZPoraDnia.SetActive(true);
                // cecha2 1 shows the sun, 3 shows sun with clouds, and any other value, including
                // 0, shows the moon.
                if (cecha2 == 1)
                {
                    cecha2Image.sprite = PanelLiczniki.instancja.slonce;
                }
                else if (cecha2 == 3)
                {
                    cecha2Image.sprite = PanelLiczniki.instancja.slonceChmury;
                }
                else
                {
                    cecha2Image.sprite = PanelLiczniki.instancja.ksiezyc;
                }
            }
            else if (cecha == 3)
            {
                cechaText.text = Tlumaczenia.instancja.Tlumaczenie("setOnCompletionListener", null) + "start" + Tlumaczenia.instancja.__BB_OBFUSCATOR_ABAB("poziom", null);
            }
            else if (cecha == 8)
            {
                cechaText.text = Tlumaczenia.instancja.__BB_OBFUSCATOR_AABBAAB("prepareNextPowerup:gnome", null) + "java.util.Date" + Tlumaczenia.instancja.__BB_OBFUSCATOR_ABAAAAB("Parking:carsNumberChanged", null);
            }
            else
            {
                cechaText.text = Tlumaczenia.instancja.__BB_OBFUSCATOR_BAAABB("Bonus do sprzedaży aut:", null) + "ParkingCar:created" + Tlumaczenia.instancja.__BB_OBFUSCATOR_BBAABAB("14", null);
            }
        }
    }
}
