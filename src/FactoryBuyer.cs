/*
 * Runs the prestige offer: a listener on "coinsAmountUpdated" checks whether this prestige's coin
 * total has passed the threshold. If the offer was already seen once, it shows the Szejk
 * character; otherwise it opens the sell panel. ShowPanel works out the rewards with the formulas
 * in the Functions region and writes them into a text for the player's language. AcceptDeal saves
 * prestige level + 1, sends the player data, starts the rain animation and resets the game 5 s
 * later. A separate state panel is built from Resources prefabs on request and destroyed as a
 * group by HidePanel.
 */
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.Analytics;
using System;
using ScottGarland;

public class FactoryBuyer : MonoBehaviour
{
    public GameObject sellFactoryPanel;
    public TextMeshProUGUI oferta;
    public GameObject ofertaRU;
    public GameObject ofertaTK;
    public GameObject prestigeStateContainer;
    [HideInInspector] public long startGoldAmount;
    [HideInInspector] public double percentReward;
    [HideInInspector] public BigInteger crystalsReward;
    [HideInInspector] public BigInteger fansReward;

    bool CanSellFactory()
    {
        // Compares against the cached requiredAmountOfGold, which is filled only by
        // ShowPrestigeState; before that call the field is still 0.
        return Gra.instancja.totalCoinsCurrentPrestige >= requiredAmountOfGold;
    }

    void RozpoczetoAnimacje()
    {
        Deszcz.instancja.rozpoczetoAnimacje = true;
    }

    bool tm;
    public static FactoryBuyer instancja;

    void Start()
    {
        instancja = this;
        EventManager.AddListenerBigInteger("coinsAmountUpdated", onGoldAmountUpdated);
        // Runs the check once more 0.1 s after start with the current Monety, so a save that
        // already qualifies gets its offer without waiting for a coin change.
        Invoke("afterTimeout", 0.1f);
    }
    void afterTimeout()
    {
        // tm is true once the panel has been shown in an earlier session (see ShowPanel), and it
        // makes later triggers show the character instead of the panel.
        tm = PlayerPrefs.GetInt("PrestigePanelAlreadyDisplayed", 0) == 1;
        if (tm)
        {
            Szejk.instancja.WyswietlSzejka();
        }
        onGoldAmountUpdated(Gra.instancja.Monety);
    }

    void onGoldAmountUpdated(BigInteger G) // Total amount of golds
    {
        // The comparison is strict, so at level 0 the coin total must exceed 3,500,000, not just
        // equal it.
        if (Gra.instancja.prestizPobrany && !Gra.instancja.zaplacono && Gra.instancja.totalCoinsCurrentPrestige > WymaganaIloscZlota(true))
        {
            if (tm)
            {
                Szejk.instancja.WyswietlSzejka();
            }
            else
            {
                ShowPanel();
            }
        }
        // zaplacono is cleared after every update, so setting it suppresses only the next coin
        // update's check.
        Gra.instancja.zaplacono = false;
    }

    public void AcceptDeal()
    {
        SoundManager.Instance.PlayPrestigeAccepted();
        sellFactoryPanel.SetActive(false);
        int prestigeLevel = PlayerPrefs.GetInt("PrestigeLevel", 0);
        // The new level is written and saved before StartOver resets the game 5 s later.
        PlayerPrefs.SetInt("PrestigeLevel", prestigeLevel + 1);
        PlayerPrefs.Save();
        StartCoroutine(Gra.instancja.WyslijDaneGracza());
        Invoke("RozpoczetoAnimacje", 0.5f);
        Invoke("StartOver", 5f);
        if (FunkcjeUnityAnalytics.instancja.WybudowanoOstatnieStanowisko())
        {
            Analytics.CustomEvent("Prestiż");
        }
        Deszcz.instancja.StartAnimacji();
    }

    private void StartOver()
    {
        Gra.instancja.ResetujGre(true, false);
    }

    #region ClosePanel

    public void ClosePanel()
    {
        Szejk.instancja.WyswietlSzejka();
        sellFactoryPanel.SetActive(false);
        AnimacjaOkien.instancja.UruchomKlikalnoscSzejka();
    }
    #endregion
    #region ShowPanel

