using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// Prestige, bankruptcy, offline income, daily reward, tasks and power-ups in the Gra scene.
public class PrestigeAndOfflineTests : GameTest
{
    // Loads Gra for a player with a nick and a connection.
    private void LoadGra(int frames = 90)
    {
        PlayerPrefs.SetString("Nick", "Gracz1");
        Reply("Internet.php", "ok");
        Load("Gra", frames);
    }

    [Fact]
    public void EnoughCoinsBringTheBuyerWhoseDealRaisesThePrestigeAndStartsANewGame()
    {
        LoadGra();
        Gra.instancja.DodajMonety(4000000, false, true);
        Assert.True(FactoryBuyer.instancja.sellFactoryPanel.activeSelf);

        // Declined, the buyer comes and walks about; a tap on him brings the offer back.
        FactoryBuyer.instancja.ClosePanel();
        SzejkMouseDown szejk = Engine.FindAll<SzejkMouseDown>().First();
        Vector3 at = szejk.transform.position;
        Frames(10);
        Assert.NotEqual(at, szejk.transform.position);
        Engine.SendMessage(szejk.gameObject, "OnMouseDown");
        Frames(10);
        Assert.True(FactoryBuyer.instancja.sellFactoryPanel.activeSelf);

        FactoryBuyer.instancja.AcceptDeal();
        Frames(200);
        Assert.Equal(1, Gra.instancja.prestigeLevel);
        Assert.Equal("110000", Gra.instancja.Monety.ToString());
        Assert.NotEqual(string.Empty, PlayerPrefs.GetString("wzrostWartosciPojazdow", string.Empty).Trim());
    }

    [Fact]
    public void ABankruptPlayerGetsThePopupAndStartOverResetsTheGameKeepingTheCompany()
    {
        LoadGra();
        PlayerPrefs.SetString("Spolka", "Firma");
        PlayerPrefs.SetString("dataZakonczeniaProfit8", "123");

        // Nothing on the line, nothing stored or parked, and the coins spent.
        Subassemblies.Instance.subassemblies.Clear();
        Gra.instancja.Zaplac(Gra.instancja.Monety);
        Frames(10);
        Assert.True(Bankrupt.instancja.bankruptPopup.activeSelf);

        Bankrupt.instancja.StartOver();
        Assert.Equal("Firma", PlayerPrefs.GetString("Spolka"));
        Assert.False(PlayerPrefs.HasKey("dataZakonczeniaProfit8"));
        Assert.Equal("10000", Gra.instancja.Monety.ToString());
        // The reloaded game goes on with those coins.
        Frames(10);
        Assert.Equal("10000", Gra.instancja.Monety.ToString());
    }

    // Gra.ResetujGre loaded a scene that no scene has, wrote the prestige level back under another
    // key and stored the achievements not yet reached at level 0, which their tiles cannot show.
    [Fact]
    public void ThePrestigeDealBuildsTheNewGameAtTheNewPrestigeWithItsAchievements()
    {
        LoadGra();
        Gra old = Gra.instancja;
        Gra.instancja.DodajMonety(4000000, false, true);
        FactoryBuyer.instancja.AcceptDeal();
        Frames(200);
        Assert.NotSame(old, Gra.instancja);
        Assert.Equal(1, Gra.instancja.prestigeLevel);
        Assert.Equal(1, PlayerPrefs.GetInt("Wykonaj x zadań"));
        Assert.Contains(Osiagniecia.instancja.kafelki, k => k.opis == "Wykonaj x zadań");
    }

