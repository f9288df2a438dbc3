/*
 * Drives the panel that shows one worker's stats and runs that worker's timed training.
 * WlaczStatysyki loads the worker behind the clicked button, sets the stat caps through
 * WyswietlCeche and restores any training still in progress from PlayerPrefs. Szkol randomly picks
 * which stats to raise and stores an end time on the game clock. Update counts down to that end
 * time, prices the crystal and ad skips, and at the end applies +5 to each picked stat and calls
 * SzkolenieSkonczone. The per-worker PlayerPrefs keys (training count, chosen stats, end time, ad
 * counter) carry this state between sessions.
 */
using ScottGarland;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Statystyki : MonoBehaviour
{
    #region deklaracja
    /// <summary>
    /// UI references and per-worker training state; the non-public fields are valid only for the
    /// worker last opened by WlaczStatysyki.
    /// </summary>
    public Text imieNazwiskoText;
    public Text stazText;
    public TMPro.TextMeshProUGUI pensjaText;
    public Text cechaText;
    public GameObject cechaZPoraDnia;
    public Image cecha2Image;
    public Image zdjeciePracownika;
    [HideInInspector]
    public PracownikDane pracownik;
    public GameObject statystyki;
    public Slider jakosc;
    public Slider szybkosc;
    public Slider wytrzymalosc;
    public GameObject jakoscPolowa;
    public GameObject szybkoscPolowa;
    public GameObject wytrzymaloscPolowa;
    public GameObject wytrzymaloscPoczatek;

    /// <summary>
    /// Training end time on the game clock held by PanelLiczniki; mirrored in the "-KoniecBadania"
    /// key.
    /// </summary>
    private DateTime czasWgrze;
    /// <summary>
    /// True while a training is running; Update does its countdown only when this is set.
    /// </summary>
    private bool szkolenie = false;
    public Slider szkolenieSlider;
    public Text pozostalyCzasSzkolenia;
    public GameObject informacjaOSzkoleniu;
    public GameObject trwajaceSzkolenie;
    public GameObject strzalkaPensja;
    public GameObject strzalkaJakosc;
    public GameObject strzalkaSzybkosc;
    public GameObject strzalkaWytrzymalosc;
    /// <summary>
    /// Space-separated names of the stats chosen for the current training, e.g. "jakosc szybkosc ";
    /// read with Contains, so order and spacing do not matter.
    /// </summary>
    string cecha;
    /// <summary>
    /// Stat caps set by WyswietlCeche: 50 by default, 100 for the stat(s) matching the worker's
    /// trait, 0 for endurance in the final else branch.
    /// </summary>
    int najwyzszaJakosc = 0;
    int najwyzszaSzybkosc = 0;
    int najwyzszaWytrzymalosc = 0;
    public Button szkol;
    /// <summary>
    /// Trainings already finished by this worker; the running training is number ileSzkolen + 1,
    /// which is the index passed to CzasSzkolenia and IloscKrysztalow.
    /// </summary>
    int ileSzkolen = 0;
    /// <summary>
    /// Set in Start so other scripts can reach the single panel instance.
    /// </summary>
    public static Statystyki instancja;

    public GameObject prawyJakosc;
    public GameObject prawySzybkosc;
    public GameObject prawyWytrzymalosc;
    public Text iloscKrysztalow;
    public Button skrocSzkolenieKrysztaly;
    public Text czasSzkolenia;
    public Button skrocSzkolenieReklama;
    #endregion

    #region szkolenia
    #region wlacz strzalki
    /// <summary>
    /// wlacza strzalki wzrostu na zmienianych statystykach
    /// </summary>
    void WlaczStrzalki()
    {
        // Shows arrows for the stats named in cecha; the salary arrow and green text appear for
        // every trait except 5.
        if (cecha.Contains(("jakosc")))
        {
            strzalkaJakosc.SetActive(true);
        }
        if (cecha.Contains(("szybkosc")))
        {
            strzalkaSzybkosc.SetActive(true);
        }
        if (cecha.Contains(("wytrzymalosc")))
        {
            strzalkaWytrzymalosc.SetActive(true);
        }
        if (pracownik.cecha != 5)
        {
            strzalkaPensja.SetActive(true);
            pensjaText.color = new Color(46f / 255, 191 / 255f, 0 / 255f);
        }
    }

    /// <summary>
    /// dodaje czas do szkolenia
    /// </summary>
    public void DodajGodziny()
    {
        // Moves the end time earlier by 45% of this training's full length; two ad skips (the most
        // Update allows) remove 90% of it.
        czasWgrze = czasWgrze.AddHours(-CzasSzkolenia(PlayerPrefs.GetInt("Pracownik Szkolenie " + pracownik.numerPracownik, 0) + 1) * PanelLiczniki.instancja.normalnePrzyspieszenieCzasuGry * 0.45f);
        PlayerPrefs.SetString("Pracownik " + pracownik.numerPracownik + "-KoniecBadania", Gra.instancja.ZamienDateNaString(czasWgrze));
        PlayerPrefsManager.Save();
    }

    /// <summary>
    /// uruchamia animacje po szkoleniu
    /// </summary>
    public void SzkolenieSkonczone()
    {
        // Returns the panel to its idle state and refreshes values, since Update has already
        // changed the worker's stats and staz.
        szkolenie = false;
        szkolenieSlider.value = 0;
        informacjaOSzkoleniu.SetActive(true);
        trwajaceSzkolenie.SetActive(false);
        WyswietlStatystykiPracownika();
        WylaczStrzalki();
        pensjaText.text = pracownik.pensjaOstateczna + " " + Gra.instancja.banknotGrafika;
        CzyMozeSieSzkolicDalej();
        DzialPersonalny.instancja.ZmienPracownikowNaStanowiskach();
        ileSzkolen = PlayerPrefs.GetInt("Pracownik Szkolenie " + pracownik.numerPracownik, 0);
        // Shows the length of the next training; e.g. after one finished training
        // CzasSzkolenia(2)*60 = 7.75 minutes, rounded to 8, so the text ends in "0h 08m".
        TimeSpan czas = new TimeSpan(0, Convert.ToInt32(CzasSzkolenia(ileSzkolen + 1) * 60), 0);
        czasSzkolenia.text = Tlumaczenia.instancja.Tlumaczenie("Szkól") + " [ " + czas.Hours + "h " + czas.Minutes.ToString("D2") + "m  ]";
        // "MAX" replaces the duration once every stat sits at its cap, matching the disabled
        // button.
        if (pracownik != null && pracownik.jakosc == najwyzszaJakosc && pracownik.szybkosc == najwyzszaSzybkosc && pracownik.wytrzymalosc == najwyzszaWytrzymalosc)
        {
            czasSzkolenia.text = "MAX";
        }
    }

    /// <summary>
    /// sprawdza czy mozliwe jest dalsze szkolenie danego pracownika
    /// </summary>
    public void CzyMozeSieSzkolicDalej()
    {
        // && binds tighter than ||, so the button is disabled either when all three stats are at
        // their caps or when no trainings (staz) remain.
        if (pracownik.jakosc == najwyzszaJakosc && pracownik.szybkosc == najwyzszaSzybkosc && pracownik.wytrzymalosc == najwyzszaWytrzymalosc || pracownik.staz <= 0)
        {
            szkol.interactable = false;
        }
        else
        {
            szkol.interactable = true;
        }
        SliderPraweKoncowki();
    }

    /// <summary>
    /// wlacza prawe koncowki sliderow, gdy statystyka osiagnela maksymalna wartosc
    /// </summary>
    void SliderPraweKoncowki()
    {
        // Slider values must already be filled by WyswietlStatystykiPracownika, since the end
        // pieces depend on an exact 100.
        if (jakosc.value == 100)
        {
            prawyJakosc.SetActive(true);
        }
        else
        {
            prawyJakosc.SetActive(false);
        }
        if (szybkosc.value == 100)
        {
            prawySzybkosc.SetActive(true);
        }
        else
        {
            prawySzybkosc.SetActive(false);
        }
        if (wytrzymalosc.value == 100)
        {
            prawyWytrzymalosc.SetActive(true);
        }
        else
        {
            prawyWytrzymalosc.SetActive(false);
        }


    }

    /// <summary>
    /// wylacza strzalki wzrostu
    /// </summary>
    void WylaczStrzalki()
    {
        strzalkaPensja.SetActive(false);
        pensjaText.color = new Color(70f / 255, 77f / 255f, 93f / 255f);
        strzalkaJakosc.SetActive(false);
        strzalkaSzybkosc.SetActive(false);
        strzalkaWytrzymalosc.SetActive(false);
    }

    /// <summary>
    /// wyswietla na ekranie ilosc dostepnych szkolen pracownika
    /// </summary>
    public void WyswietlStazPracownika()
    {
        // staz is the number of trainings the worker may still take; Update decrements it on each
        // completion.
        stazText.text = Tlumaczenia.instancja.Tlumaczenie("Dostępne szkolenia:") + " " + pracownik.staz;
    }

    /// <summary>
    /// wyswietla czas szkolenia
    /// </summary>
    void Update()
    {
        if (szkolenie == true)
        {
            // Remaining game time is divided by the acceleration to show real minutes, and the
            // progress is 1 minus remaining over the full game-time length; half the length left
            // gives a slider value of 0.5.
            TimeSpan wyliczanieCzas = czasWgrze - PanelLiczniki.instancja.czasWGrze;
            TimeSpan czas = new TimeSpan(0, Convert.ToInt32(wyliczanieCzas.TotalMinutes / PanelLiczniki.instancja.normalnePrzyspieszenieCzasuGry), 0);
            double czyWidoczne = 1 - (wyliczanieCzas.TotalHours / (CzasSzkolenia(ileSzkolen + 1) * PanelLiczniki.instancja.normalnePrzyspieszenieCzasuGry));
            szkolenieSlider.value = (float)(czyWidoczne);
            pozostalyCzasSzkolenia.text = Tlumaczenia.instancja.Tlumaczenie("Trwa szkolenie:") + " [ " + czas.Hours + "h " + czas.Minutes.ToString("D2") + "m ]";
            // The skip price uses the remaining fraction (1 - progress), so it falls as the
            // training advances.
            int lIloscKryztalow = IloscKrysztalow(ileSzkolen + 1, 1 - szkolenieSlider.value);
            {
                if (Gra.instancja.Waluta >= lIloscKryztalow)
                {
                    skrocSzkolenieKrysztaly.interactable = true;
                }
                else
                {
                    skrocSzkolenieKrysztaly.interactable = false;
                }
                iloscKrysztalow.text = lIloscKryztalow.ToString();
                // The ad skip is offered only while the ad counter for this worker is not 2; the
                // counter resets to 0 at completion.
                if (Reklamy.instancja.CzyMogeWyswietlicReklame() && PlayerPrefs.GetInt("Reklama szkolenie " + pracownik.numerPracownik, 0) != 2)
                {
                    skrocSzkolenieReklama.interactable = true;
                }
                else
                {
                    skrocSzkolenieReklama.interactable = false;
                }
                // Completion happens only while the stats panel is active; otherwise the stored
                // end time waits until the panel is reopened.
                if (szkolenieSlider.value >= 1 && statystyki.activeInHierarchy == true)
                {
                    szkolenie = false;
                    // The finished-training count goes up and the end time is cleared; an empty
                    // end time is how WlaczStatysyki recognises a worker with no training running.
                    PlayerPrefs.SetInt("Pracownik Szkolenie " + pracownik.numerPracownik, PlayerPrefs.GetInt("Pracownik Szkolenie " + pracownik.numerPracownik, 0) + 1);
                    PlayerPrefs.SetInt("Reklama szkolenie " + pracownik.numerPracownik, 0);
                    szkolenie = false;
                    PlayerPrefs.SetString("Pracownik " + pracownik.numerPracownik + "-KoniecBadania", string.Empty);
                    PlayerPrefsManager.Save();
                    // Reads the chosen stats back from PlayerPrefs instead of the field, so the
                    // worker gets exactly what was stored when the training began.
                    string cecha = PlayerPrefs.GetString("Pracownik " + pracownik.numerPracownik + "-Szkolenie", string.Empty);
                    if (cecha.Contains(("jakosc")))
                    {
                        pracownik.jakosc += 5;
                    }
                    if (cecha.Contains(("szybkosc")))
                    {
                        pracownik.szybkosc += 5;
                    }
                    if (cecha.Contains(("wytrzymalosc")))
                    {
                        pracownik.wytrzymalosc += 5;
                    }
                    if (pracownik.jakosc == 100 && pracownik.szybkosc == 100 && pracownik.wytrzymalosc == 100)
                    {
                        Osiagniecia.instancja.DodajIlosc("Wymaksuj pracownika wybitnego", 1);
                    }
                    // One training is used up and the worker returns to work; the worker is saved
                    // before the positions are refreshed.
                    pracownik.staz--;
                    pracownik.nieObecnyWPracy = false;
                    pracownik.ZapiszPracownikaDoPlayerPrefs();
                    DzialPersonalny.instancja.ZmienPracownikowNaStanowiskach();
                    Osiagniecia.instancja.DodajIlosc("Przeszkól pracowników x razy", 1);
                    DzialPersonalny.instancja.ZmienPracownikowNaStanowiskach();
                    SzkolenieSkonczone();

                }
            }
        }
    }

    /// <summary>
    /// rozpoczyna szkolenie
    /// </summary>
    public void Szkol()
    {
        // The analytics events are sent only once WybudowanoOstatnieStanowisko is true; "Pracownik
        // szkolony" goes once per worker, guarded by a stored "tak" flag.
        if (FunkcjeUnityAnalytics.instancja.WybudowanoOstatnieStanowisko())
        {
            UnityEngine.Analytics.Analytics.CustomEvent("Szkolenie pracownika");
            if (PlayerPrefs.GetString("Pracownik szkolony " + pracownik.numerPracownik) != "tak")
            {
                UnityEngine.Analytics.Analytics.CustomEvent("Pracownik szkolony");
                PlayerPrefs.SetString("Pracownik szkolony " + pracownik.numerPracownik, "tak");
                PlayerPrefs.Save();
            }
        }

        // Marks the worker absent for the whole training; Update clears this at completion.
        pracownik.nieObecnyWPracy = true;
        pracownik.ZapiszPracownikaDoPlayerPrefs();
        informacjaOSzkoleniu.SetActive(false);
        trwajaceSzkolenie.SetActive(true);
        // The end time is real training hours times the game-clock acceleration, since czasWGrze
        // runs accelerated.
        czasWgrze = PanelLiczniki.instancja.czasWGrze.AddHours(CzasSzkolenia(PlayerPrefs.GetInt("Pracownik Szkolenie " + pracownik.numerPracownik, 0) + 1) * PanelLiczniki.instancja.normalnePrzyspieszenieCzasuGry);
        cecha = string.Empty;
        // Each stat below its cap gets an independent 50% chance, so a training may raise one, two
        // or all three stats.
        if (UnityEngine.Random.Range(0f, 1f) < 0.5f && pracownik.jakosc < najwyzszaJakosc)
        {
            cecha += "jakosc ";
        }
        if (UnityEngine.Random.Range(0f, 1f) < 0.5f && pracownik.szybkosc < najwyzszaSzybkosc)
        {
            cecha += "szybkosc ";
        }
        if (UnityEngine.Random.Range(0f, 1f) < 0.5f && pracownik.wytrzymalosc < najwyzszaWytrzymalosc)
        {
            cecha += "wytrzymalosc";
        }
        // If all three rolls fail, one stat still below its cap is picked at random so the
        // training always raises something.
        if (cecha == string.Empty)
        {
            List<string> cechaLista = new List<string>()
            {
                "jakosc",
                "szybkosc",
                "wytrzymalosc"
            };
            if (pracownik.jakosc == najwyzszaJakosc) { cechaLista.Remove("jakosc"); }
            if (pracownik.szybkosc == najwyzszaSzybkosc) { cechaLista.Remove("szybkosc"); }
            if (pracownik.wytrzymalosc == najwyzszaWytrzymalosc) { cechaLista.Remove("wytrzymalosc"); }
            int los = UnityEngine.Random.Range(0, cechaLista.Count);
            cecha += cechaLista[los];
        }
        WlaczStrzalki();
        szkolenie = true;
        // The chosen stats and end time are saved so the training survives closing the panel or
        // the game.
        PlayerPrefs.SetString("Pracownik " + pracownik.numerPracownik + "-Szkolenie", cecha);
        PlayerPrefs.SetString("Pracownik " + pracownik.numerPracownik + "-KoniecBadania", Gra.instancja.ZamienDateNaString(czasWgrze));
        PlayerPrefsManager.Save();
        DzialPersonalny.instancja.ZmienPracownikowNaStanowiskach();
        // Read after Szkol because the count rises only at completion, so ileSzkolen + 1 still
        // numbers the training just started.
        ileSzkolen = PlayerPrefs.GetInt("Pracownik Szkolenie " + pracownik.numerPracownik, 0);

    }

    /// <summary>
    /// zwraca czas szkolenia
    /// </summary>
    /// <param name="i"></param>
    /// <returns></returns>
    public float CzasSzkolenia(int i)
    {
        // Length in real hours: 5 minutes for the first training, then ×1.55 each up to the tenth
        // (about 4.3 h), a flat 5 h for the eleventh and +0.5 h for each one after.
        if (i == 1)
        {
            return 5f / 60f;
        }
        else if (i >= 2 && i <= 10)
        {
            return CzasSzkolenia(i - 1) * 1.55f;
        }
        else if (i == 11)
        {
            return 5;
        }
        else
        {
            return CzasSzkolenia(i - 1) + 0.5f;
        }
    }

    /// <summary>
    /// zamyka statystyki pracownika
    /// </summary>
    public void ZamknijStatystyki()
    {
        statystyki.SetActive(false);
        // Redraws every position once the panel closes, since a training may have changed a
        // worker's state.
        foreach (Stanowisko stanowisko in DzialPersonalny.instancja.wszystkieStanowiska)
        {
            stanowisko.WyswietlStanowisko();
        }
    }
    #endregion

    #region statystyki
    /// <summary>
    /// zwraca ilosc krysztalow do zaplaty przy skroceniach uzaleznione od czasu
    /// </summary>
    /// <param name="i"></param>
    /// <param name="trwajacySlider"></param>
    /// <returns></returns>
    public int IloscKrysztalow(int i, float trwajacySlider)
    {
        // Base price is 2 crystals for trainings 1–6, 5 for 7–10 and 10 after that; it is scaled
        // by the remaining fraction and rounded by Convert.ToInt32 (ties to even), e.g. 5 × 0.3 =
        // 1.5 gives 2.
        int cena = 0;
        if (i >= 1 && i <= 6)
        {
            cena = 2;
        }
        else if (i >= 7 && i <= 10)
        {
            cena = 5;
        }
        else
        {
            cena = 10;
        }
        // The clamp keeps the price at least 1 crystal even when almost no time is left.
        return Mathf.Clamp(Convert.ToInt32(cena * trwajacySlider), 1, 10);
    }

    /// <summary>
    /// opcja pomijania czasu oczekiwania za krysztaly
    /// </summary>
    public void SkrocSzkolenieKrysztaly()
    {
        // Moving the end time back by the full training length makes the next Update see progress
        // ≥ 1 and finish the training.
        czasWgrze = czasWgrze.AddHours(-1 * CzasSzkolenia(PlayerPrefs.GetInt("Pracownik Szkolenie " + pracownik.numerPracownik, 0) + 1) * PanelLiczniki.instancja.normalnePrzyspieszenieCzasuGry);
        PlayerPrefs.SetString("Pracownik " + pracownik.numerPracownik + "-KoniecBadania", Gra.instancja.ZamienDateNaString(czasWgrze));
        PlayerPrefsManager.Save();
        // The price is taken from the slider value Update last set, so the player pays the amount
        // that was shown.
        Gra.instancja.ZaplacKrysztalami(IloscKrysztalow(PlayerPrefs.GetInt("Pracownik Szkolenie " + pracownik.numerPracownik, 0) + 1, 1 - szkolenieSlider.value), false, false);
        AnimacjaPlatnosci.instancja.WlaczAnimacje(IloscKrysztalow(PlayerPrefs.GetInt("Pracownik Szkolenie " + pracownik.numerPracownik, 0) + 1, 1 - szkolenieSlider.value).ToString(), Color.red, false);
    }

    /// <summary>
    /// opcja pomijania czasu oczekiwania za reklame 
    /// </summary>
    public void SkrocSzkolenie()
    {
        // The ad is shown, 45% of the time is removed and the per-training ad counter goes up,
        // which the Update check limits to two.
        Reklamy.instancja.WyswietlReklame();
        DodajGodziny();
        PlayerPrefs.SetInt("Reklama szkolenie " + pracownik.numerPracownik, PlayerPrefs.GetInt("Reklama szkolenie " + pracownik.numerPracownik, 0) + 1);
        PlayerPrefsManager.Save();
    }

    /// <summary>
    /// wlacza statystyki pracownika
    /// </summary>

    public void WlaczStatysyki()
    {
        // Shows the tutorial description for tab 1 each time the panel opens.
        Samouczek.instancja.WlaczOpisZakladki(1);
        statystyki.SetActive(true);
        // The clicked button must sit two levels below the Stanowisko object whose worker is
        // shown.
        pracownik = EventSystem.current.currentSelectedGameObject.transform.parent.transform.parent.gameObject.GetComponent<Stanowisko>().pracownik;
        imieNazwiskoText.text = pracownik.imieNazwisko;
        if (pracownik.stanowisko == "Konserwator")
        {
            zdjeciePracownika.sprite = DzialPersonalny.instancja.zdjecieKonserwator;
        }
        else if (pracownik.cecha == 7)
        {
            zdjeciePracownika.sprite = DzialPersonalny.instancja.zdjecieEmeryt;
        }
        else
        {
            zdjeciePracownika.sprite = DzialPersonalny.instancja.zdjeciePracownik;
        }

        WyswietlStatystykiPracownika();
        // All Polowa objects are shown first; WyswietlCeche then hides those whose cap becomes
        // 100.
        jakoscPolowa.SetActive(true);
        szybkoscPolowa.SetActive(true);
        wytrzymaloscPolowa.SetActive(true);
        wytrzymaloscPoczatek.SetActive(false);
        WylaczStrzalki();


        // KTORA cechA SIE WYSWIETLA
        WyswietlCeche(pracownik.cecha, pracownik.cecha2);
        ileSzkolen = PlayerPrefs.GetInt("Pracownik Szkolenie " + pracownik.numerPracownik, 0);
        // A non-empty stored end time means a training is running; the countdown, arrows and
        // chosen stats are restored from PlayerPrefs.
        if (PlayerPrefs.GetString("Pracownik " + pracownik.numerPracownik + "-KoniecBadania") != string.Empty)
        {
            szkolenie = true;
            informacjaOSzkoleniu.SetActive(false);
            trwajaceSzkolenie.SetActive(true);
            cecha = PlayerPrefs.GetString("Pracownik " + pracownik.numerPracownik + "-Szkolenie", string.Empty);
            WlaczStrzalki();
            czasWgrze = Gra.instancja.ZamienStringNaDate(PlayerPrefs.GetString("Pracownik " + pracownik.numerPracownik + "-KoniecBadania"));
        }
        else
        {
            szkolenie = false;
            informacjaOSzkoleniu.SetActive(true);
            trwajaceSzkolenie.SetActive(false);
        }

        CzyMozeSieSzkolicDalej();

        TimeSpan czas = new TimeSpan(0, Convert.ToInt32(CzasSzkolenia(ileSzkolen + 1) * 60), 0);
        czasSzkolenia.text = Tlumaczenia.instancja.Tlumaczenie("Szkól") + " [ " + czas.Hours + "h " + czas.Minutes.ToString("D2") + "m  ]";
        if (pracownik != null && pracownik.jakosc == najwyzszaJakosc && pracownik.szybkosc == najwyzszaSzybkosc && pracownik.wytrzymalosc == najwyzszaWytrzymalosc)
        {
            czasSzkolenia.text = "MAX";
        }
    }

    /// <summary>
    /// wyswietla pensje i statystyki wybranego pracownika
    /// </summary>
    void WyswietlStatystykiPracownika()
    {
        // Any exception while filling the fields is discarded, so the display may be left partly
        // updated.
        try
        {
            if (pracownik != null)
            {
                pensjaText.text = pracownik.pensjaOstateczna + " " + Gra.instancja.banknotGrafika;
                jakosc.value = pracownik.jakosc;
                szybkosc.value = pracownik.szybkosc;
                wytrzymalosc.value = pracownik.wytrzymalosc;
                WyswietlStazPracownika();
            }
        }
        catch
        {
        }
    }

    void Start() => instancja = this;

    private void WyswietlCeche(int lCecha, int lCecha2)
    {
        cechaText.gameObject.SetActive(true);
        cechaZPoraDnia.SetActive(false);
        // Caps start at 50 and only the branch for the worker's trait raises them, so every
        // opening recomputes them from scratch.
        najwyzszaJakosc = 50;
        najwyzszaSzybkosc = 50;
        najwyzszaWytrzymalosc = 50;
        if (lCecha == 1)
        {
            cechaText.text = Tlumaczenia.instancja.Tlumaczenie("Cecha:") + " " + Tlumaczenia.instancja.Tlumaczenie("Szybkość");
            szybkoscPolowa.SetActive(false);
            najwyzszaSzybkosc = 100;
        }
        else if (lCecha == 2)
        {
            cechaText.gameObject.SetActive(false);
            // Trait 2 shows an icon chosen by cecha2 instead of text and leaves all caps at 50.
            cechaZPoraDnia.SetActive(true);
            if (lCecha2 == 1)
            {
                cecha2Image.sprite = PanelLiczniki.instancja.slonce;
            }
            else if (lCecha2 == 2)
            {
                cecha2Image.sprite = PanelLiczniki.instancja.slonceChmury;
            }
            else
            {
                cecha2Image.sprite = PanelLiczniki.instancja.ksiezyc;
            }
        }
        else if (lCecha == 3)
        {
            cechaText.text = Tlumaczenia.instancja.Tlumaczenie("Cecha:") + " " + Tlumaczenia.instancja.Tlumaczenie("Wytrzymałość");
            wytrzymaloscPolowa.SetActive(false);
            najwyzszaWytrzymalosc = 100;
        }
        else if (lCecha == 4)
        {
            cechaText.text = Tlumaczenia.instancja.Tlumaczenie("Cecha:") + " " + Tlumaczenia.instancja.Tlumaczenie("Precyzyjność");
            jakoscPolowa.SetActive(false);
            najwyzszaJakosc = 100;
        }
        else if (lCecha == 5)
        {
            // Trait 5 keeps all caps at 50; WlaczStrzalki instead skips the salary arrow for this
            // trait.
            cechaText.text = Tlumaczenia.instancja.Tlumaczenie("Cecha:") + " " + Tlumaczenia.instancja.Tlumaczenie("Lojalność");
        }
        else if (lCecha == 6)
        {
            // Trait 6 raises all three caps to 100, the only trait that can reach 100 in every
            // stat, the condition for the achievement in Update.
            cechaText.text = Tlumaczenia.instancja.Tlumaczenie("Cecha:") + " " + Tlumaczenia.instancja.Tlumaczenie("Wybitny");
            jakoscPolowa.SetActive(false);
            szybkoscPolowa.SetActive(false);
            wytrzymaloscPolowa.SetActive(false);
            najwyzszaJakosc = 100;
            najwyzszaSzybkosc = 100;
            najwyzszaWytrzymalosc = 100;
        }
        else
        {
            // Any other trait value, including 7, sets the endurance cap to 0, so Szkol never
            // picks endurance for this worker.
            cechaText.text = Tlumaczenia.instancja.Tlumaczenie("Cecha:") + " " + Tlumaczenia.instancja.Tlumaczenie("Emeryt");
            najwyzszaWytrzymalosc = 0;
            wytrzymaloscPoczatek.SetActive(true);
            wytrzymaloscPolowa.SetActive(false);
        }
    }
    #endregion
    #endregion
}
