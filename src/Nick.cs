/*
 * Handles nickname entry at startup. In Start, a stored nick leads on to resuming or starting a
 * game; otherwise the nick panel and a language-specific info panel are shown. Submitting checks
 * length and characters locally, then asks the server whether the nick is taken. A free nick
 * disables the submit button and starts Gra's IP request. Saving stores the nick in PlayerPrefs
 * and loads the loading scene, or reloads the current scene on any other reply.
 */
using System.Collections;
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Text.RegularExpressions;

public class Nick : MonoBehaviour
{
    public Text text;
    public InputField inputField;
    public GameObject nick;
    public GameObject dolneMenu;
    public GameObject panelLiczniki;
    /// <summary>
    /// Assigned in Start, so it is null for any code that reads it before this component has
    /// started.
    /// </summary>
    public static Nick instancja;

    public Button zatwierdz;

    public GameObject informacjePozostaleJezyki;
    public GameObject informacjeRU;
    public GameObject informacjeTK;

    #region Nick

    /// <summary>
    /// The server reply picks the branch: "nie" means free, "tak" means taken. Any other reply
    /// shows a connection error, unless it contains "database is locked", in which case no message
    /// appears.
    /// </summary>
    IEnumerator NickIstnieje(string test) //sprawdzenie czy nick jest wolny
    {
        string addNickURL = Gra.instancja.adres + "NickIstniejeFabryka.php?Nick=" + WWW.EscapeURL(inputField.text, System.Text.Encoding.UTF8);

        WWW rank_post = new WWW(addNickURL);
        yield return rank_post;
        
        if (rank_post.text == "nie")
        {
            StartCoroutine(Gra.instancja.PobierzIP());
            // Disabling submit blocks a second check while the IP request is running.
            zatwierdz.interactable = false;
        }
        else if (rank_post.text == "tak")
        {
            text.text = Tlumaczenia.instancja.Tlumaczenie("Ten nick jest już zajęty.");
            text.color = Color.red;
        }
        else if (!rank_post.text.Contains("database is locked"))
        {
            text.text = Tlumaczenia.instancja.Tlumaczenie("Sprawdź czy jesteś połączony z internetem.");
            text.color = Color.red;
        }
    }

    bool NickZawieraZnakiSpecjalne(string test) //sprawdzenie czy zawiera znaki specjalne
    {
        // The pattern matches one or more characters from outside the listed set, so an empty
        // string also counts as special. Example: "ab_c" fails the match because of "_" and
        // returns true; "abc" matches and returns false.
        if ((!Regex.IsMatch(test, @"^[^_\.,\(\)&^%$#@!\*]+$")) || test.Contains(" "))
        {
            return true;
        }
        else return false;
    }

    public IEnumerator ZapiszNick()
    {
        string addNickURL = Gra.instancja.adres + "ZapiszNickFabryka.php?Nick=" + WWW.EscapeURL(inputField.text, System.Text.Encoding.UTF8) + "&Kraj="
            +WWW.EscapeURL(Gra.instancja.kraj, System.Text.Encoding.UTF8);

        WWW rank_post = new WWW(addNickURL);
        yield return rank_post;

        // Only a reply of exactly "." counts as success.
        if (rank_post.text == ".")
        {
            Gra.instancja.nick = inputField.text; 
            PlayerPrefs.SetString("Nick", inputField.text);
            PlayerPrefsManager.Save();
            SceneManager.LoadScene("Wczytywanie");
        }
        else
        {
            // Reloading the active scene resets the form when any other reply arrives.
            SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        }

    }

    bool NickJestZaKrotki(string test)
    {
        // Example: "ab" has length 2 and is rejected; "abc" passes.
        if (test.Length < 3)
        {
            return true;
        }
        else return false;
    }

    #endregion Nick

    #region Zatwierdź_Zapisz
    /// <summary>
    /// The length check runs before the character check, so an empty nick gets the length message.
    /// The server is asked only after both checks pass.
    /// </summary>
    public void ZatwierdzNick()
    {
        if (NickJestZaKrotki(inputField.text))
        {
            text.text = Tlumaczenia.instancja.Tlumaczenie("Nick powinien składać się przynajmniej z 3 znaków.");
            text.color = Color.red;
        }
        else if (NickZawieraZnakiSpecjalne(inputField.text))
        {
            text.text = Tlumaczenia.instancja.Tlumaczenie("Nick może zawierać tylko litery i cyfry.");
            text.color = Color.red;
        }
        else
        {
            StartCoroutine(NickIstnieje(inputField.text));
        }
    }

    #endregion Zatwierdź_Zapisz

    #region StandardoweMetody

    void Start()
    {
        instancja = this;
        if (PlayerPrefs.HasKey("Nick"))
        {
            if (PlayerPrefs.HasKey("Gre rozpoczeto"))
            {
                // Invoke looks up the method by its string name, so renaming RozpocznijGre or
                // rozpocznijNowaGre breaks this silently.
                Invoke("RozpocznijGre", 0.05f);
            }
            else Invoke("rozpocznijNowaGre", 0.05f);
        }
        else
        {
            nick.SetActive(true);
            Invoke("updateCurrencyAmount", 0.05f);

            SystemLanguage jezyk = Opcje.instnacja.Jezyk();

            informacjePozostaleJezyki.SetActive(false);

            if (jezyk == SystemLanguage.Russian)
                informacjeRU.SetActive(true);
            if (jezyk == SystemLanguage.Turkish)
                informacjeTK.SetActive(true);
            // Any language other than Russian or Turkish falls back to the general info panel.
            if (jezyk != SystemLanguage.Russian && jezyk != SystemLanguage.Turkish)
                informacjePozostaleJezyki.SetActive(true);
        }
    }

    #endregion Standardowe_Metody

    #region Rozpoczecie_Gry

    public void rozpocznijNowaGre()
    {
        // Setting this flag makes the next Start take the resume path instead of starting a new
        // game.
        PlayerPrefs.SetInt("Gre rozpoczeto", 1);
        PlayerPrefsManager.Save();
        Gra.instancja.InitializeNewGame(false);
        if (SceneManager.GetActiveScene().name == "Gra")
        {
            dolneMenu.SetActive(true);
            panelLiczniki.SetActive(true);
            PanelLiczniki.instancja.WyswietlIloscWaluty();
        }
    }

    private void updateCurrencyAmount()
    {
        if (SceneManager.GetActiveScene().name == "Gra")
        {
            PanelLiczniki.instancja.UpdateCoinsAmount();
            PanelLiczniki.instancja.WyswietlIloscWaluty();
        }
    }

    private void RozpocznijGre()
    {
        // Only dolneMenu is null-checked; panelLiczniki and PanelLiczniki.instancja must exist
        // whenever it does.
        if (dolneMenu != null)
        {
            dolneMenu.SetActive(true);
            panelLiczniki.SetActive(true);
            PanelLiczniki.instancja.WyswietlIloscWaluty();
        }
    }

    #endregion Rozpoczecie_Gry
}
