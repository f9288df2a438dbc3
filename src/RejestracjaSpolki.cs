/*
 * Runs the company registration screen: a typed name is checked locally, then against the server,
 * and then saved as a new company. Start reads the founding price from a UI label, and Update
 * enables the create button each frame only while currency covers it. StworzSpolke runs the local
 * checks and starts NazwaSpolkiIstnieje, which starts ZapiszSpolke if the server answers "nie". A
 * successful save stores the name in PlayerPrefs and Gra, charges crystals, makes the player
 * Prezes and swaps the popups.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class RejestracjaSpolki : MonoBehaviour {
    #region niewidoczne Panele

    public GameObject rejestracja;

    #endregion

    #region Pola tekstowe, przyciski

    public InputField nazwaSpolki;
    public Button stworzSpolke;
    public Text bladNazwySpolki;
    public Text cenaZalozeniaSpolki;

    #endregion

    #region Zmienne

    int cenaZalozenia;

    #endregion

    #region Pop Up do rejestracji

    public GameObject popUpRejestracja;
    public GameObject popUpRejestracjaGratulacje;

    #endregion

    void Update() {
        // MaszZaMaloWaluty repeats this check when the button is clicked.
        stworzSpolke.interactable = Gra.instancja._waluta >= cenaZalozenia;
    }

    void Start() {
        // The price is parsed once, so later edits to the label do not change it; Convert.ToInt32
        // throws if the label is not an integer.
        cenaZalozenia = System.Convert.ToInt32(cenaZalozeniaSpolki.text);
    }

    #region Rejestracja spolki

    public void ZamknijRejestracjeSpolki() {
        //Panele
        rejestracja.SetActive(false);
        // Closing also hides the company list, and refreshes the member view through Spolka()
        // before hiding its background.
        ListaSpolek.instancja.listaSpolek.SetActive(false);

        SpolkaListaCzlonkow.instancja.Spolka();
        SpolkaListaCzlonkow.instancja.tloSpolki.SetActive(false);

    }

    public void OtworzRejestracjeSpolki() {
        // The panel opens only when no company name is stored under "Spolka"; otherwise the player
        // is told they already founded one.
        if(PlayerPrefs.GetString("Spolka") == "") {
            //Panele
            rejestracja.SetActive(true);
            popUpRejestracja.SetActive(true);
            popUpRejestracjaGratulacje.SetActive(false);
        }
        else {
            ListaSpolek.instancja.WlaczZalozylesJuzSpolke();
        }
    }

    public void StworzSpolke() {
        // Checks run in order and only the first failure is shown, so "a$" reports the length
        // error, not the character error.
        if(NickJestZaKrotki(nazwaSpolki.text)) {
            bladNazwySpolki.text = Tlumaczenia.instancja.Tlumaczenie("Nazwa spółki powinna składać się przynajmniej z 3 znaków.");
            bladNazwySpolki.color = Color.red;
        }
        else if(NickZawieraZnakiSpecjalne(nazwaSpolki.text)) {
            bladNazwySpolki.text = Tlumaczenia.instancja.Tlumaczenie("Nazwa spółki może zawierać tylko litery i cyfry.");
            bladNazwySpolki.color = Color.red;
        }
        else if(MaszZaMaloWaluty()) {
            bladNazwySpolki.text = Tlumaczenia.instancja.Tlumaczenie("Nie posiadasz wystarczającej ilości kryształów.");
            bladNazwySpolki.color = Color.red;
        }

        else StartCoroutine(NazwaSpolkiIstnieje(nazwaSpolki.text));
    }

    IEnumerator ZapiszSpolke() {
        // The name is read again from the input field, not passed in, so editing it while the name
        // check is running changes what is saved.
        string zapytaj = Gra.instancja.adres + "ZapiszSpolkeFabryka.php?nazwa=" + WWW.EscapeURL(nazwaSpolki.text) + "&dataOstatniegoLogowaniaPrezesa=" + WWW.EscapeURL(Gra.instancja.ZamienDateNaString(System.DateTime.UtcNow));
        WWW w = new WWW(zapytaj);
        yield return w;

        // The server reports success with a single ".".
        if(w.text == ".") {
            Osiagniecia.instancja.DodajIlosc("Dołącz do spółki", 1);
            PlayerPrefs.SetString("Spolka", nazwaSpolki.text); PlayerPrefsManager.Save();

            // Crystals are charged only after the server has confirmed the save.
            Gra.instancja.ZaplacKrysztalami(cenaZalozenia, false, false);
            AnimacjaPlatnosci.instancja.WlaczAnimacje(cenaZalozenia.ToString(), Color.red, false);

            Gra.instancja.spolka = nazwaSpolki.text;
            popUpRejestracja.SetActive(false);
            popUpRejestracjaGratulacje.SetActive(true);

            Gra.instancja.ranga = Ranga.Prezes;
            // The key joins "ZostalemPrezesem" with the company name, so the flag is kept
            // separately for each company.
            PlayerPrefs.SetString("ZostalemPrezesem" + Gra.instancja.spolka, "tak"); PlayerPrefs.Save();

            PrzejmowanieSpolki.instancja.ZapiszGraczaJakoPrezesa();
            StartCoroutine(Spolka.instancja.ZapiszLogowaniePrezesaWWW());

            SoundManager.Instance.PlayProductionLineCompleted();
        }
        else {
            bladNazwySpolki.text = Tlumaczenia.instancja.Tlumaczenie("Nie udało się zapisać spółki.");
            bladNazwySpolki.color = Color.red;
        }
    }

    IEnumerator NazwaSpolkiIstnieje(string sCitycode) {
        string zapytaj = Gra.instancja.adres + "SpolkaIstniejeFabryka.php?nazwa=" + WWW.EscapeURL(nazwaSpolki.text);
        WWW w = new WWW(zapytaj);
        yield return w;

        if(w.text == "nie") {
            StartCoroutine("ZapiszSpolke");
        }
        else if(w.text == "tak") {
            bladNazwySpolki.text = Tlumaczenia.instancja.Tlumaczenie("Taka nazwa spółki już istnieje.");
            bladNazwySpolki.color = Color.red;
        }
        else if(!w.text.Contains("database is locked")) {
            bladNazwySpolki.text = Tlumaczenia.instancja.Tlumaczenie("Sprawdź czy jesteś połączony z internetem.");
            bladNazwySpolki.color = Color.red;
        }
    }

    bool NickZawieraZnakiSpecjalne(string nick) {
        int outVal = 0;
        // A name counts as invalid if it contains any of the listed punctuation or parses as an
        // int, so "12345" is rejected while "abc1" passes.
        if(System.Text.RegularExpressions.Regex.IsMatch(nick, @"^[^_\.,\(\)&^%$#@!\*]+$") == false || int.TryParse(nick, out outVal)) return true;
        else return false;
    }

    bool NickJestZaKrotki(string nick) {
        if(nick.Length < 3) return true;
        else return false;
    }

    bool MaszZaMaloWaluty() {
        if(Gra.instancja._waluta < cenaZalozenia) return true;
        else return false;
    }

    #endregion

}
