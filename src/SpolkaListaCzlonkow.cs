/*
 * Shows the member list of the player's company in a scrolling panel, or the list of all companies
 * when the player has no company. Spolka starts the PobierzListeCzlonkowIOpis coroutine, which
 * first starts PobierzRanking alongside it and then downloads and parses the member list. It
 * builds one row per member from the template row, pads the list with blank rows, and then loads
 * the company description. PoUlamkuSekundy runs last to settle the scroll behaviour and panel
 * appearance. The row objects are kept in usunac so the next refresh can destroy them before
 * rebuilding.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public class SpolkaListaCzlonkow : MonoBehaviour {
    public GameObject zakladki;
    public GameObject czlonkowie;
    List<GameObject> usunac;
    /// <summary>
    /// Set in Start, so other code can reach this component only after Start has run.
    /// </summary>
    public static SpolkaListaCzlonkow instancja;
    public Text nazwaSpolki, opis;
    public bool prezes;
    public GameObject ulepszenia;
    public GameObject wiersz, panel;
    public Scrollbar scrollbar;
    public ScrollRect scrollRect;
    public Image panelImage;
    public Text fani, ranking;
    public RectTransform panelSpolka;
    public GameObject tloSpolki;
	/// <summary>
	/// Resets prezes; it is set to true again only when the list shows the local nick with rank 0.
	/// </summary>
	void Start () {
        instancja = this;
        prezes = false;
    }
    /// <summary>
    /// Entry point that picks between the all-companies list and this company's member view, based
    /// on whether Gra.instancja.spolka is empty.
    /// </summary>
    public void Spolka()
    {
        tloSpolki.SetActive(true); //wlaczamy tlo spółki

        Samouczek.instancja.WlaczOpisZakladki(2); //wylaczamy opis (upewniamy sie)

        //jeżeli nie ma w spółce gracza
        if (Gra.instancja.spolka == string.Empty)
        {
            ListaSpolek.instancja.WlaczListeSpolek(); //lista wszystkich spółek
        }
        else
        {
            global::Spolka.instancja.ListaCzlonkowiePrzyciski(); //wyświetlamy przyciski spólki
            StartCoroutine(PobierzListeCzlonkowIOpis());
        }
    }
    /// <summary>
    /// Downloads, sorts and displays the member rows, then the description. It may restart itself
    /// once to store the local player's Prezes rank.
    /// </summary>
    IEnumerator PobierzListeCzlonkowIOpis()
    {
        StartCoroutine(PobierzRanking()); //pobieramy ranking

        // The template is activated so that copies made from it start active; it is hidden again
        // once all rows are built.
        wiersz.SetActive(true);
        scrollbar.size = 0;
        nazwaSpolki.text = Gra.instancja.spolka;

        string urlString = Gra.instancja.adres + "ListaCzlonkowSpolki.php?spolka=" + WWW.EscapeURL(Gra.instancja.spolka, Encoding.UTF8);
        WWW www = new WWW(urlString);
        yield return www;
        // An empty response is treated as no connection; the background is hidden and nothing is
        // rebuilt.
        if (www.text.Length == 0)
        {
            BrakInternetu.instancja.NieMaInternetu();
            tloSpolki.SetActive(false);
            yield break;
        }

        // Example: after the first character is dropped, "Anna<br/>Prezes<br/>3<br/>120<br/>"
        // becomes "Anna\nPrezes\n3\n120\n" and splits into five items, the last one empty.
        string dodaj = www.text.Replace("<br/>", "\n");
        dodaj = dodaj.Remove(0, 1);
        List<string> listaGraczy = dodaj.Split(new[] { "\n" }, System.StringSplitOptions.None).ToList();

        int gracze = 0;

        if (usunac == null)
            usunac = new List<GameObject>();

        // Destroys rows from the previous refresh, including blank filler rows, so repeated calls
        // do not stack duplicates.
        if (usunac.Count > 0)
        {
            foreach (var stary in usunac)
            {
                Destroy(stary);
            }
            usunac.Clear();
        }

        Dictionary<string, int> porzadek = new Dictionary<string, int>();
        Dictionary<string, string> miejsca1 = new Dictionary<string, string>();
        Dictionary<string, string> prestiz = new Dictionary<string, string>();
        bool prezesPanel = false;

        // Drops the trailing item left after the final separator, so the loop reads whole records
        // of four: nick, rank, places and prestige.
        listaGraczy.RemoveAt(listaGraczy.Count - 1);
        // Ranks map to sort keys Prezes 0, ZastepcaPrezesa 1 and Zwykla 2. A repeated nick makes
        // Dictionary.Add throw. Empty places or prestige fields are shown as "0".
        for (int i = 0; i < listaGraczy.Count; i += 4)
        {
            if (listaGraczy[i + 1] == "Zwykla")
            {
                porzadek.Add(listaGraczy[i], 2);
            }
            else if (listaGraczy[i + 1] == "ZastepcaPrezesa")
            {
                porzadek.Add(listaGraczy[i], 1);
            }
            else if (listaGraczy[i + 1] == "Prezes")
            {
                prezesPanel = true;
                porzadek.Add(listaGraczy[i], 0);
            }

            if (listaGraczy[i + 2] == string.Empty)
            {
                miejsca1.Add(listaGraczy[i], "0");
            }
            else
            {
                miejsca1.Add(listaGraczy[i], listaGraczy[i + 2]);
            }

            if (listaGraczy[i + 3] == string.Empty)
            {
                prestiz.Add(listaGraczy[i], "0");
            }
            else
            {
                prestiz.Add(listaGraczy[i], listaGraczy[i + 3]);
            }
        }

        // If no member has the Prezes rank but a stored flag marks the local player as having
        // become Prezes, the rank is saved on the server. The flag is cleared, and the whole
        // coroutine restarts so the list is rebuilt with the new rank.
        if (!prezesPanel && PlayerPrefs.GetString("ZostalemPrezesem" + Gra.instancja.spolka) == "tak")
        {
            string url = Gra.instancja.adres + "ZapiszRangeGracza.php?spolka=" + WWW.EscapeURL(Gra.instancja.spolka, Encoding.UTF8) + "&Nick=" + WWW.EscapeURL(Gra.instancja.nick, Encoding.UTF8) + "&ranga=Prezes";
            WWW stronka = new WWW(url);
            yield return stronka;
            yield return new WaitForSeconds(0.5f);
            PlayerPrefs.DeleteKey("ZostalemPrezesem" + Gra.instancja.spolka);
            Gra.instancja.ranga = Ranga.Prezes;
            StartCoroutine(PobierzListeCzlonkowIOpis());
            yield break;
        }

        // Orders members by rank key, then alphabetically by nick within the same rank.
        List<KeyValuePair<string, int>> pozajmowaneStanowiska = porzadek.OrderBy(gracz => gracz.Value).ThenBy(gracz => gracz.Key).ToDictionary(t => t.Key, t => t.Value).ToList(); //sortowanie na podstawie rangi A nastepnie nicku

        //wyświetlanie listy
        for (int i = 0; i < pozajmowaneStanowiska.Count; i++)
        {
            // A nick of "." ends the display loop, and no rows are built for entries after it.
            if (pozajmowaneStanowiska[i].Key == ".")
            {
                break; //wyswietlilismy wszystkie nicki
            }
            gracze++;
            if (pozajmowaneStanowiska[i].Key == Gra.instancja.nick && pozajmowaneStanowiska[i].Value == 0)
            {
                prezes = true;
            }
            // The row's children are used by index: 1 number, 2 nick, 3 role, 4 places, 5
            // prestige. Child 0 stays visible only on the local player's own row.
            GameObject gracz = Instantiate(wiersz);
            Text numer = gracz.transform.GetChild(1).gameObject.GetComponent<Text>();
            numer.text = gracze.ToString();
            Text nick = gracz.transform.GetChild(2).gameObject.GetComponent<Text>();
            nick.text = pozajmowaneStanowiska[i].Key;
            Text rola = gracz.transform.GetChild(3).gameObject.GetComponent<Text>();
            string ranga = string.Empty;
            // Converts the sort key back to a rank name. Any value other than 1 or 2 is shown as
            // Prezes.
            if (pozajmowaneStanowiska[i].Value == 2)
            {
                ranga = "Zwykla";
            }
            else if (pozajmowaneStanowiska[i].Value == 1)
            {
                ranga = "ZastepcaPrezesa";
            }
            else
            {
                ranga = "Prezes";
            }
            if (ranga == "Zwykla")
            {
                rola.text = Tlumaczenia.instancja.Tlumaczenie("Gracz");
            }
            else if (ranga == "ZastepcaPrezesa")
            {
                rola.text = Tlumaczenia.instancja.Tlumaczenie("Prawa ręka");
            }
            else
            {
                rola.text = Tlumaczenia.instancja.Tlumaczenie("Prezes");
            }
            Text prestizTxt = gracz.transform.GetChild(5).gameObject.GetComponent<Text>();
            Text miejscaTxt = gracz.transform.GetChild(4).gameObject.GetComponent<Text>();
            prestizTxt.text = prestiz[pozajmowaneStanowiska[i].Key];
            miejscaTxt.text = miejsca1[pozajmowaneStanowiska[i].Key];

            if (nick.text == Gra.instancja.nick) //if its me color with gold
            {
                ZmienWygladCzcionki(numer);
                ZmienWygladCzcionki(nick);
                ZmienWygladCzcionki(rola);
                ZmienWygladCzcionki(miejscaTxt);
                ZmienWygladCzcionki(prestizTxt);
            }
            else
            {
                gracz.transform.GetChild(0).gameObject.SetActive(false);
            }

            // localScale is reset after reparenting into the panel so that each row is drawn at
            // scale 1.
            gracz.transform.SetParent(panel.transform);
            gracz.transform.localScale = new Vector3(1, 1, 1);
            usunac.Add(gracz);
        }

        // Pads the list to at least ten rows plus one extra blank row. Example: 3 members give 1 +
        // 7 = 8 blank rows, 11 rows in total; 12 members give 1 blank row.
        bool pusteWiersze = usunac.Count < 10;

        int iloscPustychWierszy = 1;

        if (pusteWiersze)
        {
            iloscPustychWierszy += 10 - usunac.Count;
        }

        // Blank rows are added to usunac as well, so the next refresh destroys them.
        for (int i = 0; i < iloscPustychWierszy; ++i)
        {
            GameObject wierszPotomek = Instantiate(wiersz);
            wierszPotomek.transform.GetChild(0).gameObject.SetActive(false);
            wierszPotomek.transform.GetChild(1).gameObject.GetComponent<Text>().text = string.Empty;
            wierszPotomek.transform.GetChild(2).gameObject.GetComponent<Text>().text = string.Empty;
            wierszPotomek.transform.GetChild(3).gameObject.GetComponent<Text>().text = string.Empty;
            wierszPotomek.transform.GetChild(4).gameObject.GetComponent<Text>().text = string.Empty;
            wierszPotomek.transform.GetChild(5).gameObject.GetComponent<Text>().text = string.Empty;

            wierszPotomek.transform.SetParent(panel.transform);
            wierszPotomek.transform.localScale = new Vector3(1, 1, 1);
            usunac.Add(wierszPotomek);
        }

        wiersz.SetActive(false);
        // A value of 1 scrolls the list back to the top.
        scrollRect.verticalNormalizedPosition = 1;

        yield return new WaitForSeconds(0.2f);

        // Switches to the members tab if either the upgrades tab or the members tab is currently
        // visible.
        if (ulepszenia.activeInHierarchy || czlonkowie.activeInHierarchy)
        {
            czlonkowie.SetActive(true);
        }

        urlString = Gra.instancja.adres + "PobierzOpis.php?spolka=" + WWW.EscapeURL(Gra.instancja.spolka, Encoding.UTF8);
        www = new WWW(urlString);
        yield return www;
        opis.text = www.text;

        // The panel image is made transparent here; PoUlamkuSekundy restores full opacity after
        // its delays.
        panelImage.color = new Color(1, 1, 1, 0);

        zakladki.SetActive(true);
        // Removing the CanvasGroup from zakladki drops any alpha or interaction settings it
        // applied to the tabs.
        CanvasGroup komponent = zakladki.GetComponent<CanvasGroup>();
        if (komponent != null)
        {
            Destroy(komponent);
        }
        StartCoroutine(PoUlamkuSekundy());
    }
    /// <summary>
    /// Reads the ranking and fan count by position from the end of the split response: the fourth
    /// item from the end becomes the ranking text and the second from the end becomes the fan
    /// count.
    /// </summary>
    IEnumerator PobierzRanking()
    {
        string urlString = Gra.instancja.adres + "PobierzRankingSpolek.php?currentPlayerNick=" + WWW.EscapeURL(Gra.instancja.nick, Encoding.UTF8);
        WWW www = new WWW(urlString);
        yield return www;
        string wyswietl = www.text.Replace("<br/>", "\n");
        wyswietl = wyswietl.Remove(0, 1);
        List<string> rank = wyswietl.Split(new[] { '\n' }, System.StringSplitOptions.None).ToList();
        ranking.text = Tlumaczenia.instancja.Tlumaczenie("Ranking:") + " " + rank[rank.Count - 4];
        fani.text = rank[rank.Count - 2];
    }
    /// <summary>
    /// Runs 0.8 seconds in total: the scroll view is Elastic for the first 0.4 seconds, then
    /// Clamped, and the panel image becomes opaque again.
    /// </summary>
    IEnumerator PoUlamkuSekundy()
    {
        yield return new WaitForSeconds(0.4f);
        scrollRect.movementType = ScrollRect.MovementType.Elastic; //wlaczamy odbijanie panelu przy np przewinieciu na sam gore - niewiem jak to mozna bylo dziala
        yield return new WaitForSeconds(0.4f);
        scrollRect.movementType = ScrollRect.MovementType.Clamped;
        panelImage.color = new Color(1f, 1f, 1f, 1f);

        // An x position below -1000 means the company panel is still off screen, so the window
        // animation is started to bring it in.
        if (SpolkaListaCzlonkow.instancja.panelSpolka.anchoredPosition.x < -1000) //jezeli okaze sie ze panel spolki jest jeszcze chowniniety to zrob to teraz
        {
            StartCoroutine(AnimacjaOkien.instancja.Okno(SpolkaListaCzlonkow.instancja.panelSpolka, false));
        }
    }

    /// <summary>
    /// Highlights the local player's text: orange colour, a new Shadow component, and the rect
    /// enlarged by 5 units at both top and bottom. Each call adds another Shadow, so each fresh row
    /// should pass through it only once.
    /// </summary>
    private void ZmienWygladCzcionki(Text czcionka)
    {
        czcionka.color = new Color(1f, 0.592f, 0f);
        czcionka.gameObject.AddComponent<Shadow>();
        RectTransform naTransofrmie = czcionka.gameObject.GetComponent<RectTransform>();
        naTransofrmie.offsetMin = new Vector2(naTransofrmie.offsetMin.x, naTransofrmie.offsetMin.y - 5);
        naTransofrmie.offsetMax = new Vector2(naTransofrmie.offsetMax.x, naTransofrmie.offsetMax.y + 5);
    }
}
