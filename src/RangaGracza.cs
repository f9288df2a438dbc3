/*
 * Drives a panel where a company's president picks a member and gives them a new rank.
 * WlaczWybieranieRangiGracza resets the panel state, fills the rank dropdown and starts
 * PobierzOsobyWSpolce. That coroutine loads the member list from the server into a nick-to-rank
 * dictionary, fills the player dropdown sorted by nick and shows the panel. Update watches both
 * dropdowns open and close, and the save button unlocks only after a player and a rank are both
 * chosen. ZapiszRange turns the chosen rank into a string and sends it; handing over the
 * president's rank also demotes the current player.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class RangaGracza : MonoBehaviour
{
    public GameObject rangaGracza;
    /// <summary>
    /// Set in Start, so it is only valid once this component has started.
    /// </summary>
    public static RangaGracza instancja;
    public Dropdown gracz;
    public Dropdown ranga;
    /// <summary>
    /// Maps each listed member's nick to their current rank; it is rebuilt on every server load.
    /// </summary>
    Dictionary<string, Ranga> gracze;
    public Text uprawnienia;
    Ranga rangaAktualna;
    public Text aktualnaRanga;
    /// <summary>
    /// Move from Nierozwiniety to Rozwiniety to Zamkniety, and go back to Nierozwiniety only when
    /// the panel is reopened.
    /// </summary>
    DropdownRozwinicie graczRozwiniety;
    DropdownRozwinicie rangaRozwiniety;
    bool graczWybrany;
    /// <summary>
    /// Stays false until a rank has been chosen; together with graczWybrany it gates the save
    /// button.
    /// </summary>
    bool rangaNowa;
    public Button zapisz;
    public Text labelGracz;
    public Text labelRanga;

    void Start() {
        instancja = this;
    }

    void Update() {          //wykrywanie rozwnięcia i zwinięcia dwóch dropdownów
        // An open dropdown is detected when the child count goes from 3 to 4 while the label still
        // shows the prompt text; the count going back to 3 marks it closed.
        if (graczRozwiniety == DropdownRozwinicie.Nierozwiniety             //wykrywanie rozwinięcia dropdownu graczy
            && gracz.gameObject.transform.childCount == 4
            && labelGracz.text == Tlumaczenia.instancja.Tlumaczenie("Wybierz gracza...")
            ) {
            graczRozwiniety = DropdownRozwinicie.Rozwiniety;
        }

        if (graczRozwiniety == DropdownRozwinicie.Rozwiniety
            && gracz.gameObject.transform.childCount == 3
            && labelGracz.text == Tlumaczenia.instancja.Tlumaczenie("Wybierz gracza...")) {
            graczRozwiniety = DropdownRozwinicie.Zamkniety;
        }

        if (graczRozwiniety == DropdownRozwinicie.Zamkniety) {              //ustawienie label na najnowszą opcję
            // Once Zamkniety, this runs every frame, so the label and the shown current rank
            // follow whatever option is selected.
            labelGracz.text = gracz.options[gracz.value].text;
            WybranyGracz();
        }

        if (rangaRozwiniety == DropdownRozwinicie.Nierozwiniety              //wykrywanie rozwinięcia dropdownu rang
            && ranga.gameObject.transform.childCount == 4
            && labelRanga.text == Tlumaczenia.instancja.Tlumaczenie("Wybierz rangę...")
            ) {
            rangaRozwiniety = DropdownRozwinicie.Rozwiniety;
        }

        if (rangaRozwiniety == DropdownRozwinicie.Rozwiniety
            && ranga.gameObject.transform.childCount == 3
            && labelRanga.text == Tlumaczenia.instancja.Tlumaczenie("Wybierz rangę...")) {
            rangaRozwiniety = DropdownRozwinicie.Zamkniety;
        }

        if (rangaRozwiniety == DropdownRozwinicie.Zamkniety) {              //ustawienie label na najnowszą opcję
            labelRanga.text = ranga.options[ranga.value].text;
            // Opening and closing the rank dropdown counts as choosing a rank, even without
            // calling Uprawnienia.
            if (!rangaNowa) {
                rangaNowa = true;
            }

            CzyMoznaWlaczcPrzyciskZapisz();
        }
    }

    public void WlaczWybieranieRangiGracza() {
        // Defaults to the lowest rank until PobierzOsobyWSpolce or Uprawnienia reads the selected
        // option.
        rangaAktualna = Ranga.Zwykla;
        StartCoroutine(PobierzOsobyWSpolce());                              //pobranie listy osob ze spolki

        ranga.options.Clear();      //dodanie opcji do nowego dropdownu
        ranga.options.Add(new Dropdown.OptionData(Tlumaczenia.instancja.Tlumaczenie("Gracz").ToUpper()));
        ranga.options.Add(new Dropdown.OptionData(Tlumaczenia.instancja.Tlumaczenie("Prawa ręka").ToUpper()));
        // PREZES is not upper-cased; the comparisons in Uprawnienia and PobierzOsobyWSpolce rely
        // on the same exact form.
        ranga.options.Add(new Dropdown.OptionData(Tlumaczenia.instancja.Tlumaczenie("PREZES")));

        aktualnaRanga.text = String.Empty;

        graczRozwiniety = DropdownRozwinicie.Nierozwiniety;
        rangaRozwiniety = DropdownRozwinicie.Nierozwiniety;
        graczWybrany = false;
        rangaNowa = false;
        // The button starts locked; only CzyMoznaWlaczcPrzyciskZapisz unlocks it.
        zapisz.interactable = false;
    }

    public void CzyMoznaWlaczcPrzyciskZapisz() {
        // Only enables the button, never disables it; the reset in WlaczWybieranieRangiGracza is
        // the only place that locks it again.
        if (graczWybrany && rangaNowa) {
            zapisz.interactable = true;
        }
    }

    public void WybranyGracz() {
        // The option text is used as the dictionary key, so the dropdown options must come from
        // gracze's keys.
        Ranga graczRanga = gracze[gracz.options[gracz.value].text];

        if (graczRanga == Ranga.Zwykla) {
            aktualnaRanga.text = Tlumaczenia.instancja.Tlumaczenie("Aktualna ranga:") + " " + Tlumaczenia.instancja.Tlumaczenie("Gracz").ToUpper();
        }
        else if (graczRanga == Ranga.ZastepcaPrezesa) {
            aktualnaRanga.text = Tlumaczenia.instancja.Tlumaczenie("Aktualna ranga:") + " " + Tlumaczenia.instancja.Tlumaczenie("Prawa ręka").ToUpper();
        }
        else if (graczRanga == Ranga.Prezes) {
            aktualnaRanga.text = Tlumaczenia.instancja.Tlumaczenie("Aktualna ranga:") + " " + Tlumaczenia.instancja.Tlumaczenie("PREZES");
        }

        if (!graczWybrany) {
            graczWybrany = true;
        }

        CzyMoznaWlaczcPrzyciskZapisz();
    }

    /// <summary>
    /// Finds the chosen rank by comparing the option text with the same translated labels used to
    /// build the dropdown, then shows that rank's permission list.
    /// </summary>
    public void Uprawnienia() {     //dodanie labelu z uprawnieniami pod zmienioną opcją
        if (ranga.options[ranga.value].text == Tlumaczenia.instancja.Tlumaczenie("Gracz").ToUpper()) {
            uprawnienia.text = Tlumaczenia.instancja.Tlumaczenie("- brak");
            rangaAktualna = Ranga.Zwykla;
        }
        else if (ranga.options[ranga.value].text == Tlumaczenia.instancja.Tlumaczenie("Prawa ręka").ToUpper()) {
            uprawnienia.text = Tlumaczenia.instancja.Tlumaczenie("- rozdaj punkty ulepszeń \n - ustaw opis \n - wyrzuć gracza (z rangą ZWYKŁA)");
            rangaAktualna = Ranga.ZastepcaPrezesa;
        }
        else if (ranga.options[ranga.value].text == Tlumaczenia.instancja.Tlumaczenie("PREZES")) {
            uprawnienia.text = Tlumaczenia.instancja.Tlumaczenie("- rozwiąż spółkę \n - rozdaj punkty ulepszeń \n - ustaw opis \n - ustaw rangę gracza \n - ustaw wymagania \n - wyrzuć gracza");
            rangaAktualna = Ranga.Prezes;
        }

        rangaNowa = true;
        CzyMoznaWlaczcPrzyciskZapisz();
    }

    IEnumerator PobierzOsobyWSpolce() {                                     //pobranie graczy do dropdownu
        string adr = Gra.instancja.adres + "ListaCzlonkowSpolki.php?spolka=" + WWW.EscapeURL(Gra.instancja.spolka);
        WWW request = new WWW(adr);

        yield return request;

        // Example: a response of one leading character, then "Ala<br/>Zwykla<br/>a<br/>b<br/>",
        // becomes "Ala\nZwykla\na\nb\n" after the replace and the removal of the first character;
        // that splits into five entries.
        string graczeNieposortowani = request.text.Replace("<br/>", "\n");
        graczeNieposortowani = graczeNieposortowani.Remove(0, 1);
        List<string> posortowanaLista = graczeNieposortowani.Split('\n').ToList();
        gracze = new Dictionary<string, Ranga>();
        gracz.options.Clear();
        // Drops the empty entry after the trailing separator, which leaves four entries, or one
        // record, in the example.
        posortowanaLista.RemoveAt(posortowanaLista.Count - 1);

        // Each member takes four lines: the nick and then the rank; the other two lines are not
        // read.
        for (int i = 0; i < posortowanaLista.Count; i += 4) {
            posortowanaLista[i + 0] = posortowanaLista[i + 0];
            var pom = posortowanaLista[i + 1];
            // Members with any other rank, such as Prezes, are left out, so they never appear in
            // the dropdown.
            if (pom == "Zwykla") {
                gracze.Add(posortowanaLista[i + 0], Ranga.Zwykla);
            }
            else if (pom == "ZastepcaPrezesa") {
                gracze.Add(posortowanaLista[i + 0], Ranga.ZastepcaPrezesa);
            }
        }

        // Sorted by nick, so the order of the dropdown does not depend on the server's order.
        List<string> listaUporzadkowana = gracze.Keys.ToList();
        listaUporzadkowana.Sort();
        foreach (string model in listaUporzadkowana) {
            gracz.options.Add(new Dropdown.OptionData(model));
        }

        // An empty member list leaves the player dropdown unusable.
        if (gracz.options.Count == 0) {
            gracz.interactable = false;
        }
        else {
            gracz.interactable = true;
        }

        rangaGracza.SetActive(true);

        labelGracz.text = Tlumaczenia.instancja.Tlumaczenie("Wybierz gracza...");
        labelRanga.text = Tlumaczenia.instancja.Tlumaczenie("Wybierz rangę...");
        uprawnienia.text = String.Empty;

        // Syncs rangaAktualna with whatever the rank dropdown still shows from the last use.
        if (ranga.options[ranga.value].text == Tlumaczenia.instancja.Tlumaczenie("Gracz").ToUpper()) {
            rangaAktualna = Ranga.Zwykla;
        }
        else if (ranga.options[ranga.value].text == Tlumaczenia.instancja.Tlumaczenie("Prawa ręka").ToUpper()) {
            rangaAktualna = Ranga.ZastepcaPrezesa;
        }
        else if (ranga.options[ranga.value].text == Tlumaczenia.instancja.Tlumaczenie("PREZES")) {
            rangaAktualna = Ranga.Prezes;
        }
    }

    public void ZamknijWybieranieRangiGracza() {        //zamknięcie okna ze zmianą rangi gracza
        rangaGracza.SetActive(false);
    }

    IEnumerator ZapiszRangeWWW(string nick, string ranga) {
        string adr = Gra.instancja.adres + "ZapiszRangeGracza.php?spolka=" + WWW.EscapeURL(Gra.instancja.spolka) + "&Nick=" + WWW.EscapeURL(nick) + "&ranga=" + WWW.EscapeURL(ranga);
        WWW request = new WWW(adr);

        yield return request;
        // When the president gives the Prezes rank to someone, the current player is demoted to
        // Zwykla after a short pause. The nested call passes "Zwykla", so it does not repeat this
        // step.
        if (Gra.instancja.ranga == Ranga.Prezes && ranga == "Prezes" && rangaGracza.activeInHierarchy) {
            yield return new WaitForSeconds(0.25f);
            StartCoroutine(ZapiszRangeWWW(Gra.instancja.nick, "Zwykla"));
            Gra.instancja.ranga = Ranga.Zwykla;
            // Local permissions are updated to match the lower rank: only leaving the company
            // stays available.
            Spolka.instancja.rozwiazSpolke.interactable = false;
            Spolka.instancja.ustawOpis.interactable = false;
            Spolka.instancja.wyjdzZeSpolki.interactable = true;
            Spolka.instancja.ustawRangeGracza.interactable = false;
            Spolka.instancja.ustawWymagania.interactable = false;
            Spolka.instancja.wyrzucGracza.interactable = false;
        }

        // Closes the panel after saving; the nested demotion call finds the panel already closed.
        if (rangaGracza.activeInHierarchy) {
            ZamknijWybieranieRangiGracza();
        }
    }

    public void ZapiszRange() {
        string nick = String.Empty;
        string ranga = String.Empty;

        // nick stays empty if the selected text is not among the loaded members.
        foreach (var rangaGracza in gracze) {
            if (rangaGracza.Key == gracz.options[gracz.value].text) {
                nick = gracz.options[gracz.value].text;
                break;
            }
        }

        // These strings are the same rank names the server sends and that ZapiszRangeWWW compares
        // against "Prezes".
        if (rangaAktualna == Ranga.Zwykla) {
            ranga = "Zwykla";
        }
        else if (rangaAktualna == Ranga.ZastepcaPrezesa) {
            ranga = "ZastepcaPrezesa";
        }
        else if (rangaAktualna == Ranga.Prezes) {
            ranga = "Prezes";
        }

        ZapiszRange(nick, ranga);
    }

    public void ZapiszRange(string nick, string ranga) {
        StartCoroutine(ZapiszRangeWWW(nick, ranga));
    }
}