    // Bankrupt.StartOver dropped the nick and nothing set "Zbankrutowal"; Gra.ResetujGre built no
    // new game and read or wrote back under scrambled keys the prestige level, the tutorial choice,
    // the crystals, the 12 h profit and the claimed daily rewards.
    [Fact]
    public void AfterStartingOverTheNewGameKeepsNickPrestigeAndTutorialChoiceAndReportsTheBankruptcy()
    {
        string profit12 = DateTime.UtcNow.AddHours(5).ToBinary().ToString();
        string claimed = Dates(1);
        PlayerPrefs.SetInt("PrestigeLevel", 2);
        PlayerPrefs.SetString("pominSamouczek", "tak");
        PlayerPrefs.SetInt("Waluta", 7);
        PlayerPrefs.SetString("dataZakonczeniaProfit12", profit12);
        PlayerPrefs.SetString("datyOdebranNagrody", claimed);
        LoadGra();
        Gra old = Gra.instancja;
        Subassemblies.Instance.subassemblies.Clear();
        Gra.instancja.Zaplac(Gra.instancja.Monety);
        Frames(10);
        Bankrupt.instancja.StartOver();
        Frames(10);

        Assert.NotSame(old, Gra.instancja);
        Assert.Equal("Gracz1", Gra.instancja.nick);
        Assert.Equal(2, Gra.instancja.prestigeLevel);
        Assert.Equal("tak", PlayerPrefs.GetString("pominSamouczek"));
        Assert.Equal(7, Gra.instancja.Waluta);
        Assert.Equal(profit12, PlayerPrefs.GetString("dataZakonczeniaProfit12"));
        Assert.Equal(claimed, PlayerPrefs.GetString("datyOdebranNagrody"));
        Assert.Equal("Gracz1 zbankrutował i zaczął grę od nowa.", PlayerPrefs.GetString("Poczta 1 wiadomosc"));
        Assert.Contains(Requests(), r => r.Contains("/ZapiszInformacjeOBankructwie.php?Nick=Gracz1&"));
    }

    private static string Dates(params int[] daysAgo)
    {
        return string.Join(" ", daysAgo.Select(d => DateTime.UtcNow.AddDays(-d).ToBinary().ToString())) + " ";
    }

    [Fact]
    public void TheDailyRewardFollowsTheStreakOfClaimedDays()
    {
        PlayerPrefs.SetString("datyLogowan", Dates(1));
        LoadGra();
        CodzienneLogowanie daily = CodzienneLogowanie.instancja;
        Assert.True(daily.OdbierzButton.interactable);
        ScottGarland.BigInteger coins = Gra.instancja.Monety;

        // Day one pays 15000 coins once the flying icons land.
        daily.Odbierz();
        Frames(120);
        Assert.Equal((coins + 15000).ToString(), Gra.instancja.Monety.ToString());
        Assert.False(daily.OdbierzButton.interactable);
        Assert.True(daily.checkmarki[0].activeSelf);

        // For a player who claimed yesterday, today is the second day: 25 crystals.
        PlayerPrefs.SetString("datyOdebranNagrody", Dates(1));
        Frames(2);
        long crystals = Gra.instancja.Waluta;
        daily.Odbierz();
        Frames(120);
        Assert.Equal(crystals + 25, Gra.instancja.Waluta);
    }

    [Fact]
    public void AStreakLeftForMoreThanOneDayStartsAgain()
    {
        PlayerPrefs.SetString("datyLogowan", Dates(1));
        PlayerPrefs.SetString("datyOdebranNagrody", Dates(5, 4, 3));
        LoadGra();
        CodzienneLogowanie daily = CodzienneLogowanie.instancja;
        Assert.Equal(string.Empty, PlayerPrefs.GetString("datyOdebranNagrody"));
        Assert.False(daily.checkmarki[0].activeSelf);
        Assert.True(daily.ramki[0].activeSelf);
    }

    [Fact]
    public void TheCoinRewardDoesNotGrowFromFrameToFrame()
    {
        PlayerPrefs.SetInt("PrestigeLevel", 1);
        PlayerPrefs.SetString("datyLogowan", Dates(1));
        LoadGra();
        foreach (Samochod car in Samochody.instancja.wszystkieSamochody)
        {
            car.stan = StanSamochodu.NieOdkryty;
        }
        CodzienneLogowanie daily = CodzienneLogowanie.instancja;
        ScottGarland.BigInteger coins = Gra.instancja.Monety;

        // 15000 with no discovered car, 10% more at prestige 1, however long the window waits.
        Frames(30);
        daily.Odbierz();
        Frames(120);
        Assert.Equal((coins + 16500).ToString(), Gra.instancja.Monety.ToString());
    }

    // Opens the tasks window.
    private static Zadania Tasks()
    {
        Zadania.instancja.WlaczZadania(false);
        return Zadania.instancja;
    }

