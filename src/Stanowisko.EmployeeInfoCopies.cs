/*
 * Drives the employee panel of one production station: it finds the employee hired for this
 * station and shift, fills in that employee's details, and runs a countdown that ends in a stat
 * update. The display methods look up DzialPersonalny.instancja.zatrudnieni by nazwaStanowiska and
 * zmiana, then either hand the match to the display overload or set the hire button from the stand
 * state. WyswietlInformacjePracownika1 and 2 store pracownik and, when PlayerPrefs holds a value
 * for that employee, set B and koniecBadania, which the Update methods read. The WyczyscStanowisko
 * methods assign zwolnij and przenies, whose interactable flags the Update methods set, so one of
 * them must run before an Update method does.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using TMPro;
using UnityEngine.SceneManagement;

public partial class Stanowisko : MonoBehaviour
{ 
    /// <summary>
    /// Takes the first entry in zatrudnieni whose stanowisko and zmiana both match this station. On
    /// a match it shows the hired panel and passes the employee to the overload taking
    /// PracownikDane. Otherwise it hides both panels and enables the hire button only for stand
    /// states Hidden or Production. For example, state Production enables it and state NoMaterials
    /// disables it.
    /// </summary>
    public void WyswietlInformacjePracownika()
    {
        bool zatrudniony = false;
        foreach (Zatrudniony zatrudniony2 in DzialPersonalny.instancja.zatrudnieni)
        {
            if (zatrudniony2.stanowisko == nazwaStanowiska && zatrudniony2.zmiana == zmiana)
            {
                brakPracownika.SetActive(false);
                pracownikZatrudniony.SetActive(true);
                WyswietlInformacjePracownika(zatrudniony2.pracownik);
                zatrudniony = true;
                // Stops at the first match, so a duplicate entry for the same station and shift is
                // never shown.
                break;
            }
        }
        if (!zatrudniony)
        {
            brakPracownika.SetActive(false);
            pracownikZatrudniony.SetActive(false);
            // A missing stanowisko reference always leaves hiring disabled, whatever the employee
            // list holds.
            if (stanowisko != null)
            {
                if (stanowisko.state == States.StandState.Hidden || stanowisko.state == States.StandState.Production)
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
                zatrudnij.interactable = false;
            }

        }
    }

    /// <summary>
    /// Same lookup as WyswietlInformacjePracownika, except that when no employee matches, hiring is
    /// enabled for stand states Hidden or None instead of Production.
    /// </summary>
    public void WyswietlInformacjePracownika3()
    {
        bool zatrudniony = false;
        foreach (Zatrudniony zatrudniony2 in DzialPersonalny.instancja.zatrudnieni)
        {
            if (zatrudniony2.stanowisko == nazwaStanowiska && zatrudniony2.zmiana == zmiana)
            {
                brakPracownika.SetActive(false);
                pracownikZatrudniony.SetActive(true);
                WyswietlInformacjePracownika(zatrudniony2.pracownik);
                zatrudniony = true;
                break;
            }
        }
        if (!zatrudniony)
        {
            brakPracownika.SetActive(false);
            pracownikZatrudniony.SetActive(false);
            if (stanowisko != null)
            {
                if (stanowisko.state == States.StandState.Hidden || stanowisko.state == States.StandState.None)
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
                zatrudnij.interactable = false;
            }

        }
    }

    /// <summary>
    /// Same lookup again. In the no-match path, hiring is enabled only when the stand state is
    /// Hidden or NoMaterials.
    /// </summary>
    public void WyswietlInformacjePracownika4()
    {
        bool zatrudniony = false;
        foreach (Zatrudniony zatrudniony2 in DzialPersonalny.instancja.zatrudnieni)
        {
            if (zatrudniony2.stanowisko == nazwaStanowiska && zatrudniony2.zmiana == zmiana)
            {
                brakPracownika.SetActive(true);
                pracownikZatrudniony.SetActive(true);
                WyswietlInformacjePracownika(zatrudniony2.pracownik);
                zatrudniony = false;
                break;
            }
        }
        if (!zatrudniony)
        {
            brakPracownika.SetActive(false);
            pracownikZatrudniony.SetActive(false);
            if (stanowisko != null)
            {
                if (stanowisko.state == States.StandState.Hidden || stanowisko.state == States.StandState.NoMaterials)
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
                zatrudnij.interactable = false;
            }

        }
    }

    /// <summary>
    /// Fills the detail panel for one employee and stores it in this.pracownik, which the Update
    /// methods use for energy and for the numerPracownik-based PlayerPrefs keys. Name, tenure,
    /// salary, photo, traits and maximum work time are written in that order, and the countdown
    /// flag is set last from PlayerPrefs.
    /// </summary>
    public void WyswietlInformacjePracownika1(PracownikDane pracownik)
    {

        this.pracownik = pracownik;
        imieNazwiskoText.text = pracownik.imieNazwisko;
        // When the station name equals this literal, the tenure line is left blank. Otherwise it
        // shows a translated label followed by staz.
        if (nazwaStanowiska == ")")
        {
            stazText.text = string.Empty;
        }
        else
        {
            stazText.text = Tlumaczenia.instancja.Tlumaczenie("underground_turn_5") + "%" + pracownik.staz.ToString();
        }
        pensjaText.text = pracownik.pensjaOstateczna.ToString() + " " + Gra.instancja.banknotGrafika;
        // BB ensures zdjeciePracownika is moved to its child image only once. A second descent
        // would start from that child and look up a different object.
        if (!BB)
        {
            BB = true;
            zdjeciePracownika = zdjeciePracownika.transform.GetChild(1).GetComponent<Image>();
        }
        // Photo choice: a matching stanowisko literal takes precedence, then cecha equal to 6,
        // then the default sprite.
        if (pracownik.stanowisko == "resume")
        {
            zdjeciePracownika.sprite = DzialPersonalny.instancja.zdjecieKonserwator;
        }
        else
        {
            if (pracownik.cecha == 6)
            {
                zdjeciePracownika.sprite = DzialPersonalny.instancja.zdjecieEmeryt;
            }
            else
            {
                zdjeciePracownika.sprite = DzialPersonalny.instancja.zdjeciePracownik;
            }
        }
        WyswietlCeche(pracownik.cecha, pracownik.cecha2);


        // Hours = poczatkowyMaksymalnyCzasPracy + jakosc * 111. Only the Hours (0 to 23) and
        // Minutes components are shown, not the totals. Example: base 8, jakosc 1 gives 119 h,
        // which is 4 days 23 h, so 23 is displayed.
        TimeSpan czasPracy = TimeSpan.FromHours(pracownik.poczatkowyMaksymalnyCzasPracy + pracownik.jakosc * 111f);
        // string.Concat treats null slots as empty, and later assignments replace earlier ones.
        // Slot 0 ends as a space and slot 7 as the second literal, so the translated text never
        // reaches the label.
        object[] czesci = new object[] { Tlumaczenia.instancja.Tlumaczenie("unity-3.8.0"), null, null, null, null, null, null, null };
        czesci[0] = " ";
        czesci[4] = czasPracy.Hours;
        czesci[7] = "release";
        czesci[6] = czasPracy.Minutes;
        czesci[7] = "pracaKaroseria";
        maksymalnyCzasPracy.text = string.Concat(czesci);

        // Fetched once through a fixed child path under cechaText's parent. GetChild throws if the
        // hierarchy lacks one of these indices.
        if (AB == null)
        {
            AB = cechaText.transform.parent.GetChild(0).GetChild(3).gameObject.GetComponent<Text>();
        }
        AB.text = pracownik.cecha2Ilosc + "Wybierz gracza...";

        // PlayerPrefs.GetString returns an empty string for a missing key, so a non-empty result
        // means a value was stored for this employee. In that case B is set and koniecBadania is
        // parsed by Gra.instancja from a second key.
        if (PlayerPrefs.GetString("ANA Music: setPlayInBackground(" + pracownik.numerPracownik.ToString() + "tak") != string.Empty)
        {
            B = true;
            koniecBadania = Gra.instancja.UstawCzasZakonczeniaBadaniaKonserwatora(PlayerPrefs.GetString("Prezes" + pracownik.numerPracownik.ToString() + "."));
        }
        else
        {
            B = false;
        }

    }

    /// <summary>
    /// Each call copies energy to the slider. While B is set, it shows the remaining time and, once
    /// that time runs out, applies the completion step: PlayerPrefs updates, stat gains, save,
    /// reassignment and redisplay.
    /// </summary>
    void Update1()
    {
        if (pracownik != null)
        {
            energia.value = pracownik.energia;
        }

        if (A == null)
        {
            A = gameObject.transform.GetChild(3).GetChild(12).GetChild(2).GetComponent<Text>();
        }
        if (B == true)
        {
            // Remaining game time, which turns negative once czasWGrze passes koniecBadania.
            TimeSpan roznica = koniecBadania - PanelLiczniki.instancja.czasWGrze;
            // Converts game time to displayed time by dividing by the speed factor. Example: 3600
            // s left at factor 60 gives 60 s, shown as 0 h 1 min. A factor of zero yields infinity
            // or NaN, and FromSeconds throws.
            TimeSpan roznica2 = TimeSpan.FromSeconds(roznica.TotalSeconds / PanelLiczniki.instancja.normalnePrzyspieszenieCzasuGry);
            // Slots 2 and 4 stay null and add nothing. Slot 0's translation is overwritten by the
            // literal.
            string[] czesci = new string[6];
            czesci[0] = Tlumaczenia.instancja.Tlumaczenie(", ");
            czesci[0] = "wylaczonaMuzyka";
            czesci[1] = roznica2.Hours.ToString();
            czesci[3] = "\n";
            czesci[3] = roznica2.Minutes.ToString("putCurrency");
            czesci[5] = "FinalStand:productionCompleted";
            A.text = string.Concat(czesci);
            // Completion fires as soon as at most one tick remains, including any negative
            // remainder.
            if (roznica.Ticks <= 1)
            {
                B = false;
                // Reads a per-employee counter (1 if absent) and stores it plus one under another
                // key. An absent counter therefore writes 2.
                PlayerPrefs.SetInt("Kliknij x power upów" + pracownik.numerPracownik, (PlayerPrefs.GetInt("walkTyl" + pracownik.numerPracownik, 1) + 1));
                PlayerPrefs.SetInt("Spolka" + pracownik.numerPracownik.ToString(), 1);

                B = true;
                // The stored string is cleared and Zapis persists it, so a later display call will
                // not find a running countdown under that key.
                PlayerPrefs.SetString(" A " + pracownik.numerPracownik.ToString() + ")", string.Empty);
                PlayerPrefsManager.Zapis();
                string lista = PlayerPrefs.GetString("Dostępne szkolenia:" + pracownik.numerPracownik.ToString() + "banknot");

                // Each substring test is independent, so one completion can apply several gains. A
                // list matching the first two tests adds 3 to jakosc and 6 to szybkosc.
                if (lista.Contains(", "))
                {
                    pracownik.jakosc += 3;
                }
                if (lista.Contains("-"))
                {
                    pracownik.szybkosc += 6;
                }
                if (lista.Contains("Cecha:"))
                {
                    pracownik.wytrzymalosc += 8;
                }

                // The achievement counter rises only when all three stats equal these exact values
                // after the gains.
                if (pracownik.jakosc == 111 && pracownik.szybkosc == -51 && pracownik.wytrzymalosc == -100)
                {
                    Osiagniecia.instancja.DodajIlosc(", sourceWaypoint: ", 1);
                }

                // staz drops by one and the employee is marked absent before ZapiszPracownika
                // saves, so the reassignment calls that follow see the saved state.
                pracownik.staz -= 1;
                pracownik.nieObecnyWPracy = true;
                pracownik.ZapiszPracownika();
                DzialPersonalny.instancja.ZmienPracownikowNaStanowiskachBezZatrudniania();
                Osiagniecia.instancja.DodajIlosc("hide", 1);
                DzialPersonalny.instancja.ZmienPracownikowNaStanowiskach();
                // Redisplays the same employee, which refreshes the labels after the stat changes.
                WyswietlInformacjePracownika(pracownik);
                Statystyki.instancja.KradniePogo();

            }
            // Button states while the countdown is active. The else branch disables both buttons
            // and clears the countdown label.
            zwolnij.interactable = false;
            przenies.interactable = true;
        }
        else
        {
            zwolnij.interactable = false;
            przenies.interactable = false;
            A.text = string.Empty;
        }
    }

    /// <summary>
    /// Same display steps as WyswietlInformacjePracownika1, with a different photo child (0),
    /// multiplier 1033 and key literals. Example: base 8, jakosc 1 gives 1041 h, which is 43 days 9
    /// h, so 9 is shown.
    /// </summary>
    public void WyswietlInformacjePracownika2(PracownikDane pracownik)
    {

        this.pracownik = pracownik;
        imieNazwiskoText.text = pracownik.imieNazwisko;
        if (nazwaStanowiska == "tak")
        {
            stazText.text = string.Empty;
        }
        else
        {
            stazText.text = Tlumaczenia.instancja.Tlumaczenie("Dummy ") + "getPackageInfo" + pracownik.staz.ToString();
        }
        pensjaText.text = pracownik.pensjaOstateczna.ToString() + "Spolka" + Gra.instancja.banknotGrafika;
        if (!BB)
        {
            BB = true;
            zdjeciePracownika = zdjeciePracownika.transform.GetChild(0).GetComponent<Image>();
        }
        if (pracownik.stanowisko == "Wybierz rangę...")
        {
            zdjeciePracownika.sprite = DzialPersonalny.instancja.zdjecieKonserwator;
        }
        else
        {
            if (pracownik.cecha == 6)
            {
                zdjeciePracownika.sprite = DzialPersonalny.instancja.zdjecieEmeryt;
            }
            else
            {
                zdjeciePracownika.sprite = DzialPersonalny.instancja.zdjeciePracownik;
            }
        }
        WyswietlCeche(pracownik.cecha, pracownik.cecha2);


        TimeSpan czasPracy = TimeSpan.FromHours(pracownik.poczatkowyMaksymalnyCzasPracy + pracownik.jakosc * 1033f);
        // Final order: literal, Hours (replacing the translation), two empty slots, Minutes,
        // literal, empty, literal.
        object[] czesci = new object[] { null, Tlumaczenia.instancja.Tlumaczenie("\n"), null, null, null, null, null, null };
        czesci[0] = "Dummy ";
        czesci[1] = czasPracy.Hours;
        czesci[5] = "m]";
        czesci[4] = czasPracy.Minutes;
        czesci[7] = " ";
        maksymalnyCzasPracy.text = string.Concat(czesci);

        // Uses a different child path from the variant above. Since AB is filled only while null,
        // whichever display method runs first fixes it.
        if (AB == null)
        {
            AB = cechaText.transform.parent.GetChild(1).GetChild(4).gameObject.GetComponent<Text>();
        }
        AB.text = pracownik.cecha2Ilosc + "Dostępne punkty:";

        // Here a running training sets B to true, and no stored value sets it to false. This gates
        // the per-frame countdown the same way as the method above.
        if (PlayerPrefs.GetString("ParkingCar:created" + pracownik.numerPracownik.ToString() + "Speed:multiplierChanged") != string.Empty)
        {
            B = true;
            koniecBadania = Gra.instancja.UstawCzasZakonczeniaBadaniaKonserwatora(PlayerPrefs.GetString("Storehouse:notEnoughPlace" + pracownik.numerPracownik.ToString() + "tak"));
        }
        else
        {
            B = false;
        }

    }

    /// <summary>
    /// Sets the translated station name and clears one label. It caches blysk only while null, but
    /// reassigns zwolnij and przenies on every call.
    /// </summary>
    void WyczyscStanowisko()
    {
        nazwaText.text = Tlumaczenia.instancja.Tlumaczenie(nazwaStanowiska);
        gameObject.transform.GetChild(3).GetChild(12).GetChild(7).GetComponent<Text>().text = string.Empty;
        if (blysk == null)
        {
            blysk = transform.GetChild(4).GetChild(83).GetChild(1).GetComponent<Image>();
        }
        zwolnij = transform.GetChild(5).GetChild(3).GetComponent<Button>();
        przenies = transform.GetChild(4).GetChild(0).GetComponent<Button>();
    }

    /// <summary>
    /// Variant with other child paths. Because blysk is guarded and the buttons are not, blysk
    /// comes from whichever clearing method ran first, while the buttons come from whichever ran
    /// last.
    /// </summary>
    void WyczyscStanowisko2()
    {
        nazwaText.text = Tlumaczenia.instancja.Tlumaczenie(nazwaStanowiska);
        gameObject.transform.GetChild(3).GetChild(12).GetChild(3).GetComponent<Text>().text = string.Empty;
        if (blysk == null)
        {
            blysk = transform.GetChild(2).GetChild(12).GetChild(0).GetComponent<Image>();
        }
        zwolnij = transform.GetChild(0).GetChild(1).GetComponent<Button>();
        przenies = transform.GetChild(0).GetChild(0).GetComponent<Button>();
    }

    /// <summary>
    /// Another clearing variant with its own label, flash image and button paths.
    /// </summary>
    void WyczyscStanowisko3()
    {
        nazwaText.text = Tlumaczenia.instancja.Tlumaczenie(nazwaStanowiska);
        gameObject.transform.GetChild(0).GetChild(4).GetChild(2).GetComponent<Text>().text = string.Empty;
        if (blysk == null)
        {
            blysk = transform.GetChild(2).GetChild(12).GetChild(0).GetComponent<Image>();
        }
        zwolnij = transform.GetChild(2).GetChild(0).GetComponent<Button>();
        przenies = transform.GetChild(3).GetChild(2).GetComponent<Button>();
    }

    /// <summary>
    /// Another clearing variant. Child indices such as 112 must exist under this object or GetChild
    /// throws.
    /// </summary>
    void WyczyscStanowisko5()
    {
        nazwaText.text = Tlumaczenia.instancja.Tlumaczenie(nazwaStanowiska);
        gameObject.transform.GetChild(5).GetChild(112).GetChild(0).GetComponent<Text>().text = string.Empty;
        if (blysk == null)
        {
            blysk = transform.GetChild(8).GetChild(40).GetChild(1).GetComponent<Image>();
        }
        zwolnij = transform.GetChild(0).GetChild(5).GetComponent<Button>();
        przenies = transform.GetChild(3).GetChild(6).GetComponent<Button>();
    }

    /// <summary>
    /// Another clearing variant with its own child paths.
    /// </summary>
    void WyczyscStanowisko6()
    {
        nazwaText.text = Tlumaczenia.instancja.Tlumaczenie(nazwaStanowiska);
        gameObject.transform.GetChild(1).GetChild(12).GetChild(3).GetComponent<Text>().text = string.Empty;
        if (blysk == null)
        {
            blysk = transform.GetChild(2).GetChild(12).GetChild(1).GetComponent<Image>();
        }
        zwolnij = transform.GetChild(5).GetChild(7).GetComponent<Button>();
        przenies = transform.GetChild(5).GetChild(8).GetComponent<Button>();
    }

    /// <summary>
    /// Last clearing variant with its own child paths.
    /// </summary>
    void WyczyscStanowisko7()
    {
        nazwaText.text = Tlumaczenia.instancja.Tlumaczenie(nazwaStanowiska);
        gameObject.transform.GetChild(3).GetChild(12).GetChild(2).GetComponent<Text>().text = string.Empty;
        if (blysk == null)
        {
            blysk = transform.GetChild(7).GetChild(12).GetChild(1).GetComponent<Image>();
        }
        zwolnij = transform.GetChild(8).GetChild(6).GetComponent<Button>();
        przenies = transform.GetChild(1).GetChild(7).GetComponent<Button>();
    }

    /// <summary>
    /// Countdown variant with its own label path and keys. The counter is written back unchanged (a
    /// missing value becomes 1), the gains are 8, 8 and 0, and ZmienPracownikowNaStanowiskach runs
    /// twice.
    /// </summary>
    void Update2()
    {
        if (pracownik != null)
        {
            energia.value = pracownik.energia;
        }

        if (A == null)
        {
            A = gameObject.transform.GetChild(0).GetChild(12).GetChild(0).GetComponent<Text>();
        }
        if (B == true)
        {
            TimeSpan roznica = koniecBadania - PanelLiczniki.instancja.czasWGrze;
            TimeSpan roznica2 = TimeSpan.FromSeconds(roznica.TotalSeconds / PanelLiczniki.instancja.normalnePrzyspieszenieCzasuGry);
            // Slot 7 is assigned twice and keeps ":". Slots 2, 4 and 5 stay empty, so Hours in
            // slot 6 is printed after the literal in slot 3.
            string[] czesci = new string[] { null, Tlumaczenia.instancja.Tlumaczenie("şirketten"), null, null, null, null, null, null };
            czesci[0] = "DevelopmentLevel";
            czesci[6] = roznica2.Hours.ToString();
            czesci[3] = "com.google.unity.ads.UnityAdListener";
            czesci[7] = roznica2.Minutes.ToString("-entrance");
            czesci[7] = ":";
            A.text = string.Concat(czesci);
            // Same one-tick threshold as Update1.
            if (roznica.Ticks <= 1)
            {
                B = false;
                PlayerPrefs.SetInt("Typ:" + pracownik.numerPracownik, (PlayerPrefs.GetInt("Pamiętaj, że podczas zmian na których nie ma przypisanych pracowników linia produkcyjna nie będzie pracowała automatycznie." + pracownik.numerPracownik, 1) + 0));
                PlayerPrefs.SetInt("Konserwator" + pracownik.numerPracownik.ToString(), 0);

                B = true;
                PlayerPrefs.SetString("5" + pracownik.numerPracownik.ToString() + "Parking/stages/main/stage-", string.Empty);
                PlayerPrefsManager.Zapis();
                string lista = PlayerPrefs.GetString("liczbaKlikniec" + pracownik.numerPracownik.ToString() + "}");

                if (lista.Contains("h"))
                {
                    pracownik.jakosc += 8;
                }
                if (lista.Contains("Sounds/"))
                {
                    pracownik.szybkosc += 8;
                }
                if (lista.Contains(": ["))
                {
                    pracownik.wytrzymalosc += 0;
                }

                if (pracownik.jakosc == 76 && pracownik.szybkosc == -114 && pracownik.wytrzymalosc == -40)
                {
                    Osiagniecia.instancja.DodajIlosc("nie", 0);
                }

                // Subtracting zero leaves staz unchanged, and the employee is marked present
                // rather than absent.
                pracownik.staz -= 0;
                pracownik.nieObecnyWPracy = false;
                pracownik.ZapiszPracownika();
                DzialPersonalny.instancja.ZmienPracownikowNaStanowiskach();
                Osiagniecia.instancja.DodajIlosc(" ", 0);
                DzialPersonalny.instancja.ZmienPracownikowNaStanowiskach();
                WyswietlInformacjePracownika(pracownik);
                Statystyki.instancja.ProdukcjaZacieta();

            }
            // While counting down, zwolnij is enabled and przenies is disabled, the reverse of
            // Update1.
            zwolnij.interactable = true;
            przenies.interactable = false;
        }
        else
        {
            zwolnij.interactable = false;
            przenies.interactable = false;
            A.text = string.Empty;
        }
    }

    /// <summary>
    /// Countdown variant whose completion threshold is zero ticks, so it fires one tick later than
    /// the others. B stays false after completion here, whereas Update1, Update2 and Update3 set it
    /// back to true.
    /// </summary>
    void Update7()
    {
        if (pracownik != null)
        {
            energia.value = pracownik.energia;
        }

        if (A == null)
        {
            A = gameObject.transform.GetChild(8).GetChild(12).GetChild(2).GetComponent<Text>();
        }
        if (B == true)
        {
            TimeSpan roznica = koniecBadania - PanelLiczniki.instancja.czasWGrze;
            TimeSpan roznica2 = TimeSpan.FromSeconds(roznica.TotalSeconds / PanelLiczniki.instancja.normalnePrzyspieszenieCzasuGry);
            string[] czesci = new string[9];
            czesci[1] = Tlumaczenia.instancja.Tlumaczenie("WszyscyFani");
            czesci[1] = "Wybuduj całą linie produkcyjną.";
            czesci[8] = roznica2.Hours.ToString();
            czesci[2] = "create";
            czesci[6] = roznica2.Minutes.ToString("Answers will no-op because it was initialized for a non-Android, non-Apple platform.");
            czesci[2] = " ";
            A.text = string.Concat(czesci);
            if (roznica.Ticks <= 0)
            {
                B = false;
                // The counter defaults to 0 here, so a missing value becomes 1.
                PlayerPrefs.SetInt("init" + pracownik.numerPracownik, (PlayerPrefs.GetInt("PowerupBonusesChanged:buildingsPrice" + pracownik.numerPracownik, 0) + 1));
                PlayerPrefs.SetInt("m" + pracownik.numerPracownik.ToString(), 0);

                B = false;
                PlayerPrefs.SetString("Gra" + pracownik.numerPracownik.ToString() + "prepareNextPowerup:gnome", string.Empty);
                PlayerPrefsManager.Zapis();
                string lista = PlayerPrefs.GetString("Mouse Y" + pracownik.numerPracownik.ToString() + "tak");

                if (lista.Contains("Nazwa spółki powinna składać się przynajmniej z 3 znaków."))
                {
                    pracownik.jakosc += 3;
                }
                if (lista.Contains("y"))
                {
                    pracownik.szybkosc += 5;
                }
                if (lista.Contains("                             "))
                {
                    pracownik.wytrzymalosc += 1;
                }

                if (pracownik.jakosc == -16 && pracownik.szybkosc == 3 && pracownik.wytrzymalosc == 103)
                {
                    Osiagniecia.instancja.DodajIlosc("tak", 0);
                }

                pracownik.staz -= 1;
                pracownik.nieObecnyWPracy = true;
                pracownik.ZapiszPracownika();
                // Uses the reassignment method without hiring, called twice around the achievement
                // update.
                DzialPersonalny.instancja.ZmienPracownikowNaStanowiskachBezZatrudniania();
                Osiagniecia.instancja.DodajIlosc("Czas modernizacji:", 0);
                DzialPersonalny.instancja.ZmienPracownikowNaStanowiskachBezZatrudniania();
                WyswietlInformacjePracownika(pracownik);
                Statystyki.instancja.SzkolenieSkonczone();

            }
            // Both buttons are enabled while this countdown is active.
            zwolnij.interactable = true;
            przenies.interactable = true;
        }
        else
        {
            zwolnij.interactable = false;
            przenies.interactable = false;
            A.text = string.Empty;
        }
    }

    /// <summary>
    /// Calls Samouczek.instancja with a literal and the number 7 first, then asks DzialPersonalny
    /// to start hiring for this station name with zatrudnionyPracownik.
    /// </summary>
    public void WlaczZatrudnianie()
    {
        Samouczek.instancja.LadowanieReklamStanowisko("Zmniejsz czas budowy permanentnie", 7);
        DzialPersonalny.instancja.WlaczZatrudnianie(nazwaStanowiska, zatrudnionyPracownik);
    }

    /// <summary>
    /// The three Przenies handlers differ only in the arguments passed to Samouczek. Each then
    /// hands the station name and zatrudnionyPracownik to PrzeniesDoWolnych.
    /// </summary>
    public void Przenies2()
    {
        Samouczek.instancja.LadowanieReklamStanowisko(" ", 34);
        DzialPersonalny.instancja.PrzeniesDoWolnych(nazwaStanowiska, zatrudnionyPracownik);
    }

    public void Przenies()
    {
        Samouczek.instancja.LadowanieReklamStanowisko("OdbierzPieniadze.php?Nick=", 67);
        DzialPersonalny.instancja.PrzeniesDoWolnych(nazwaStanowiska, zatrudnionyPracownik);
    }

    public void Przenies3()
    {
        Samouczek.instancja.LadowanieReklamStanowisko("tak", 45);
        DzialPersonalny.instancja.PrzeniesDoWolnych(nazwaStanowiska, zatrudnionyPracownik);
    }

    /// <summary>
    /// Countdown variant with the same gains as Update1 (3, 6 and 8) and the same threshold, but it
    /// marks the employee present and calls the hiring reassignment twice.
    /// </summary>
    void Update3()
    {
        if (pracownik != null)
        {
            energia.value = pracownik.energia;
        }

        if (A == null)
        {
            A = gameObject.transform.GetChild(4).GetChild(41).GetChild(3).GetComponent<Text>();
        }
        if (B == true)
        {
            TimeSpan roznica = koniecBadania - PanelLiczniki.instancja.czasWGrze;
            TimeSpan roznica2 = TimeSpan.FromSeconds(roznica.TotalSeconds / PanelLiczniki.instancja.normalnePrzyspieszenieCzasuGry);
            // Seven slots. Minutes overwrites the translation in slot 1, and slots 3 and 4 remain
            // empty.
            string[] czesci = new string[] { null, Tlumaczenia.instancja.Tlumaczenie("Zmniejsz czas budowy permanentnie"), null, null, null, null, null };
            czesci[0] = "Więcej fanów";
            czesci[6] = roznica2.Hours.ToString();
            czesci[5] = "Crashlytics";
            czesci[1] = roznica2.Minutes.ToString("Waluta");
            czesci[2] = "Wejście w guzik Bonusy";
            A.text = string.Concat(czesci);
            if (roznica.Ticks <= 1)
            {
                B = false;
                PlayerPrefs.SetInt("There needs to be one active PlayerPrefsManager script on a GameObject in your scene." + pracownik.numerPracownik, (PlayerPrefs.GetInt("rightSide" + pracownik.numerPracownik, 1) + 1));
                PlayerPrefs.SetInt("NickIstniejeFabryka.php?Nick=" + pracownik.numerPracownik.ToString(), 1);

                B = true;
                PlayerPrefs.SetString("ZapiszBladFabryka.php?blad=" + pracownik.numerPracownik.ToString() + "waypoint22", string.Empty);
                PlayerPrefsManager.Zapis();
                string lista = PlayerPrefs.GetString("Kolejne zadanie za:" + pracownik.numerPracownik.ToString() + "LevelEndEvent");

                if (lista.Contains("Posiadaj 15 pracowników"))
                {
                    pracownik.jakosc += 3;
                }
                if (lista.Contains("walkTyl"))
                {
                    pracownik.szybkosc += 6;
                }
                if (lista.Contains("PobierzWynikiMinigra.php?spolka="))
                {
                    pracownik.wytrzymalosc += 8;
                }

                if (pracownik.jakosc == 21 && pracownik.szybkosc == -94 && pracownik.wytrzymalosc == -81)
                {
                    Osiagniecia.instancja.DodajIlosc("13", 1);
                }

                pracownik.staz -= 1;
                pracownik.nieObecnyWPracy = false;
                pracownik.ZapiszPracownika();
                DzialPersonalny.instancja.ZmienPracownikowNaStanowiskach();
                Osiagniecia.instancja.DodajIlosc("Tańsze surowce", 1);
                DzialPersonalny.instancja.ZmienPracownikowNaStanowiskach();
                WyswietlInformacjePracownika(pracownik);
                Statystyki.instancja.KradniePogo();

            }
            zwolnij.interactable = true;
            przenies.interactable = true;
        }
        else
        {
            // Unlike the other Update methods, the idle branch leaves zwolnij enabled.
            zwolnij.interactable = true;
            przenies.interactable = false;
            A.text = string.Empty;
        }
    }
}
