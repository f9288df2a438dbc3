/*
 * Switches the tabs of a group screen and sends two kinds of records to a server. Each tab method
 * marks its own button pair as selected, shows only its content panel, hides the upgrades panel
 * through its CanvasGroup and then asks another singleton to load that tab's data. The members and
 * upgrades tabs share one timestamp that ignores repeat taps within a second. Closing restores the
 * bottom menu and slides the panel off-screen. The fan-count coroutine sends its data when online
 * and appends it to a PlayerPrefs string when offline; other scripts reach the object through the
 * static instancja set in Start.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Spolka : MonoBehaviour {

    /// <summary>
    /// Each tab has a pair: the Wlaczone object is shown while the tab is selected and the
    /// Wylaczone one while it is not. Every tab method sets all five pairs, so only one tab looks
    /// selected.
    /// </summary>
    public GameObject CzlonkowieWlaczone;
    public GameObject CzlonkowieWylaczone;
    public GameObject CzatWlaczone;
    public GameObject CzatWylaczone;
    public GameObject ZadaniaWlaczone;
    public GameObject ZadaniaWylaczone;
    public GameObject UlepszeniaWlaczone;
    public GameObject UlepszeniaWylaczone;
    public GameObject OpcjeWlaczone;
    public GameObject OpcjeWylaczone;

    /// <summary>
    /// Content panels, of which the tab methods leave exactly one of these five active.
    /// </summary>
    public GameObject listaCzlonkow;
    public GameObject czat;

    /// <summary>
    /// Assigned in Start, so it is null until this component's first Start has run.
    /// </summary>
    public static Spolka instancja;
    public GameObject dolneMenu;

    public GameObject zakladki;

    public GameObject opcje;
    public GameObject zadania;
    public GameObject minigra;
    public GameObject ulepszenia;
    /// <summary>
    /// Tabs other than upgrades hide the upgrades panel by setting alpha 0 and turning raycasts off
    /// on this group. They never call SetActive(false) on ulepszenia, so once shown it stays
    /// active.
    /// </summary>
    public CanvasGroup ulepszeniaCanvasGroup;

    /// <summary>
    /// Time.timeSinceLevelLoad of the last accepted ListaCzlonkowie or Ulepszenia call. It starts
    /// at 0, so a call at t=0.5 is dropped because 0 + 1 &lt; 0.5 is false, while a call at t=1.2
    /// passes.
    /// </summary>
    float zabezpieczenieRefresh;

    //ekran opcje
    public Button rozwiazSpolke;
    public Button ustawOpis;
    public Button wyjdzZeSpolki;
    public Button ustawRangeGracza;
    public Button ustawWymagania;


    public Button wyrzucGracza;

    private void Start(){
        instancja = this;
    }

    /// <summary>
    /// While SpolkaUlepszenia reports a save in progress, zakladki stays active and is only made
    /// invisible and click-through by a CanvasGroup added here. Otherwise it is deactivated.
    /// </summary>
    public void ZamknijSpolke(){
        dolneMenu.SetActive(true);

        if (SpolkaUlepszenia.instancja.trwaZapisywanieInformacji == false){
            zakladki.SetActive(false);
        }else{
            CanvasGroup zakladkiCanvasGroup = zakladki.AddComponent<CanvasGroup>();
            zakladkiCanvasGroup.alpha = 0;
            zakladkiCanvasGroup.blocksRaycasts = false;
            Gra.instancja.WczytajKomponentDlaWszystkichChild(zakladkiCanvasGroup.gameObject);
        }

        // x = -1200 moves the panel off-screen to the left.
        SpolkaListaCzlonkow.instancja.tloSpolki.SetActive(false);
        SpolkaListaCzlonkow.instancja.panelSpolka.anchoredPosition = new Vector2(-1200f,0);
    }

    /// <summary>
    /// Changes only the visuals. It has no throttle and fetches nothing; ListaCzlonkowie adds both.
    /// </summary>
    public void ListaCzlonkowiePrzyciski(){
        CzlonkowieWlaczone.SetActive(true);
        CzlonkowieWylaczone.SetActive(false);

        CzatWlaczone.SetActive(false);
        CzatWylaczone.SetActive(true);

        ZadaniaWlaczone.SetActive(false);
        ZadaniaWylaczone.SetActive(true);

        UlepszeniaWlaczone.SetActive(false);
        UlepszeniaWylaczone.SetActive(true);

        OpcjeWlaczone.SetActive(false);
        OpcjeWylaczone.SetActive(true);

        listaCzlonkow.SetActive(true);
        czat.SetActive(false);
        opcje.SetActive(false);
        zadania.SetActive(false);
        minigra.SetActive(false);

        ulepszeniaCanvasGroup.alpha = 0;
        ulepszeniaCanvasGroup.blocksRaycasts = false;
        Gra.instancja.WczytajKomponentDlaWszystkichChild(ulepszeniaCanvasGroup.gameObject);
    }

    public void ListaCzlonkowie(){
        // Example: with the last accepted call at 3.0, a tap at 3.8 is ignored (4.0 < 3.8 is
        // false) and a tap at 4.1 runs and stores 4.1.
        if(zabezpieczenieRefresh + 1 < Time.timeSinceLevelLoad){
            zabezpieczenieRefresh = Time.timeSinceLevelLoad;

            ListaCzlonkowiePrzyciski();

            // Data for the members list is requested only after the panels are switched.
            SpolkaListaCzlonkow.instancja.Spolka();
        }
    }

    public void Ulepszenia(){
        if(zabezpieczenieRefresh + 1 < Time.timeSinceLevelLoad){
            zabezpieczenieRefresh = Time.timeSinceLevelLoad;

            CzlonkowieWlaczone.SetActive(false);
            CzlonkowieWylaczone.SetActive(true);

            CzatWlaczone.SetActive(false);
            CzatWylaczone.SetActive(true);

            ZadaniaWlaczone.SetActive(false);
            ZadaniaWylaczone.SetActive(true);

            UlepszeniaWlaczone.SetActive(true);
            UlepszeniaWylaczone.SetActive(false);

            OpcjeWlaczone.SetActive(false);
            OpcjeWylaczone.SetActive(true);

            listaCzlonkow.SetActive(false);
            czat.SetActive(false);
            opcje.SetActive(false);
            zadania.SetActive(false);
            minigra.SetActive(false);
            ulepszenia.SetActive(true);

            ulepszeniaCanvasGroup.alpha = 1;
            ulepszeniaCanvasGroup.blocksRaycasts = true;
            Gra.instancja.WczytajKomponentDlaWszystkichChild(ulepszeniaCanvasGroup.gameObject);

            // Pushes the panel 1000 units up while its data loads, and WyswietlUlepszenia moves it
            // back 0.75 s later. The one-second throttle is longer than that delay, so the offset
            // is always undone before another call can add it again.
            ulepszenia.transform.localPosition = ulepszenia.transform.localPosition + new Vector3(0f, 1000f, 0f);
            // Levels and points are fetched only while the level list is empty, so later visits
            // reuse what was loaded the first time.
            if (SpolkaUlepszenia.instancja.poziomy.Count == 0){
                StartCoroutine(SpolkaUlepszenia.instancja.PobierzPoziomyUlepszen());
                SpolkaUlepszenia.instancja.PobierzPunkty();
            }
            // Invoke looks the method up by its string name, so renaming WyswietlUlepszenia breaks
            // this delayed call without a compiler error.
            Invoke("WyswietlUlepszenia", 0.75f);
            Gra.instancja.PobierzRange(false);
        }
    }

    /// <summary>
    /// Exact inverse of the shift in Ulepszenia.
    /// </summary>
    private void WyswietlUlepszenia(){
        ulepszenia.transform.localPosition = ulepszenia.transform.localPosition - new Vector3(0f, 1000f, 0f);
    }

    /// <summary>
    /// Unlike the members and upgrades tabs, this one has no throttle, so every tap reopens the
    /// tab.
    /// </summary>
    public void Zadania(){
        CzlonkowieWlaczone.SetActive(false);
        CzlonkowieWylaczone.SetActive(true);

        CzatWlaczone.SetActive(false);
        CzatWylaczone.SetActive(true);

        ZadaniaWlaczone.SetActive(true);
        ZadaniaWylaczone.SetActive(false);

        UlepszeniaWlaczone.SetActive(false);
        UlepszeniaWylaczone.SetActive(true);

        OpcjeWlaczone.SetActive(false);
        OpcjeWylaczone.SetActive(true);

        listaCzlonkow.SetActive(false);
        czat.SetActive(false);
        opcje.SetActive(false);
        zadania.SetActive(true);
        minigra.SetActive(false);

        ulepszeniaCanvasGroup.alpha = 0;
        ulepszeniaCanvasGroup.blocksRaycasts = false;
        Gra.instancja.WczytajKomponentDlaWszystkichChild(ulepszeniaCanvasGroup.gameObject);

        SpolkaZadania.instancja.OtworzZakladkeZadania();
    }

    /// <summary>
    /// Has no throttle; every call requests the messages again.
    /// </summary>
    public void Czat(){
        CzlonkowieWlaczone.SetActive(false);
        CzlonkowieWylaczone.SetActive(true);

        CzatWlaczone.SetActive(true);
        CzatWylaczone.SetActive(false);

        ZadaniaWlaczone.SetActive(false);
        ZadaniaWylaczone.SetActive(true);

        UlepszeniaWlaczone.SetActive(false);
        UlepszeniaWylaczone.SetActive(true);

        OpcjeWlaczone.SetActive(false);
        OpcjeWylaczone.SetActive(true);

        listaCzlonkow.SetActive(false);
        czat.SetActive(true);
        opcje.SetActive(false);
        zadania.SetActive(false);
        minigra.SetActive(false);

        ulepszeniaCanvasGroup.alpha = 0;
        ulepszeniaCanvasGroup.blocksRaycasts = false;
        Gra.instancja.WczytajKomponentDlaWszystkichChild(ulepszeniaCanvasGroup.gameObject);

        SpolkaCzat.instancja.PobierzWiadomosci();
    }

    /// <summary>
    /// Permissions come from Gra.instancja.ranga as it is at the moment of the call; this method
    /// fetches nothing.
    /// </summary>
    public void WyswietlOpcje(){
        CzlonkowieWlaczone.SetActive(false);
        CzlonkowieWylaczone.SetActive(true);

        CzatWlaczone.SetActive(false);
        CzatWylaczone.SetActive(true);

        ZadaniaWlaczone.SetActive(false);
        ZadaniaWylaczone.SetActive(true);

        UlepszeniaWlaczone.SetActive(false);
        UlepszeniaWylaczone.SetActive(true);

        OpcjeWlaczone.SetActive(true);
        OpcjeWylaczone.SetActive(false);

        listaCzlonkow.SetActive(false);
        czat.SetActive(false);
        opcje.SetActive(true);
        zadania.SetActive(false);
        minigra.SetActive(false);

        ulepszeniaCanvasGroup.alpha = 0;
        ulepszeniaCanvasGroup.blocksRaycasts = false;
        Gra.instancja.WczytajKomponentDlaWszystkichChild(ulepszeniaCanvasGroup.gameObject);

        // Buttons are granted by rank: Zwykla may only leave; ZastepcaPrezesa may also set the
        // description and remove players; Prezes gets every action. Any other rank value leaves
        // the buttons as they were.
        if(Gra.instancja.ranga == Ranga.Zwykla) {
            rozwiazSpolke.interactable = false;
            ustawOpis.interactable = false;
            wyjdzZeSpolki.interactable = true;
            ustawRangeGracza.interactable = false;
            ustawWymagania.interactable = false;
            wyrzucGracza.interactable = false;
        }else if (Gra.instancja.ranga == Ranga.ZastepcaPrezesa) {
            rozwiazSpolke.interactable = false;
            ustawOpis.interactable = true;
            wyjdzZeSpolki.interactable = true;
            ustawRangeGracza.interactable = false;
            ustawWymagania.interactable = false;
            wyrzucGracza.interactable = true;
        }else if (Gra.instancja.ranga == Ranga.Prezes) {
            rozwiazSpolke.interactable = true;
            ustawOpis.interactable = true;
            wyjdzZeSpolki.interactable = true;
            ustawRangeGracza.interactable = true;
            ustawWymagania.interactable = true;
            wyrzucGracza.interactable = true;
        }
    }

    /// <summary>
    /// Changes no panels itself; it only calls PobierzRange with true, whereas Ulepszenia passes
    /// false.
    /// </summary>
    public void Opcje(){
        Gra.instancja.PobierzRange(true);
    }


    // ZAPISYWANIE DANYCH

    [System.Diagnostics.DebuggerHiddenAttribute()]
    public IEnumerator ZapiszLogowaniePrezesaWWW()
    {
        // Both query values are URL-escaped as UTF-8. The date is the current UTC time formatted
        // by ZamienDateNaString.
        string adres = Gra.instancja.adres + "ZapiszLogowaniePrezesa.php?spolka=" +
            WWW.EscapeURL(Gra.instancja.spolka, System.Text.Encoding.UTF8) + "&data=" +
            WWW.EscapeURL(Gra.instancja.ZamienDateNaString(System.DateTime.UtcNow), System.Text.Encoding.UTF8);

        UnityEngine.WWW www = new UnityEngine.WWW(adres);
        // Waits for the request to finish. The response is never read, so a failed request goes
        // unnoticed.
        yield return www;
    }
    
    [System.Diagnostics.DebuggerHiddenAttribute()]
    public IEnumerator ZapiszIloscFanowGracza(long ilosc)
    {
        // Only a nick that is exactly the empty string skips the work. When online the count is
        // sent, and when offline it is queued.
        if (Gra.instancja.nick != "")
        {
            if (BrakInternetu.instancja.brakInternetu == false)
            {
                // Sends nick, country code, full country name, the fan count and the current UTC
                // date as one GET query.
                string adres = Gra.instancja.adres + "ZapiszIloscFanowGraczyFabryka.php?nick=" +
                    WWW.EscapeURL(Gra.instancja.nick, System.Text.Encoding.UTF8) + "&kraj=" +
                    WWW.EscapeURL(Gra.instancja.kraj, System.Text.Encoding.UTF8) + "&pelnaNazwaKraju=" +
                    WWW.EscapeURL(Gra.instancja.pelnaNazwaKraju, System.Text.Encoding.UTF8) + "&fani=" +
                    WWW.EscapeURL(ilosc.ToString(), System.Text.Encoding.UTF8) +
                    "&data=" + WWW.EscapeURL(Gra.instancja.ZamienDateNaString(System.DateTime.UtcNow), System.Text.Encoding.UTF8);

                UnityEngine.WWW www = new UnityEngine.WWW(adres);
                yield return www;
            }
            else
            {
                // Appends "count date " to the queue string. For example, 150 adds "150 " followed
                // by the formatted date and a trailing space, so entries build up in order of
                // calls until something else reads the key.
                PlayerPrefs.SetString("ZapiszIloscFanowGraczyFabryka", PlayerPrefs.GetString("ZapiszIloscFanowGraczyFabryka", string.Empty) + ilosc.ToString() + " " + Gra.instancja.ZamienDateNaString(System.DateTime.UtcNow) + " ");
                // Writes the queue to disk at once instead of waiting for the application to quit.
                PlayerPrefs.Save();
            }
        }
    }
}