    [Fact]
    public void ATaskTakenAndFinishedBeforeItsDeadlinePaysItsRewardsByMail()
    {
        LoadGra();
        Zadania tasks = Tasks();
        Assert.Equal(3, tasks.zadania.Count);
        Assert.All(tasks.zadania, z => Assert.Equal("Compact", z.typ));

        Zadanie card = tasks.wszystkieZadania[1];
        card.PrzyjmijZadanie();
        Frames(2);
        ZadanieDane task = tasks.wybraneZadaniePrzezGracza;
        Assert.Same(card.zadanieDane, task);
        ScottGarland.BigInteger coins = Gra.instancja.Monety;
        int mail = Poczta.instancja.iloscNieObejrzanychWiadomosci;

        // The parking counts each car of the task's type that is built.
        tasks.iloscWyprodukowanychSamochodow = task.iloscSamochodow;
        Frames(2);
        Assert.Equal(0, tasks.przyjeteZadanie);
        Assert.Equal((coins + task.iloscPieniedzyNagroda).ToString(), Gra.instancja.Monety.ToString());
        Assert.Equal(mail + 1, Poczta.instancja.iloscNieObejrzanychWiadomosci);
    }

    // Zadania.Start loaded the taken task 1 s late, while Update already ended it against a blank
    // one (0 cars), so a task whose deadline passed while the player was away was paid as done.
    [Fact]
    public void ATakenTaskWhoseDeadlinePassedWhileAwayFailsOnTheNextStart()
    {
        PlayerPrefs.SetString("Compact", "Odkryty");
        LoadGra();
        Tasks().wszystkieZadania[1].PrzyjmijZadanie();
        Frames(2);
        PlayerPrefs.SetString("dataKoncaZadania", Gra.instancja.ZamienDateNaString(DateTime.UtcNow.AddHours(-1)));
        string coins = Gra.instancja.Monety.ToString();

        LoadGra();
        Assert.Equal(0, Zadania.instancja.przyjeteZadanie);
        Assert.Equal(coins, Gra.instancja.Monety.ToString());
        Assert.Contains("Niestety, zadanie nie zostało wykonane.",
            Enumerable.Range(0, 20).Select(i => PlayerPrefs.GetString("Poczta " + i + " wiadomosc")));
    }

    [Fact]
    public void AfterATaskNewOffersComeForAnAdOrFiveCrystals()
    {
        LoadGra();
        Zadania tasks = Tasks();
        tasks.wszystkieZadania[0].PrzyjmijZadanie();
        tasks.AnulujZadanie();
        Frames(2);
        int first = tasks.zadania[0].numerZadania;

        long crystals = Gra.instancja.Waluta;
        tasks.SkrocCzasOczekiwaniaNaKolejneZadaniaKrysztaly();
        Frames(2);
        Assert.Equal(crystals - 5, Gra.instancja.Waluta);
        Assert.True(tasks.zadaniaDoWybrania.activeSelf);
        Assert.True(tasks.zadania[0].numerZadania > first);

        // An ad refreshes the offers on show, and again once the next task is over.
        int second = tasks.zadania[0].numerZadania;
        tasks.ZmienZadania();
        Assert.True(tasks.zadania[0].numerZadania > second);

        tasks.wszystkieZadania[0].PrzyjmijZadanie();
        tasks.AnulujZadanie();
        Frames(2);
        int third = tasks.zadania[0].numerZadania;
        tasks.SkrocCzasOczekiwaniaNaKolejneZadania();
        Frames(2);
        Assert.True(tasks.zadaniaDoWybrania.activeSelf);
        Assert.True(tasks.zadania[0].numerZadania > third);
    }

    [Fact]
    public void WithNoDiscoveredCarTheOffersAreOfTheFirstCar()
    {
        LoadGra();
        foreach (Samochod car in Samochody.instancja.wszystkieSamochody)
        {
            car.stan = StanSamochodu.NieOdkryty;
        }
        Zadania tasks = Tasks();
        Assert.Equal(3, tasks.zadania.Count);
        Assert.All(tasks.zadania, z => Assert.Equal("Compact", z.typ));
    }

    // Loads Gra for a player whose last save is `away` old: the offline check runs 2 s after the
    // start, so the save's time is set before it.
    private void LoadGraAfter(TimeSpan away)
    {
        PlayerPrefs.SetString("Nick", "Gracz1");
        Reply("Internet.php", "ok");
        Load("Gra", 10);
        GameDataStore.Instance.lastActualSaveTimestamp = DateTime.UtcNow - away;
    }

    // Buys the first raw material, opened as the first stand opens it.
    private static RawMaterial BuyMaterial(int quantity)
    {
        Storehouse.Instance.UnblockRawMaterials(1);
        RawMaterial material = Storehouse.Instance.rawMaterials.First(m => !m.blocked);
        material.Buy(null, quantity);
        return material;
    }

