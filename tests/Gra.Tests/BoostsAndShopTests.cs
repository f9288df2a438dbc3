/*
 * Loads the Gra scene and drives its singletons (Bonusy, KupKrysztaly, Reklamy, Samochody, Gra)
 * directly, then checks the results in the balances Monety and Waluta, the fan count and the boost
 * end times. Each test writes its starting PlayerPrefs before LoadGra, because those values are
 * what the scene starts from, as the asserts on the starting balances show. End times are read
 * against DateTime.UtcNow just after the call that set them. For that reason, hour checks use
 * narrow windows that end at the whole number.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using Xunit;

// Boosts, the crystal shop, ads and the debug panel in the Gra scene.
public class BoostsAndShopTests : GameTest
{
    /// <summary>
    /// Every test starts here. Any other PlayerPrefs a test needs must be written before this call
    /// for the scene to read them at load.
    /// </summary>
    private void LoadGra()
    {
        PlayerPrefs.SetString("Nick", "Gracz1");
        Load("Gra", 40);
    }

    /// <summary>
    /// Positive for an end in the future. A fresh 4-hour boost, read at once, gives a little under
    /// 4.0, so the asserts accept 3.99 to 4.0.
    /// </summary>
    private static double HoursLeft(DateTime end)
    {
        return (end - DateTime.UtcNow).TotalHours;
    }

    [Fact]
    public void ProfitBoostsCostTheirCrystalsAndStackTheirHours()
    {
        // 100 crystals to start. The three boosts below cost 6, 16 and 30, which leaves 100 - 52 =
        // 48.
        PlayerPrefs.SetInt("Waluta", 100);
        LoadGra();

        Bonusy.instancja.Profit4();
        Bonusy.instancja.Profit8();
        Bonusy.instancja.Profit12();
        Assert.Equal(100 - 6 - 16 - 30, Gra.instancja.Waluta);
        Assert.InRange(HoursLeft(Bonusy.instancja.dataZakonczeniaProfit4), 3.99, 4.0);
        Assert.InRange(HoursLeft(Bonusy.instancja.dataZakonczeniaProfit12), 11.99, 12.0);

        // A second Profit8 while the first is still running adds 8 hours to its end (8 + 8 = 16)
        // instead of restarting it at 8.
        Bonusy.instancja.Profit8();
        Assert.InRange(HoursLeft(Bonusy.instancja.dataZakonczeniaProfit8), 15.99, 16.0);

        // An earnings bonus that ran out long ago takes nothing off the counter of all boosts.
        Bonusy.instancja.dataZakonczeniaBonusDoZarobkow = DateTime.UtcNow.AddHours(-40);
        Frames(1);
        Assert.True(Bonusy.instancja.licznikBonusu.activeSelf);
        // The counter sums the time left on the running boosts: 4 + 16 + 12 = 32 hours, a few
        // seconds less by now, shown cut to the minute as 31:59h.
        Assert.EndsWith(": 31:59h", Bonusy.instancja.licznikBonusuText.text);
    }

    [Fact]
    public void AnAdAddsFourHoursToTheEarningsBonusUpToEight()
    {
        LoadGra();
        Bonusy.instancja.BonusDoZarobkow();
        Assert.InRange(HoursLeft(Bonusy.instancja.dataZakonczeniaBonusDoZarobkow), 3.99, 4.0);
        Bonusy.instancja.BonusDoZarobkow();
        Assert.InRange(HoursLeft(Bonusy.instancja.dataZakonczeniaBonusDoZarobkow), 7.99, 8.0);
        // The third ad still leaves about 8 hours, because the running total is capped at 8 rather
        // than growing to 12.
        Bonusy.instancja.BonusDoZarobkow();
        Assert.InRange(HoursLeft(Bonusy.instancja.dataZakonczeniaBonusDoZarobkow), 7.99, 8.0);
    }

    [Fact]
    public void AnUnpaidPurchaseGivesNothingAndAPaidOneGivesItsCrystalsOnce()
    {
        LoadGra();
        long crystals = Gra.instancja.Waluta;

        // No purchase has been set to succeed, so this one fails: Waluta is unchanged and the
        // failure panel is on.
        KupKrysztaly.instancja.Kup("425krysztal");
        Assert.Equal(crystals, Gra.instancja.Waluta);
        Assert.True(KupKrysztaly.instancja.nieUdaloSieZakupicKrysztalow.activeSelf);

        // After SucceedNextPurchase the two Kup calls together add 425 only once, so a repeated
        // product id is not paid twice.
        StoreStandIn.SucceedNextPurchase();
        KupKrysztaly.instancja.Kup("425krysztal");
        KupKrysztaly.instancja.Kup("425krysztal");
        Assert.Equal(crystals + 425, Gra.instancja.Waluta);
    }

    [Fact]
    public void AStoreThatFailsToStartShowsTheNoConnectionPanel()
    {
        LoadGra();
        // The store's failure callback is called directly, as the store would call it on a failed
        // start.
        KupKrysztaly.instancja.OnInitializeFailed(InitializationFailureReason.PurchasingUnavailable);
        Assert.True(KupKrysztaly.instancja.nieUdaloSiePolaczycZeSklepem.activeSelf);
    }

    [Fact]
    public void InstantEarningsPayTheHoursOfTheLastDiscoveredCarForCrystals()
    {
        // Marking Sedan as Odkryty before the load makes it the last discovered car in
        // wszystkieSamochody.
        PlayerPrefs.SetString("Sedan", "Odkryty");
        LoadGra();
        InstantEarningsPayTheHoursOf("Sedan");
    }

    [Fact]
    public void AtTheStartOfAGameInstantEarningsPayTheHoursOfTheFirstCar()
    {
        LoadGra();
        // With no car marked in PlayerPrefs, Compact is expected to be the last discovered car, so
        // it counts as discovered from the start.
        InstantEarningsPayTheHoursOf("Compact");
    }

    private static void InstantEarningsPayTheHoursOf(string model)
    {
        Samochod car = Samochody.instancja.wszystkieSamochody.Last(s => s.stan == StanSamochodu.Odkryty);
        Assert.Equal(model, car.typ);
        // Payout is round(180 / czasBudowy), with halves rounded to even, times
        // PodstawowaCenaMinimalna. For example, czasBudowy 60 gives 3 times the base price, and 40
        // gives 4.5, which rounds to 4.
        long expected = (long)Math.Round(180f / car.czasBudowy, MidpointRounding.ToEven) * car.PodstawowaCenaMinimalna;
        ScottGarland.BigInteger coins = Gra.instancja.Monety;
        long crystals = Gra.instancja.Waluta;

        Bonusy.instancja.OdbierzZarobek(3);
        Assert.Equal((coins + expected).ToString(), Gra.instancja.Monety.ToString());
        // OdbierzZarobek(3) is expected to cost 30 crystals.
        Assert.Equal(crystals - 30, Gra.instancja.Waluta);
    }

    [Fact]
    public void WithNoDiscoveredCarTheShopOpensAndInstantEarningsPayNothing()
    {
        LoadGra();
        foreach (Samochod car in Samochody.instancja.wszystkieSamochody)
        {
            // Every car is undiscovered after the load, so no car can be paid for. Opening the
            // window and collecting must then leave Monety as it was.
            car.stan = StanSamochodu.NieOdkryty;
        }
        ScottGarland.BigInteger coins = Gra.instancja.Monety;

        Bonusy.instancja.OtworzOkno();
        Bonusy.instancja.OdbierzZarobek(3);
        Assert.Equal(coins.ToString(), Gra.instancja.Monety.ToString());
    }

    [Fact]
    public void APermanentBonusLevelCostsItsCrystalsAndRaisesTheBonus()
    {
        LoadGra();
        Bonus bonus = Engine.FindAll<Bonus>().Single(b => b.nazwa == "Ulepszenie stanowisk permanentne");
        long crystals = Gra.instancja.Waluta;

        bonus.PrzyciskDodajPoziom();
        bonus.PrzyciskDodajPoziom();
        // Two levels cost 30 crystals in total, and the bonus then gives DodajUlepszenieStanowisk
        // a result of 10.
        Assert.Equal(crystals - 30, Gra.instancja.Waluta);
        Assert.Equal(10, Bonusy.instancja.DodajUlepszenieStanowisk());
        Assert.Contains(bonus, Bonusy.instancja.wszystkieBonusy);
    }

    [Fact]
    public void AnAdIsShownByUnityAdsWhenReadyElseByTheAdMobInterstitialAndTheJobIsRewarded()
    {
        LoadGra();
        GoogleMobileAds.Api.InterstitialAd interstitial = Reklamy.instancja.interstitial;
        Bonusy.instancja.BonusDoZarobkow();
        // Advertisement is not initialised here, so the ad goes to the AdMob interstitial, which
        // is then replaced by a new object. After Initialize below, Unity Ads shows it and the
        // interstitial stays the same object. Either way the earnings bonus gains 4 hours.
        Assert.NotSame(interstitial, Reklamy.instancja.interstitial);
        Assert.InRange(HoursLeft(Bonusy.instancja.dataZakonczeniaBonusDoZarobkow), 3.99, 4.0);

        Advertisement.Initialize("ANDROID_GAME_ID");
        interstitial = Reklamy.instancja.interstitial;
        Bonusy.instancja.BonusDoZarobkow();
        Assert.Same(interstitial, Reklamy.instancja.interstitial);
        Assert.InRange(HoursLeft(Bonusy.instancja.dataZakonczeniaBonusDoZarobkow), 7.99, 8.0);
    }

    [Fact]
    public void TheDebugPanelAddsCoinsCrystalsAndFansAndWipesTheSave()
    {
        LoadGra();
        UsunWszystkieInformacjeGracza debug = Engine.FindAll<UsunWszystkieInformacjeGracza>().First();
        ScottGarland.BigInteger coins = Gra.instancja.Monety;
        long crystals = Gra.instancja.Waluta;
        long fans = Gra.instancja.fani;

        debug.DodajZloto();
        GameObject.Find("Money InputField").GetComponent<UnityEngine.UI.InputField>().text = "500";
        debug.Zloto();
        debug.AddCrystals(5);
        debug.DodajFanow2();
        // 10500 is the 500 typed into the Money field and applied by Zloto, plus what DodajZloto
        // adds.
        Assert.Equal((coins + 10500).ToString(), Gra.instancja.Monety.ToString());
        Assert.Equal(crystals + 5, Gra.instancja.Waluta);
        Assert.Equal(fans + 197, Gra.instancja.fani);

        debug.SkasujPlayerPrefs();
        Assert.False(PlayerPrefs.HasKey("Nick"));
        // SkasujPlayerPrefs removes the nick too, and within 10 frames the active scene is
        // expected to be Nick.
        Frames(10);
        Assert.Equal("Nick", SceneManager.GetActiveScene().name);
    }
}