    public void ShowPanel()
    {
        SoundManager.Instance.PlayPrestigeOffer();
        tm = true;
        // Saving the flag here makes every later trigger, in this session and after a restart, go
        // to the character instead of reopening the panel.
        PlayerPrefs.SetInt("PrestigePanelAlreadyDisplayed", tm ? 1 : 0);
        PlayerPrefsManager.Save();
        double ratio = Ulamek();
        var k = Convert.ToInt64(1 / ratio);
        startGoldAmount = IloscPoczatkowaZlota();
        percentReward = PercentReward();
        crystalsReward = CrystalsReward();
        fansReward = FansReward();

        // The order of these four values must match the /1/../4/ placeholders and the child order
        // in the Russian and Turkish containers. Each of those containers needs at least four
        // children with a Text component.
        List<string> args = new List<string>() { Gra.instancja.FormatujKwote(startGoldAmount), percentReward.ToString("0.00") + "%", Gra.instancja.FormatujKwote(crystalsReward), Gra.instancja.FormatujKwote(fansReward) };
        SystemLanguage jezyk = Opcje.instnacja.Jezyk();
        oferta.gameObject.SetActive(false);
        if (jezyk == SystemLanguage.Russian)
        {
            ofertaRU.SetActive(true);
            for (int i = 0; i < args.Count; i++)
            {
                ofertaRU.transform.GetChild(i).GetComponent<Text>().text = args[i];
            }
        }
        else if (jezyk == SystemLanguage.Turkish)
        {
            ofertaTK.SetActive(true);
            for (int i = 0; i < args.Count; i++)
            {
                ofertaTK.transform.GetChild(i).GetComponent<Text>().text = args[i];
            }
        }
        else
        {
            oferta.gameObject.SetActive(true);
            oferta.text = Tlumaczenia.instancja.Tlumaczenie("Chciałbym kupić twoją firmę. W zamian mogę zaoferować: \n - /1/ <sprite index=0> na rozpoczęcie nowej firmy \n - możliwość zbadania nowych samochodów \n - wzrost wartości sprzedawanych pojazdów o /2/ \n - /3/ <sprite index=2> \n - /4/ <sprite index=1> \n\nWszystkie Twoje obecne pieniądze będą stracone. Jeśli chcesz przemyśleć tę propozycję - zrozumiem. Gdybyś się zdecydował kliknij na mnie, będę się jeszcze tutaj rozglądał.\nOczywiście wraz z dalszym rozwojem twojej firmy moja oferta może być atrakcyjniejsza.", args);
        }
        sellFactoryPanel.SetActive(true);
        // Child 1 of the sell panel is the window that gets the opening animation.
        StartCoroutine(AnimacjaOkien.instancja.Okno(sellFactoryPanel.transform.GetChild(1).GetComponent<RectTransform>(), false));
    }
    #endregion

    #region EventsForState

    public void ShowPrestigeState()
    {
        requiredAmountOfGold = BigInteger.ToUInt64(WymaganaIloscZlota(true));
        // Every call adds a new background and panel to this list, and HideStatePanel destroys
        // everything in it.
        if (prestigeStateObjects == null) prestigeStateObjects = new List<GameObject>();
        InstantiateStateBackground();
        InstantiateStatePanel();
        StartCoroutine(AnimacjaOkien.instancja.Okno(prestigeState.GetComponent<RectTransform>(), true));
    }
    GameObject prestigeState;
    GameObject prestigeStateBackground;

    void HideStatePanel()
    {
        HidePanel(prestigeStateObjects);
    }

    void InstantiateStateBackground()
    {
        prestigeStateBackground = (GameObject)Instantiate(Resources.Load("Panels/Prestige/State background container"), prestigeStateContainer.transform);
        prestigeStateObjects.Add(prestigeStateBackground);
    }
    void InstantiateStatePanel()
    {
        prestigeState = (GameObject)Instantiate(Resources.Load("Panels/Prestige/State panel"), prestigeStateContainer.transform);
        prestigeState.transform.Find("Close button").GetComponent<Button>().onClick.AddListener(HideStatePanel);
        prestigeState.transform.Find("Title").GetComponent<Text>().text = "Prestiż";
        InformationInStatePanel();
        prestigeStateObjects.Add(prestigeState);
    }
    void InformationInStatePanel()
    {
        prestigeState.transform.Find("Current prestige").GetComponent<Text>().text = Tlumaczenia.instancja.Tlumaczenie("Aktualny prestiż:", null) + " " + Gra.instancja.prestigeLevel.ToString();
        prestigeState.transform.Find("Current bonus").GetComponent<Text>().text = Tlumaczenia.instancja.Tlumaczenie("Bonus do sprzedaży aut:", null) + " " + PercentOfIncreasePriceOfCars().ToString("0.00") + "%";
        // Fill ratio of this prestige's coins to the threshold. For example, 1,750,000 / 3,500,000
        // gives 0.5.
        prestigeState.transform.Find("Progress").GetComponent<Slider>().value = float.Parse(Gra.instancja.totalCoinsCurrentPrestige.ToString()) / requiredAmountOfGold;
        prestigeState.transform.Find("Progress/Text").GetComponent<Text>().text = Gra.instancja.FormatujKwote(Gra.instancja.totalCoinsCurrentPrestige) + " / " + Gra.instancja.FormatujKwote(requiredAmountOfGold);
        Button btn = prestigeState.transform.Find("Browse the offer").GetComponent<Button>();
        btn.gameObject.SetActive(CanSellFactory());
        // Listeners are cleared first so that refilling the panel never stacks duplicate handlers
        // on the button.
        btn.onClick.RemoveAllListeners();
        btn.onClick.AddListener(GoToBrowseTheOffer);
    }
    void GoToBrowseTheOffer()
    {
        HideStatePanel();
        ShowPanel();
    }

