/*
 * Loads the player's saved state from PlayerPrefs when the component starts, repairs some stored
 * values, and schedules the recurring work of the main scene. Start reads coins, currency,
 * prestige and fans, then starts delayed and repeating calls that refresh counters and check the
 * company; work that needs panels or stands runs only in the "Gra" scene. InitializeNewGame resets
 * coins for a fresh game or a prestige step. The other helpers format amounts, apply the
 * taps-per-product setting, and switch WczytajKomponent scripts to match a CanvasGroup's
 * visibility.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Analytics;
using TMPro;
using ScottGarland;
using System;
using System.Linq;

public partial class Gra : MonoBehaviour
{
    public string banknotGrafika = "<sprite index=0>";
    public string faniGrafika    = "<sprite index=1>";
    public string walutaGrafika  = "<sprite index=2>";

    /// <summary>
    /// Start calls this once, after setting instancja, so adres is assigned before any coroutine
    /// started later in Start runs.
    /// </summary>
    private void Obfuscate() //1
    {
        adres = StringDecoding.Decrypt.DecryptLiteral(new byte[] {19, 15, 15, 11, 65, 84, 84, 26, 11, 18, 85, 29, 26, 24, 15, 20, 9, 2, 85, 15, 12, 20, 86, 23, 26, 21, 31, 8, 85, 24, 20, 22, 84, 21, 67, 49, 53, 17, 30, 78, 26, 84}, false);
    }

    /// <summary>
    /// Returns today's 23:00 UTC, or tomorrow's if that time has already passed; for example, at
    /// 23:30 UTC on the 5th it returns 23:00 on the 6th.
    /// </summary>
    public DateTime Najblizsza1WNocy()
    {
        var nextDt = DateTime.UtcNow;
        nextDt = new DateTime(nextDt.Year, DateTime.UtcNow.Month, DateTime.UtcNow.Day, 23, 0, 0);
        if (DateTime.UtcNow > nextDt)
        {
            nextDt = nextDt.AddDays(1);
        }

        return nextDt;
    }

    /// <summary>
    /// Forces a full collection; Start repeats it every 5 seconds, beginning 1 second in, but only
    /// in the Gra scene.
    /// </summary>
    void GarbageCollector()
    {
        System.GC.Collect();
    }

    // The instance is known from Awake on, so other scripts' Awake (StorehousePanel's) can reach it.
    void Awake()
    {
        instancja = this;
    }

    void Start()
    {
        string scenaName = SceneManager.GetActiveScene().name;
        // czyScenaGra is true only in the scene named "Gra". Every use of panels, stands and
        // FactoryBuyer below is guarded by it, so other scenes can run this component without them.
        czyScenaGra = scenaName == "Gra";
        if (Application.identifier != "com.lanverix.idlecarfactory")
        {
            Application.Quit();
        }
        Application.targetFrameRate = 30;
        instancja = this;
        Obfuscate();

        // Coin totals are stored as strings and parsed as 64-bit values; a missing key reads as
        // "0".
        totalCoins = System.Convert.ToInt64(PlayerPrefs.GetString("TotalCoins", "0"));
        totalCoinsSpent = System.Convert.ToInt64(PlayerPrefs.GetString("TotalCoinsSpent", "0"));
        totalCoinsCurrentPrestige = System.Convert.ToInt64(PlayerPrefs.GetString("totalCoinsCurrentPrestige", "0"));
        _monety = System.Convert.ToInt64(PlayerPrefs.GetString("Monety", "0"));
        // The int key "Waluta" (default 25) is read first, and "WalutaString" overrides it
        // whenever it exists.
        _waluta = PlayerPrefs.GetInt("Waluta", 25);
        if (PlayerPrefs.HasKey("WalutaString"))
        {
            _waluta = System.Convert.ToInt64(PlayerPrefs.GetString("WalutaString"));
        }
        // A negative balance is reset to 0 under both keys and the corrected data is sent out with
        // WyslijDaneGracza.
        if (_waluta < 0)
        {
            _waluta = 0;
            PlayerPrefs.SetInt("Waluta", 0);
            PlayerPrefs.SetString("WalutaString", "0");
            PlayerPrefs.Save();
            StartCoroutine(WyslijDaneGracza());
        }
        Invoke("afterTimeout", 0.1f);


        ZapiszIloscMonet();
        saveCrystalsAmount();
        prestigeLevel = PlayerPrefs.GetInt("PrestigeLevel", 0);
        // One-time pass kept by the "DegradacjaPrestizu" flag: a prestige level of 11 or more is
        // lowered to 10, and the per-prestige value increases are cut to their first 10 entries.
        // For example, a list of 12 values keeps its first 10; later reads split on spaces and
        // drop empty entries, so the double-space separator is harmless.
        if (PlayerPrefs.GetInt("DegradacjaPrestizu") != 1)
        {
            PlayerPrefs.SetInt("DegradacjaPrestizu", 1);
            if (prestigeLevel >= 11)
            {
                prestigeLevel = 10;
                PlayerPrefs.SetInt("PrestigeLevel", 10);
                StartCoroutine(WyslijDaneGracza());
                string wzrostyWartosciPojazdow = PlayerPrefs.GetString("wzrostWartosciPojazdow", string.Empty);
                string NowaLista = string.Empty;
                if (wzrostyWartosciPojazdow != string.Empty)
                {
                    string[] Wzrosty = wzrostyWartosciPojazdow.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                    for (int i = 0; i < instancja.prestigeLevel; i++)
                    {
                        NowaLista += Wzrosty[i] + "  ";
                    }
                    PlayerPrefs.SetString("wzrostWartosciPojazdow", NowaLista);
                }
                PlayerPrefs.Save();
            }
        }
        prestizPobrany = true;
        developmentLevel = PlayerPrefs.GetInt("DevelopmentLevel", 0);
        // Fans follow the same order as currency: the int key first, then "FaniString" if present.
        fani = System.Convert.ToInt64(PlayerPrefs.GetInt("Fani", 0));
        if (PlayerPrefs.HasKey("FaniString"))
        {
            fani = System.Convert.ToInt64(PlayerPrefs.GetString("FaniString"));
        }
        // "WszyscyFani" is collapsed to its largest value; for example, "120 80 300" with fani at
        // 200 raises fani to 300 and leaves "300" as the only entry.
        string[] faniLista = PlayerPrefs.GetString("WszyscyFani").Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
        if (faniLista.Length > 0)
        {
            List<long> listaFanow = new List<long>();
            foreach (var fan in faniLista)
            {
                listaFanow.Add(System.Convert.ToInt64(fan)); 
            }
            long najwiekszyFan = listaFanow.Max();
            if (najwiekszyFan > fani)
            {
                fani = najwiekszyFan;
                PlayerPrefs.SetString("FaniString", najwiekszyFan.ToString());
            }
            PlayerPrefs.SetString("WszyscyFani", najwiekszyFan.ToString());
            PlayerPrefs.Save();
        }

        Invoke("IloscFanow", 0.1f);



        spolka = PlayerPrefs.GetString("Spolka", string.Empty);
        nick = PlayerPrefs.GetString("Nick", string.Empty);
        kraj = PlayerPrefs.GetString("kraj", string.Empty);
        pelnaNazwaKraju = PlayerPrefs.GetString("pelnaNazwaKraju", string.Empty);

        if (czyScenaGra)
        {
            if (PlayerPrefs.GetInt("PierwszeUruchomienieScenyGra") == 0)
            {
                StartCoroutine(DodajPieniadzeDoOsiagniecia());
            }
            if (kraj != string.Empty)
            {
                Wojna.instancja.WyswietlFlage();
            }
            // The country is looked up again only when none was chosen, or kraj is empty or still
            // "CountryCode", and only for a player who already has a nick.
            if (PlayerPrefs.GetString("WybranoKraj") != "tak" || kraj == "CountryCode" || kraj == string.Empty)
            {
                if (nick != string.Empty)
                {
                    nieZakladanieKonta = true;
                    StartCoroutine(PobierzIP());
                }
            }
            // The taps-per-product setting defaults to 10 and is pushed to both the input field
            // and every stand.
            int liczbaKliknie = PlayerPrefs.GetInt("liczbaKlikniec", 10);
            liczbaKlikniec.text = liczbaKliknie.ToString();
            foreach (var stand in ProductionController.Instance.stands)
            {
                stand.SetProductionTapsNeeded(liczbaKliknie);
            }
            PobierzRange(false);
            InvokeRepeating("SprawdzStanSpolki", 0f, 60f);
            StartCoroutine(OdbierzPieniadze());
            // One-time grant for this nick: 600 is added to the first stored value increase, which
            // is rewritten with two decimals before the list is joined again with single spaces.
            if (nick == "ExampleNick1" && PlayerPrefs.GetInt("OdebralemProcentSprzedazy") == 0)
            {
                string wzrostyWartosciPojazdow = PlayerPrefs.GetString("wzrostWartosciPojazdow", string.Empty);
                string[] wzrosty = wzrostyWartosciPojazdow.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                double wzrostyRobot = System.Convert.ToDouble(wzrosty[0]);
                wzrostyRobot += 600;
                wzrosty[0] = wzrostyRobot.ToString("0.00"); ;
                wzrostyWartosciPojazdow = string.Empty;
                foreach (string wartosc in wzrosty)
                {
                    wzrostyWartosciPojazdow = wzrostyWartosciPojazdow + wartosc + " ";
                }
                PlayerPrefs.SetString("wzrostWartosciPojazdow", wzrostyWartosciPojazdow);
                PlayerPrefs.SetInt("OdebralemProcentSprzedazy", 1);
                PlayerPrefs.Save();
            }
            if (nick == "ExampleNick2" && PlayerPrefs.GetInt("KolejnyRazWybieramKraj") == 0)
            {
                nieZakladanieKonta = true;
                StartCoroutine(PobierzIP());
                PlayerPrefs.SetInt("KolejnyRazWybieramKraj", 1);
                PlayerPrefs.Save();
            }
            InvokeRepeating("GarbageCollector", 1f, 5f);
        }
    }

    /// <summary>
    /// The prestige branch reaches FactoryBuyer and PanelLiczniki without checking czyScenaGra, so
    /// it needs the Gra scene.
    /// </summary>
    public void InitializeNewGame(bool isNextPrestige = false)
    {
        double ulamek = 0;
        long zlotoDlaPoczatkowego = 0;
        if (czyScenaGra)
        {
            ulamek = FactoryBuyer.instancja.Ulamek();
            // zlotoDlaPoczatkowego is the rounded reciprocal of the fraction; for example, a
            // fraction of 0.25 gives 4.
            zlotoDlaPoczatkowego = System.Convert.ToInt64(1 / ulamek);
        }

        totalCoins = PlayerPrefs.GetInt("TotalCoins");
        int zarabianiePer10Sec = 0;
        if (czyScenaGra)
        {
            zarabianiePer10Sec = BigInteger.ToInt32(FactoryBuyer.instancja.WymaganaIloscZlota(false) / zlotoDlaPoczatkowego * 3);
        }

        long startGoldAmount = 0;
        if (czyScenaGra)
        {
            startGoldAmount = FactoryBuyer.instancja.IloscPoczatkowaZlota();
        }

        if (isNextPrestige)
        {
            // Fans are reloaded from PlayerPrefs before the reward is added, so the reward builds
            // on the saved count.
            fani = PlayerPrefs.GetInt("Fani", 0);
            if (PlayerPrefs.HasKey("FaniString"))
            {
                fani = System.Convert.ToInt64(PlayerPrefs.GetString("FaniString"));
            }
            PanelLiczniki.instancja.DodajFanow(BigInteger.ToInt64(FactoryBuyer.instancja.fansReward));
            // The new prestige's percent reward is appended to the space-separated list with two
            // decimals.
            PlayerPrefs.SetString("wzrostWartosciPojazdow", PlayerPrefs.GetString("wzrostWartosciPojazdow", string.Empty) + " " + FactoryBuyer.instancja.percentReward.ToString("0.00"));
            totalCoins = System.Convert.ToInt64(PlayerPrefs.GetString("TotalCoins", "0"));
            // Coins for the current run are zeroed before the start gold is added, while lifetime
            // totals are read back from the string key.
            _monety = 0;
            totalCoinsCurrentPrestige = 0;
            DodajMonety(FactoryBuyer.instancja.startGoldAmount, false, false);
            AddCrystals(BigInteger.ToInt32(FactoryBuyer.instancja.crystalsReward));

            prestigeLevel++;
            PlayerPrefs.SetString("pominSamouczek", "tak");
            PlayerPrefs.Save();
        }
        else
        {
            // A fresh game starts with 10000 coins.
            DodajMonety(10000, false, true); 
        }
        // Both paths clear "RezygnacjaZeSprzedazy" and save.
        PlayerPrefs.SetInt("RezygnacjaZeSprzedazy", 0);
        PlayerPrefs.Save();
    }
    /// <summary>
    /// Wraps Pay with its second argument set to true, taking a single optional int so it can be
    /// bound to a UI event.
    /// </summary>
    public void PayUI(int price = 0)
    {
        Pay(price, true);
    }

    public void ZmienLiczbeKlikniec()
    {
        try
        {
            // Text that is not a number or overflows an int throws; the empty catch keeps the old
            // setting, and values below 1 are ignored as well.
            int wartośćPola = System.Convert.ToInt32(liczbaKlikniec.text);
            if (wartośćPola >= 1)
            {
                PlayerPrefs.SetInt("liczbaKlikniec", wartośćPola);
                PlayerPrefsManager.Save();
                foreach (var stand in ProductionController.Instance.stands)
                {
                    stand.SetProductionTapsNeeded(wartośćPola);
                }
            }
        }
        catch { }
    }

    /// <summary>
    /// Does nothing when GO has no CanvasGroup.
    /// </summary>
    public void WczytajKomponentDlaWszystkichChild(GameObject GO)
    {
        CanvasGroup canvasGroup = GO.GetComponent<CanvasGroup>();
        if (canvasGroup == null)
        {
            return;
        }
        // dzieci is rebuilt on every call, and it holds GO itself as well as its children.
        dzieci = new List<GameObject>();
        dzieci.Add(GO);
       DodajChild(GO); 
        foreach (var child in dzieci)
        {
            WczytajKomponent wczytajKomponent = child.GetComponent<WczytajKomponent>();
            if (wczytajKomponent != null)
            {
                // Only an alpha of exactly 1 counts as visible, so a group halfway through a fade
                // calls OnDisable on every WczytajKomponent in the subtree.
                if (canvasGroup.alpha == 1)
                {
                    wczytajKomponent.OnEnable();
                }
                else
                { 

                    wczytajKomponent.OnDisable();
                }
            }
        }
    }

    /// <summary>
    /// Adds every child of rodzic to dzieci, and their children in turn, depth first.
    /// </summary>
    void DodajChild(GameObject rodzic)
    {
        foreach (Transform dziecko in rodzic.transform)
        {
            dzieci.Add(dziecko.gameObject);
            DodajChild(dziecko.gameObject);
        }
    }

    private void CzyNiePobranoNazwyKraju()
    {
    }

    public long Waluta
    {
        get { return _waluta; }
    }

    /// <summary>
    /// Runs every 60 seconds, and only for a player in a company; each run starts three coroutines,
    /// and the upgrade levels are fetched only while that list is still empty.
    /// </summary>
    void SprawdzStanSpolki()
    {
        if (spolka != string.Empty)
        {
            StartCoroutine(ListaCzlonkowSpolkiPobierzDane());
            StartCoroutine(SprawdzCzlonkowSpolkiWWW());
            StartCoroutine(RozwiazSpolke());
            if (SpolkaUlepszenia.instancja.poziomy.Count == 0)
            {
                StartCoroutine(SpolkaUlepszenia.instancja.PobierzPoziomyUlepszen());
            }
        }
    }

    /// <summary>
    /// Keeps the first three characters of a formatted amount and removes ".0" and any trailing
    /// dot; for example, "1.05K" gives "1", "12.5M" gives "12", "1.5K" gives "1.5", and anything
    /// shorter than three characters is returned unchanged.
    /// </summary>
    private string DostosujKwote(string moneyString)
    {
        if (moneyString.Length < 3)
        {
            return moneyString;
        }
        string moneyBezWartosciXX = moneyString.Substring(0, 3).Replace(".0", string.Empty);
        if (moneyBezWartosciXX[moneyBezWartosciXX.Length - 1] == '.')
        {
            return moneyBezWartosciXX.Replace(".", string.Empty);
        }
        return moneyBezWartosciXX;
    }

    /// <summary>
    /// Invoked 0.1 seconds after Start, so the coins counter is refreshed after the saved values
    /// have been loaded.
    /// </summary>
    void afterTimeout()
    {
        if (czyScenaGra)
        {
            PanelLiczniki.instancja.UpdateCoinsAmount();
        }
    }

    void IloscFanow()
    {
        // Invoked 0.1 seconds after Start, so the fans counter shows the loaded count.
        if (czyScenaGra)
        {
            PanelLiczniki.instancja.faniText.text = FormatujKwote(fani);
        }
    }

}