    [Fact]
    public void AfterAnHourAwayTenMinutesArePlayedFastAndTheStockIsSoldForTake()
    {
        LoadGraAfter(TimeSpan.FromHours(1));
        RawMaterial material = BuyMaterial(10);
        ScottGarland.BigInteger coins = Gra.instancja.Monety;

        Frames(300);
        Assert.True(OfflineIncomeCalculator.Instance.offlineIncomePanel.activeSelf);
        Assert.Equal(0, Storehouse.Instance.capacityUsed);
        // The total's six digits show the income.
        Counter total = OfflineIncomeCalculator.Instance.offlineTotalCounter;
        Assert.Equal((10 * 2 * material.GetPrice()).ToString("D6"), string.Concat(total.numbers.Select(n => total.numbersSprites.IndexOf(n.sprite))));

        OfflineIncomeCalculator.Instance.Take();
        Assert.Equal((coins + 10 * 2 * material.GetPrice()).ToString(), Gra.instancja.Monety.ToString());
        Assert.False(OfflineIncomeCalculator.Instance.offlineIncomePanel.activeSelf);
    }

    // OfflineIncomeCalculator.resetStands put the stands at work in RemovingSubassemblies, which
    // nothing left, so after more than 10 minutes away the line made nothing. Stand 1, upgraded
    // while away with material bought, starts the storehouse's next body in the catch-up; the
    // body comes after the sell-off to a stand without material, and it stayed there for good.
    [Fact]
    public void AfterTwoHoursAwayTheStandsThatWereAtWorkMakeCarsAgain()
    {
        PlayerPrefs.SetInt("Gre rozpoczeto", 1);
        PlayerPrefs.SetString("Monety", "100000");
        PlayerPrefs.SetInt("Waluta", 100);
        LoadGra();
        ProductionTests.BuildLine(5);
        Frames(60);
        Stand first = ProductionController.Instance.GetStandByNumber(1);
        for (int t = 0; t < first.productionTapsNeeded; t++)
        {
            first.OnMouseDownButton();
        }
        Frames(10);
        UpgradeStandPanel panel = Engine.FindAll<UpgradeStandPanel>().First();
        panel.ShowStandUpgradePanel(first);
        panel.Upgrade();
        first.appearance.quickButtons.OnClick(1);
        Engine.SendApplicationPause(true);

        LoadGraAfter(TimeSpan.FromHours(2));
        Frames(300);
        OfflineIncomeCalculator.Instance.Take();
        ProductionTests.PlayUntil(() => Parking.Instance.parkingCars.Count > 0);
    }

    // CarSeller waited 0.1 s times the speed multiplier for each step and took the same off, so a
    // sale ran at one second a second through the catch-up.
    [Fact]
    public void TheSellerKeepsUpWithTheCatchUpAfterFiveMinutesAway()
    {
        LoadGra();
        ProductionTests.AddParkedCars(3);
        Frames(60);
        Engine.SendApplicationPause(true);
        LoadGraAfter(TimeSpan.FromMinutes(5));
        Assert.Equal(3, Parking.Instance.parkingCars.Count);
        Frames(150);
        Assert.Null(ProductionTests.ParkedCar());
    }

    [Fact]
    public void TakeX2PaysTheOfflineIncomeTwiceAndTheStockSoldCountsForTheTask()
    {
        LoadGraAfter(TimeSpan.FromHours(1));
        Zadania tasks = Tasks();
        tasks.wszystkieZadania[0].PrzyjmijZadanie();
        RawMaterial material = BuyMaterial(10);
        ScottGarland.BigInteger coins = Gra.instancja.Monety;

        Frames(300);
        OfflineIncomeCalculator.Instance.TakeX2();
        Assert.Equal((coins + 2 * 10 * 2 * material.GetPrice()).ToString(), Gra.instancja.Monety.ToString());
        // A Compact takes one of each of five materials: ten units sold make two.
        Assert.Equal(2, tasks.iloscWyprodukowanychSamochodow);
    }