    #endregion

    #region Functions

    /// <summary>
    /// Halved once per prestige level: 1.5e-6 at level 0, 7.5e-7 at level 1, 3.75e-7 at level 2.
    /// </summary>
    public double Ulamek()
    {
        double ulamek = 1.5e-06;
        for (int i = 0; i < Gra.instancja.prestigeLevel; i++)
        {
            ulamek *= 0.5;
        }
        return ulamek;
    }
    public long IloscPoczatkowaZlota()
    {
        if (Gra.instancja.prestigeLevel == 0)
        {
            return 110000;
        }
        else
        {
            // Grows by 200,000 per level, so level 3 gives 710,000. At level 0 both branches give
            // 110,000.
            return 110000 + 200000 * Gra.instancja.prestigeLevel;
        }
    }
    public double PercentReward()
    {
        // WymaganaIloscZlota(false) returns the current coin total, so the percent scales with
        // coins earned. For example, 4,000,000 coins × 1.5e-6 gives 6.00%.
        return double.Parse(WymaganaIloscZlota(false).ToString()) * Ulamek();
    }
    public BigInteger CrystalsReward()
    {
        // At level 0, k = round(1 / 1.5e-6) = 666,667. With 4,000,000 coins, integer division
        // gives 5, so the reward is 15 crystals.
        long k = Convert.ToInt64(1d / Ulamek());
        return WymaganaIloscZlota(false) / k * 3;
    }
    public BigInteger FansReward()
    {
        long k = Convert.ToInt64(1d / Ulamek());
        // The same integer quotient as the crystals is multiplied by 40. With the example above,
        // that is 200 fans.
        return WymaganaIloscZlota(false) / k * 40;
    }
    public BigInteger WymaganaIloscZlota(bool count = false)
    {
        long requiredAmount = 3500000;
        for (int i = 0; i < Gra.instancja.prestigeLevel; i++)
        {
            // Each level adds 1.5× the current amount, truncated. That multiplies the amount by
            // 2.5: 3,500,000, then 8,750,000, then 21,875,000.
            requiredAmount += (long)((double)requiredAmount * 1.5);
        }
        if (count)
        {
            return (BigInteger)requiredAmount;
        }
        else
        {
            return Gra.instancja.totalCoinsCurrentPrestige;
        }
    }

    public long ObliczWzrostWartosciPojazdow(long x)
    {
        // The stored string holds space-separated percentages, one per earned prestige level.
        string dane_gry = PlayerPrefs.GetString("wzrostWartosciPojazdow", String.Empty);
        if (dane_gry != string.Empty)
        {
            string[] liczby = dane_gry.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            long x1 = x;

            for (int i = 0; i < Gra.instancja.prestigeLevel; i++)
            {
                double mnoznik = 0;
                if (liczby.Length > i)
                {
                    mnoznik = System.Convert.ToDouble(liczby[i]);
                }
                // Each percentage is applied to the original x, not to the running total, so
                // bonuses add up rather than compound. Levels without a stored entry add 0. For
                // example, x = 1000 with "10 5" at level 2 gives 1000 + 100 + 50 = 1150.
                x += Convert.ToInt64(x1 * (mnoznik / 100));
            }
        }
        return x;
    }

    double PercentOfIncreasePriceOfCars()
    {
        string dane_gry = PlayerPrefs.GetString("wzrostWartosciPojazdow", String.Empty);
        double licznik = 0;
        if (dane_gry != string.Empty)
        {
            string[] liczby = dane_gry.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            // Sums every stored entry whatever the current prestige level, whereas
            // ObliczWzrostWartosciPojazdow reads only as many as the level.
            foreach (string liczba in liczby)
            {
                licznik += System.Convert.ToDouble(liczba);
            }
        }
        return licznik;
    }
    #endregion

    /// <summary>
    /// A null list is ignored. After destroying the objects, the list is cleared so it can be
    /// reused by the next ShowPrestigeState.
    /// </summary>
    void HidePanel(List<GameObject> objs)
    {
        if (objs != null)
        {
            for (int i = 0; i < objs.Count; i++)
            {
                Destroy(objs[i]);
            }
            objs.Clear();
        }
    }

    List<GameObject> prestigeStateObjects;
    /// <summary>
    /// Threshold cached as ulong for the state panel and for CanSellFactory.
    /// </summary>
    ulong requiredAmountOfGold;
}
