/*
 * Drives the options window: sound, music and language choices are stored in PlayerPrefs as
 * "tak"/"nie" strings and mirrored in overlay objects and the dzwiek and muzyka fields. The
 * background track is paused or played through ANAMusic. A language change saves the choice, sets
 * the "OtworzOpcje" flag and reloads the active scene. After the reload, Start reads the saved
 * language again and CzyOtworzycOkno reopens the window.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Analytics;
using System.Text;

public class Opcje : MonoBehaviour
{
    /// <summary>
    /// Assigned in Start, so it stays null until this component's Start has run.
    /// </summary>
    public static Opcje instnacja;
    public GameObject okno;
    public GameObject wylaczonyDzwiek;
    public GameObject wylaczonaMuzyka;

    public Image jezykPolski;
    public Image jezykAngielski;
    public Image jezykHiszpanski;
    public Image jezykFrancuski;
    public Image jezykRosyjski;
    public Image jezykNiemiecki;
    public Image jezykTurecki;

    public bool dzwiek;
    public bool muzyka;

    public GameObject wyjscieZGryOkno;

    private void Start()
    {
        instnacja = this;

        if (SceneManager.GetActiveScene().name == "Gra") Invoke(nameof(WyswietlJezyk), 1f);//ustaw jezyk
        if (SceneManager.GetActiveScene().name == "Gra") WyswietlDzwiekMuzyke();//ustaw dzwiek i muzyke

        // Delayed like the language display; it reopens the window only after a language-change
        // reload.
        Invoke(nameof(CzyOtworzycOkno), 1f);

        // A missing key or an empty stored value both mean no saved choice, so Jezyk() falls back
        // to the device language.
        uzyjJezykaSystemu = !PlayerPrefs.HasKey("wybranyJezyk") || PlayerPrefs.GetString("wybranyJezyk") == string.Empty;
        if (!uzyjJezykaSystemu) wybranyJezyk = PlayerPrefs.GetString("wybranyJezyk");
    }

    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            wyjscieZGryOkno.SetActive(true);
            // Any language other than Polish gets the English prompt, written into the second
            // child of the window's first child.
            if (instnacja.Jezyk() != SystemLanguage.Polish)
            {
                wyjscieZGryOkno.transform.GetChild(0).GetChild(1).GetComponent<Text>().text = "Do you want\n to exit the game?";
            }
        }
    }

    private void OnApplicationPause(bool pause)
    {
        // On pause and on resume the music flag is checked, so switched-off music is never
        // restarted when the app returns.
        if (pause)
        {
            if (PlayerPrefs.GetString("wylaczonaMuzyka") != "tak") ANAMusic.pause(SoundManager.Instance.Background);
        }
        else if (PlayerPrefs.GetString("wylaczonaMuzyka") != "tak")
        {
            // Looping is set again before each play, as in WlaczLubWylaczMuzyke.
            ANAMusic.setLooping(SoundManager.Instance.Background, true);
            ANAMusic.play(SoundManager.Instance.Background);
        }
    }

    private void CzyOtworzycOkno()
    {
        // The flag is reset to "nie" and saved at once, so the window opens only on the first load
        // after a language change.
        if (PlayerPrefs.GetString("OtworzOpcje") == "tak")
        {
            OtworzOkno();
            PlayerPrefs.SetString("OtworzOpcje", "nie");
            PlayerPrefs.Save();
        }
    }//otworz okno opcji po wejęciu do gry

    public void OtworzOkno()
    {
        okno.SetActive(true);
        // A missing key reads as an empty string, not "tak", so the overlay stays hidden by
        // default.
        if (PlayerPrefs.GetString("wylaczonyDzwiek") == "tak") wylaczonyDzwiek.SetActive(true);
        else wylaczonyDzwiek.SetActive(false);

        if (PlayerPrefs.GetString("wylaczonaMuzyka") == "tak") wylaczonaMuzyka.SetActive(true);
        else wylaczonaMuzyka.SetActive(false);
    }//otworz okno opcji

    public void ZamknijOkno()
    {
        okno.SetActive(false);
    }//zamknij okno opcji

    /// <summary>
    /// Syncs both overlays and the two bools from PlayerPrefs; with no keys stored, both sound and
    /// music count as on.
    /// </summary>
    public void WyswietlDzwiekMuzyke()
    {
        if (PlayerPrefs.GetString("wylaczonyDzwiek") == "tak")
        {
            wylaczonyDzwiek.SetActive(true);
            dzwiek = false;
        }
        else
        {
            wylaczonyDzwiek.SetActive(false);
            dzwiek = true;
        }

        if (PlayerPrefs.GetString("wylaczonaMuzyka") == "tak")
        {
            wylaczonaMuzyka.SetActive(true);
            muzyka = false;
        }
        else
        {
            wylaczonaMuzyka.SetActive(false);
            muzyka = true;
        }
    }

    public void WlaczLubWylaczMuzyke()
    {
        // Flips the stored flag, overlay, bool and playback together. The analytics event fires
        // only when switching off and when WybudowanoOstatnieStanowisko() returns true.
        if (PlayerPrefs.GetString("wylaczonaMuzyka") == "tak")
        {
            PlayerPrefs.SetString("wylaczonaMuzyka", "nie");
            wylaczonaMuzyka.SetActive(false);
            muzyka = true;
            ANAMusic.setLooping(SoundManager.Instance.Background, true);
            ANAMusic.play(SoundManager.Instance.Background);
        }
        else
        {
            PlayerPrefs.SetString("wylaczonaMuzyka", "tak");
            wylaczonaMuzyka.SetActive(true);
            muzyka = false;
            ANAMusic.pause(SoundManager.Instance.Background);
            if (FunkcjeUnityAnalytics.instancja.WybudowanoOstatnieStanowisko()) Analytics.CustomEvent("Kliknięcie w wyłącz muzykę");
        }
        PlayerPrefs.Save();
    }//wlacz i wylacz

    public void WlaczLubWylaczDzwiek()
    {
        // Same toggle pattern as music, but no playback call is made here.
        if (PlayerPrefs.GetString("wylaczonyDzwiek") == "tak")
        {
            PlayerPrefs.SetString("wylaczonyDzwiek", "nie");
            wylaczonyDzwiek.SetActive(false);
            dzwiek = true;
        }
        else
        {
            PlayerPrefs.SetString("wylaczonyDzwiek", "tak");
            wylaczonyDzwiek.SetActive(true);
            dzwiek = false;
            if (FunkcjeUnityAnalytics.instancja.WybudowanoOstatnieStanowisko()) Analytics.CustomEvent("Kliknięcie w wyłącz dźwięk");
        }
        PlayerPrefs.Save();
    }//wlacz i wylacz

    /// <summary>
    /// Saves the choice first so that Start reads it from PlayerPrefs after the reload.
    /// </summary>
    public void ZmienJezyk(string jezyk)
    {
        PlayerPrefs.SetString("wybranyJezyk", jezyk);

        PlayerPrefs.Save();
        if (SceneManager.GetActiveScene().name == "Gra") WyswietlJezyk();
        
        PlayerPrefs.SetString("OtworzOpcje", "tak");
        PlayerPrefs.Save();
        // The CanvasGroup alpha is forced to 1 when present, so the panel is visible during the
        // reload.
        OfflineIncomeCalculator.Instance.loadingPanel.SetActive(true);
        UnityEngine.CanvasGroup c = OfflineIncomeCalculator.Instance.loadingPanel.GetComponent<UnityEngine.CanvasGroup>();
        if(c != null) c.alpha = 1;
        wybranyJezyk = jezyk;
        // Path: the panel's third child, then that child's first child.
        Text tekst = OfflineIncomeCalculator.Instance.loadingPanel.transform.GetChild(2).transform.GetChild(0).GetComponent<Text>();
        tekst.text = Tlumaczenia.instancja.Tlumaczenie("Wczytywanie...");
        // Reloading the current scene rebuilds it with the new language.
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }

    /// <summary>
    /// True when no language was saved; wybranyJezyk then stays unset and is ignored.
    /// </summary>
    bool uzyjJezykaSystemu;
    string wybranyJezyk;

    public void WyswietlJezyk()
    {
        // All seven flags are hidden first. A system language outside these seven leaves none
        // shown.
        jezykPolski.enabled = false;
        jezykAngielski.enabled = false;
        jezykHiszpanski.enabled = false;
        jezykFrancuski.enabled = false;
        jezykRosyjski.enabled = false;
        jezykNiemiecki.enabled = false;
        jezykTurecki.enabled = false;

        SystemLanguage jezyk = Jezyk();
        if (jezyk == SystemLanguage.Polish) jezykPolski.enabled = true;
        else if (jezyk == SystemLanguage.English) jezykAngielski.enabled = true;
        else if (jezyk == SystemLanguage.Spanish) jezykHiszpanski.enabled = true;
        else if (jezyk == SystemLanguage.French) jezykFrancuski.enabled = true;
        else if (jezyk == SystemLanguage.Russian) jezykRosyjski.enabled = true;
        else if (jezyk == SystemLanguage.German) jezykNiemiecki.enabled = true;
        else if (jezyk == SystemLanguage.Turkish) jezykTurecki.enabled = true;
    }

    /// <summary>
    /// Example: a saved "Italian" or "English" falls to the final else and yields English. With no
    /// saved choice, a Japanese device returns Japanese unchanged.
    /// </summary>
    public SystemLanguage Jezyk()
    {
        if(uzyjJezykaSystemu) return Application.systemLanguage;

        if (wybranyJezyk == "Polish") return SystemLanguage.Polish;
        else if (wybranyJezyk == "Spanish") return SystemLanguage.Spanish;
        else if (wybranyJezyk == "French") return SystemLanguage.French;
        else if (wybranyJezyk == "Russian") return SystemLanguage.Russian;
        else if (wybranyJezyk == "German") return SystemLanguage.German;
        else if (wybranyJezyk == "Turkish") return SystemLanguage.Turkish;
        else return SystemLanguage.English;
    }

    public void CloseApplication()
    {
        Application.Quit();
    }

    public void ZacznijOdNowa()
    {
        // Only shows the popup held by Bankrupt.instancja.
        Bankrupt.instancja.bankruptPopup.SetActive(true);
    }
}