    [Fact]
    public void ATaskCarThatNeedsNoMaterialsDoesNotStopTheGame()
    {
        LoadGraAfter(TimeSpan.FromHours(1));
        Zadania tasks = Tasks();
        tasks.wszystkieZadania[0].PrzyjmijZadanie();
        Samochody.instancja.wszystkieSamochody.First(c => c.typ == "Compact").iloscSurowcowStart = new System.Collections.Generic.List<int> { 0, 0, 0, 0, 0 };
        BuyMaterial(10);

        System.Threading.Tasks.Task run = System.Threading.Tasks.Task.Run(() => Frames(300));
        Assert.True(run.Wait(TimeSpan.FromSeconds(20)), "the frames never ended");
        Assert.Equal(0, tasks.iloscWyprodukowanychSamochodow);
    }

    [Fact]
    public void AMaintenanceWorkerOnTheThirdShiftRepairsTheStandsWhileAway()
    {
        LoadGraAfter(TimeSpan.FromHours(1));
        Frames(50);
        // The third shift's maintenance worker, and a worn stand.
        DzialPersonalny.instancja.zatrudnieni.Add(new Zatrudniony("Konserwator", 2, new PracownikDane("Jan", 1, 100, 1, 1, 1, "", 1, 1, 1)));
        Stand stand = ProductionController.Instance.stands.First();
        stand.unitsProduced = stand.durabilityMax;

        Frames(250);
        Assert.Equal(0, stand.unitsProduced);
    }

    [Fact]
    public void AClockSetBackSinceTheLastLaunchIsReportedAsCheating()
    {
        LoadGraAfter(TimeSpan.FromHours(1));
        CheatingController cheating = GameDataStore.Instance.GetCheatingController();
        typeof(CheatingController).GetField("lastLaunchTime", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
            .SetValue(cheating, DateTime.UtcNow.AddDays(1));

        Frames(100);
        Assert.True(cheating.isCheater);
        Assert.Contains(Requests(), r => r.Contains("ZapiszGraczaKtoryOszukal.php?Nick=Gracz1"));
    }

    [Fact]
    public void TappedPowerUpsPayCrystalsCoinsAndFansOrStartBonusesThatRunOut()
    {
        PlayerPrefs.SetString("Sedan", "Odkryty");
        LoadGra();
        PowerupsController powerups = PowerupsController.Instance;

        // The gnome turns up after its wait and a tap pays its crystals.
        GnomePowerup gnome = powerups.gnomePowerups.Single();
        gnome.frequencyMin = gnome.frequencyMax = 1;
        EventManager.TriggerEvent("prepareNextPowerup:gnome");
        Frames(40);
        Assert.Contains(powerups.gnomePositions, p => p.position == gnome.transform.position);
        long crystals = Gra.instancja.Waluta;
        Engine.SendMessage(gnome.gameObject, "OnMouseDown");
        Frames(60);
        Assert.Equal(crystals + 3, Gra.instancja.Waluta);

        // The plane pays a minute of the produced car's coins: 20 for the first model, 34 for
        // the second.
        PlanePowerup plane = powerups.planePowerups.First();
        ScottGarland.BigInteger coins = Gra.instancja.Monety;
        Engine.SendMessage(plane.gameObject, "OnMouseDown");
        Assert.Equal((coins + 20).ToString(), Gra.instancja.Monety.ToString());
        Samochody.instancja.wszystkieSamochody[1].Produkuj();
        Engine.SendMessage(plane.gameObject, "OnMouseDown");
        Assert.Equal((coins + 20 + 34).ToString(), Gra.instancja.Monety.ToString());

        // A fans kite pays 5 to 24 fans; a bonus kite starts its bonus, which runs out.
        KitePowerup kite = powerups.kitePowerups.Single();
        kite.kitePowerupType = KitePowerupType.MoreFans;
        long fans = Gra.instancja.fani;
        Engine.SendMessage(kite.gameObject, "OnMouseDown");
        Assert.InRange(Gra.instancja.fani - fans, 5, 24);

        kite.kitePowerupType = KitePowerupType.CheaperRawMaterials;
        kite.duration = 2;
        kite.bonusFactor = 0.5f;
        Engine.SendMessage(kite.gameObject, "OnMouseDown");
        Assert.True(PowerupBonuses.Instance.kiteBonusIsActive);

        // A roe starts its selling bonus the same way.
        RoePowerup roe = powerups.roePowerups.Single();
        roe.duration = 2;
        Engine.SendMessage(roe.gameObject, "OnMouseDown");
        Assert.True(PowerupBonuses.Instance.roeBonusIsActive);
        Frames(90);
        Assert.False(PowerupBonuses.Instance.kiteBonusIsActive);
        Assert.False(PowerupBonuses.Instance.roeBonusIsActive);
    }
}
