/*
 * Runs a 30-second odd-one-out minigame inside the Spolka window. RozpocznijMinigre locks the
 * window's buttons, deals a round and starts the timer. Each round, LosujGrafiki turns the cards
 * face down and animates a shuffle. ZamienGrafiki then gives every card one shared illustration
 * except one random odd card. Clicks go to WybranieGrafiki; Update drives the shuffle and
 * countdown, FixedUpdate drains the multiplier bar, and ZamknijKoniecCzasu's coroutine sends the
 * score, may refresh the task limit, then unlocks the window.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Minigra : MonoBehaviour
{
    /// <summary>
    /// The order of the cards gives the indices used by zamiany, both position lists and
    /// grafikiRectTransform.
    /// </summary>
    public List<Image> grafiki;
    public GameObject minigra;

    public Text czas;
    public Text punktyText;
    public List<Sprite> ilustracjeDobre;
    public List<Sprite> ilustracjeZle;
    public List<Sprite> dwieIlustracjeZle;
    public Sprite karta;

    private DateTime koniecGry;

    private int punkty;
    public Slider mnoznikSlider;
    public Text mnoznikText;
    public Text koniecCzasuText;
    public GameObject koniecCzasu;

    private TimeSpan pozostalyCzas;
    public GameObject przyciskZamknijOknoSpolka;
    public Button zamknij;
    public Button zamknijDrugiPrzycisk;

    /// <summary>
    /// Maps slot i to the card that flies from slot i's position back to its own. A completed draw
    /// uses each card once and never maps a slot to itself.
    /// </summary>
    private Dictionary<int, int> zamiany;
    private List<Vector3> pozycjeStartowe;
    private List<Vector3> pozycjeDocelowe;
    /// <summary>
    /// Lerp fraction shared by every card in a shuffle; only the slot-0 call advances it, so all
    /// cards move in step.
    /// </summary>
    private float postepAnimacji;

    private bool animacjaTrwa = false;


    public Dictionary<int, RectTransform> grafikiRectTransform;

    /// <summary>
    /// Illustration index of the previous round, so ZamienGrafiki never repeats it twice in a row.
    /// </summary>
    private int ostatniaIlustracja;

    void Start()
    {
        // Caches each card's RectTransform by index for LosujGrafiki to read slot positions, so it
        // must run before the first round.
        grafikiRectTransform = new Dictionary<int, RectTransform>();
        for (int i = 0; i < grafiki.Count; i++)
        {
            grafikiRectTransform.Add(i, grafiki[i].gameObject.GetComponent<RectTransform>());
        }
        animacjaTrwa = false;
    }

    void FixedUpdate()
    {

        // Drains the bar by 0.001 per fixed step, e.g. 0.05 per second at Unity's default 0.02 s
        // step, so a full bar empties in about 20 s. Above multiplier 1, an empty bar drops one
        // level and refills; at 1 the bar stays at 0.
        if (pozostalyCzas.TotalSeconds > 0 && graTrwa)
        {
            mnoznikSlider.value -= 0.001f;
            if (mnoznikSlider.value == 0 && mnoznik > 1)
            {
                mnoznik--;
                mnoznikSlider.value = 1;
                StartCoroutine(PulsowanieMnoznika());
            }
        }
    }
    /// <summary>
    /// Kept between 1 and 3 by WybranieGrafiki and FixedUpdate.
    /// </summary>
    private int mnoznik = 1;
    void Update()
    {
        if (graTrwa)
        {
            if (animacjaTrwa)
            {
                // Card zamiany[i] travels from slot i's position to its own. Every card therefore
                // ends where it started, and the positions read next round stay the same.
                for (int i = 0; i < grafiki.Count; i++)
                {
                    Przenies(grafiki[zamiany[i]].gameObject.GetComponent<RectTransform>(), i, i == 0);
                }
                // Lerp clamps at 1, so cards sit exactly on their targets when the flag clears.
                if (postepAnimacji >= 1f)
                {
                    animacjaTrwa = false;
                }
            }

            // Seconds is only the seconds part of the TimeSpan; within a 30 s round that is the
            // whole seconds left, e.g. 12.7 s shows 12s.
            pozostalyCzas = koniecGry - DateTime.UtcNow;
            if (pozostalyCzas.TotalSeconds > 0)
            {
                czas.text = pozostalyCzas.Seconds + "s";
                mnoznikText.text = Tlumaczenia.instancja.Tlumaczenie("Mnożnik:") + " " + mnoznik + "x";
            }
            else
            {
                // Repeats every frame after time is up until the panel is closed; the flag limits
                // the sound to one play per round.
                czas.text = "0s";
                koniecCzasu.SetActive(true);
                koniecCzasuText.text = Tlumaczenia.instancja.Tlumaczenie("Koniec czasu.\nTwój wynik to:") + " " + punkty;
                if (!koniecCzasuOdtworzony)
                {
                    SoundManager.Instance.PlayCompanyTaskTimeIsOut();
                    koniecCzasuOdtworzony = true;
                }
            }

            // At 6 s or less the timer turns red and the warning sound plays once.
            if (pozostalyCzas.TotalSeconds > 6)
            {
                czas.color = new Color(70f / 255f, 77f / 255f, 93f / 255f);
            }
            else
            {
                if (!ostatnieSekundyOdtworzone)
                {
                    ostatnieSekundyOdtworzone = true;
                    SoundManager.Instance.PlayLastSecondsOfCompanyTask();
                }
                czas.color = Color.red;
            }
        }


    }

    /// <summary>
    /// The pierwszy call adds 0.05 to the shared progress, so a shuffle lasts about 20 frames. Each
    /// card turns 18 degrees per frame, about one full turn; the 1 + krok bound still allows the
    /// turn if rounding leaves progress just over 1.
    /// </summary>
    private void Przenies(RectTransform obraz, int indeks, bool pierwszy)
    {
        float krok = 0.05f;
        if (pierwszy)
            postepAnimacji += krok;
        obraz.localPosition = Vector3.Lerp(pozycjeStartowe[indeks], pozycjeDocelowe[indeks], postepAnimacji);

        if (postepAnimacji <= 1f + krok)
            obraz.Rotate(new Vector3(0, 0, (360f * krok)));
    }

    /// <summary>
    /// Set while PulsowanieMnoznika runs, so overlapping starts do nothing instead of stacking
    /// scale changes.
    /// </summary>
    private bool pulsowanieTrwa = false;
    private bool ostatnieSekundyOdtworzone = false;
    private bool graTrwa = false;

    private bool koniecCzasuOdtworzony = false;

    private void LosujGrafiki()
    {

        foreach (Image obraz in grafiki)
        {
            obraz.sprite = karta;

            obraz.color = new Color(1f, 1f, 1f);
            obraz.GetComponent<RectTransform>().sizeDelta = new Vector2(125f, 125f);

            obraz.GetComponent<Button>().interactable = false;
        }
        zamiany = new Dictionary<int, int>();
        pozycjeStartowe = new List<Vector3>();
        pozycjeDocelowe = new List<Vector3>();

        // Each slot gets an unused card index other than its own, and this can get stuck. With 3
        // cards, 0→1 and 1→0 leave only 2 for slot 2, which is forbidden. proby counts retries
        // across the whole draw; past 1000 the draw is cleared and restarts from slot 0, because i
        // = -1 is then incremented.
        int proby = 0;
        for (int i = 0; i < grafiki.Count; i++)
        {
            int los = UnityEngine.Random.Range(0, grafiki.Count);
            while (zamiany.ContainsValue(los) || i == los)
            {
                los = UnityEngine.Random.Range(0, grafiki.Count);
                proby++;
                if (proby > 1000)
                {
                    break;
                }
            }
            // Added even after a failed search; the check below then discards the whole draw.
            zamiany.Add(i, los);

            pozycjeStartowe.Add(grafikiRectTransform[i].localPosition);
            pozycjeDocelowe.Add(grafikiRectTransform[los].localPosition);

            if (proby > 1000)
            {
                zamiany = new Dictionary<int, int>();
                pozycjeStartowe = new List<Vector3>();
                pozycjeDocelowe = new List<Vector3>();

                proby = 0;
                i = -1;
            }
        }
        postepAnimacji = 0;
        animacjaTrwa = true;

        // Cards stay face down and unclickable until faces are dealt 0.85 s later.
        Invoke("ZamienGrafiki", 0.85f);

    }
    private void ZamienGrafiki()
    {
        int zlaPozycja = UnityEngine.Random.Range(0, grafiki.Count);
        int ilustracja = UnityEngine.Random.Range(0, ilustracjeDobre.Count);
        while (ostatniaIlustracja == ilustracja)
        {
            ilustracja = UnityEngine.Random.Range(0, ilustracjeDobre.Count);
        }
        ostatniaIlustracja = ilustracja;
        for (int i = 0; i < grafiki.Count; i++)
        {
            grafiki[i].GetComponent<RectTransform>().sizeDelta = new Vector2(120, 125);

            grafiki[i].color = new Color(1f, 1f, 1f);

            grafiki[i].GetComponent<Button>().interactable = true;
            if (zlaPozycja == i)
            {
                // ilustracjeZle is indexed with the ilustracjeDobre index, which pairs the two
                // lists by position. Index 6 instead takes a random sprite from dwieIlustracjeZle.
                if (ilustracja != 6)
                    grafiki[i].sprite = ilustracjeZle[ilustracja];
                else
                    grafiki[i].sprite = dwieIlustracjeZle[UnityEngine.Random.Range(0, dwieIlustracjeZle.Count)];
            }
            else
                grafiki[i].sprite = ilustracjeDobre[ilustracja];
        }
    }

    public void WybranieGrafiki()
    {
        // The clicked card is judged only by whether its sprite appears in either odd list.
        Sprite wybrana = EventSystem.current.currentSelectedGameObject.GetComponent<Image>().sprite;

        if (ilustracjeZle.Contains(wybrana) || dwieIlustracjeZle.Contains(wybrana))
        {
            punkty += 2 * mnoznik;
            // nadmiar is read before the bar grows. Example: with the bar at 0.8 and multiplier 1,
            // a hit adds 2 points and nadmiar is 0.2. The bar reaches 1, the multiplier becomes 2
            // and the bar restarts at 0.2. At 3 the multiplier is capped and the bar is not reset.
            float nadmiar = 1 - mnoznikSlider.value;
            mnoznikSlider.value += 0.3333f;
            punktyText.text = Tlumaczenia.instancja.Tlumaczenie("Punkty:") + " " + punkty;
            if (mnoznikSlider.value >= 1)
            {
                mnoznik++;
                StartCoroutine(PulsowanieMnoznika());
                if (mnoznik >= 3)
                {
                    mnoznik = 3;
                }
                else
                {
                    mnoznikSlider.value = nadmiar;

                }
            }

            // A correct pick immediately starts the next shuffle.
            LosujGrafiki();

        }
        else
        {
            (EventSystem.current.currentSelectedGameObject.GetComponent<Image>()).color = new Color(0.5f, 0.5f, 0.5f);
            // A wrong pick dims that card and resets multiplier and bar, but the faces stay.
            mnoznik = 1;
            mnoznikSlider.value = 0;
            StartCoroutine(PulsowanieMnoznika());
            SoundManager.Instance.PlayCompanyTaskError();
        }
    }

    /// <summary>
    /// Grows the text by 1/150 in x and 1/50 in y for 10 frames, then shrinks it by the same steps
    /// back to its starting scale.
    /// </summary>
    private IEnumerator PulsowanieMnoznika()
    {
        if (!pulsowanieTrwa)
        {
            RectTransform tekst = mnoznikText.GetComponent<RectTransform>();
            pulsowanieTrwa = true;
            for (int i = 0; i < 10; i++)
            {
                tekst.localScale = tekst.localScale + new Vector3(1f / 150f, 1f / 50f, 0);
                yield return null;
            }
            for (int i = 0; i < 10; i++)
            {
                tekst.localScale = tekst.localScale - new Vector3(1f / 150f, 1f / 50f, 0);
                yield return null;
            }
            pulsowanieTrwa = false;
        }
    }

    public void ZamknijKoniecCzasu()
    {
        graTrwa = false;
        StartCoroutine(ZapiszWynik());
        SpolkaZadania.instancja.ostatniaGra = DateTime.UtcNow;


        PlayerPrefs.SetString("Ostatnia data minigra", Gra.instancja.ZamienDateNaString(DateTime.UtcNow));

        PlayerPrefsManager.Save();

        // Both close buttons stay disabled until RozpocznijMinigre, so ZapiszWynik runs once per
        // round.
        zamknij.interactable = false;
        zamknijDrugiPrzycisk.interactable = false;
    }

    private IEnumerator ZapiszWynik()
    {
        WWW www = new WWW(Gra.instancja.adres + "ZapiszWynikMinigra.php?spolka=" + WWW.EscapeURL(Gra.instancja.spolka, Encoding.UTF8) + "&Nick=" + WWW.EscapeURL(Gra.instancja.nick, Encoding.UTF8) + "&wynik=" + WWW.EscapeURL(punkty.ToString(), Encoding.UTF8) + "&data=" + WWW.EscapeURL(Gra.instancja.ZamienDateNaString(DateTime.UtcNow), Encoding.UTF8));
        // Execution continues once the request completes, and the panels are hidden in either
        // case.
        yield return www;

        koniecCzasu.SetActive(false);
        minigra.SetActive(false);
        // Results and the limit are refreshed only if the threshold is not yet marked as reached
        // and this score lifts zdobytePunkty to the limit; otherwise the tasks tab opens.
        if (!SpolkaZadania.instancja.zdobytoOdpowiedniaIloscPunktow && SpolkaZadania.instancja.zdobytePunkty + punkty >= SpolkaZadania.instancja.limit)
        {
            string adresWynikow = Gra.instancja.adres + "PobierzWynikiMinigra.php?spolka=" + WWW.EscapeURL(Gra.instancja.spolka, Encoding.UTF8);
            WWW www2 = new WWW(adresWynikow);
            yield return www2;


            // The reply is read as triples of name, score and date. A "." entry ends the list, and
            // a name under 3 characters skips its triple.
            string[] wyniki = www2.text.Split(new string[] { "<br/>" }, StringSplitOptions.None);
            List<Wynik> listaWynikow = new List<Wynik>();
            SpolkaZadania.instancja.punktyZOstatniegoDnia = 0;

            // The round starts 30 s before koniecGry, so this window opens 9.5 minutes before the
            // start. Scores dated from then on are summed, and results from the last 24 hours go
            // to listaWynikow.
            DateTime poczatekGry = koniecGry.AddMinutes(-10);

            for (int i = 0; i < wyniki.Length; i += 3)
            {
                if (wyniki[i] == ".") break;
                if (wyniki[i].Length < 3)
                {
                    continue;
                }

                DateTime data = Gra.instancja.ZamienStringNaDate(wyniki[i + 2]);
                if ((DateTime.UtcNow - data).TotalDays < 1.0)
                {
                    listaWynikow.Add(new Wynik(wyniki[i], Convert.ToInt32(wyniki[i + 1]), data));
                }
                if (poczatekGry <= data)
                {
                    SpolkaZadania.instancja.punktyZOstatniegoDnia += Convert.ToInt32(wyniki[i + 1]);
                }
            }

            string adresPunktow = Gra.instancja.adres + "PobierzZdobytePunkty.php?spolka=" + WWW.EscapeURL(Gra.instancja.spolka, Encoding.UTF8);
            WWW www3 = new WWW(adresPunktow);
            yield return www3;
            // The limit as SpolkaZadania counts it: 400 + 100 per point of the best past result.
            int najwiecejPunktow = 0;
            // Entries that are not ints are skipped; e.g. replies 2 and 5 give 5, making the limit
            // 900.
            foreach (string wartosc in www3.text.Split(new string[] { "<br/>" }, StringSplitOptions.RemoveEmptyEntries))
            {
                int liczba;
                if (int.TryParse(wartosc, out liczba) && liczba > najwiecejPunktow)
                    najwiecejPunktow = liczba;
            }

            SpolkaZadania.instancja.limit = 400 + najwiecejPunktow * 100;
            SpolkaUlepszenia.instancja.DodajPunkt();
            StartCoroutine(ZapiszWykonanieZadania());
        }
        else
        {
            SpolkaZadania.instancja.OtworzZakladkeZadania();
        }

        // Re-enables the buttons that RozpocznijMinigre disabled, on both branches.
        Spolka.instancja.CzlonkowieWylaczone.GetComponent<Button>().interactable = true;
        Spolka.instancja.CzatWylaczone.GetComponent<Button>().interactable = true;
        Spolka.instancja.UlepszeniaWylaczone.GetComponent<Button>().interactable = true;
        Spolka.instancja.OpcjeWylaczone.GetComponent<Button>().interactable = true;
        przyciskZamknijOknoSpolka.SetActive(true);
    }

    private IEnumerator ZapiszWykonanieZadania()
    {
        WWW www = new WWW(Gra.instancja.adres + "ZapiszWykonianieZadaniaSpolka.php?spolka=" + WWW.EscapeURL(Gra.instancja.spolka, Encoding.UTF8) + "&data=" + WWW.EscapeURL(Gra.instancja.ZamienDateNaString(DateTime.UtcNow), Encoding.UTF8));
        yield return www;

    }

    /// <summary>
    /// Locks the Spolka window, deals the first round and resets score, multiplier and sound flags
    /// all in one call, so Update first sees graTrwa with a fully reset state.
    /// </summary>
    public void RozpocznijMinigre()
    {
        Spolka.instancja.CzlonkowieWylaczone.GetComponent<Button>().interactable = false;
        Spolka.instancja.CzatWylaczone.GetComponent<Button>().interactable = false;
        Spolka.instancja.UlepszeniaWylaczone.GetComponent<Button>().interactable = false;
        Spolka.instancja.OpcjeWylaczone.GetComponent<Button>().interactable = false;
        przyciskZamknijOknoSpolka.SetActive(false);
        minigra.SetActive(true);

        LosujGrafiki();

        koniecGry = DateTime.UtcNow.AddSeconds(30);
        punkty = 0;

        punktyText.text = Tlumaczenia.instancja.Tlumaczenie("Punkty:") + " " + punkty;
        mnoznik = 1;
        mnoznikSlider.value = 0;
        koniecCzasu.SetActive(false);
        Osiagniecia.instancja.DodajIlosc("Weź udział w x zadaniach spółki", 1);
        zamknij.interactable = true;
        zamknijDrugiPrzycisk.interactable = true;

        ostatnieSekundyOdtworzone = false;
        graTrwa = true;
        koniecCzasuOdtworzony = false;
        if (FunkcjeUnityAnalytics.instancja.WybudowanoOstatnieStanowisko())
        {
            Analytics.CustomEvent("Wzięcie udziału w zadaniu spółki");
        }
    }
}
