/*
 * Plays the production chain of the Gra scene through the same public methods its buttons and
 * panels call, then checks coins, states and counts. StartGame writes a returning player's
 * PlayerPrefs before loading the scene. PressBuild and BuildLine put up stands. Play, PlayUntil
 * and FramesUntil advance frames until a condition holds, and they fail the test if it never does.
 * BuildLine, PlayUntil, ParkedCar and AddParkedCars are internal, so the offline-income tests
 * reuse them. Each test gets a freshly reset engine, so anything a test needs stored must be
 * written before StartGame loads Gra.
 */
using System.Linq;
using States;
using UnityEngine;
using Xunit;

// The production line, the storehouse, the parking and the cars, played in the Gra scene.
public class ProductionTests : GameTest
{
    // A returning player (no new-game bonus) with these coins and crystals, in the Gra scene.
    private void StartGame(long coins, int crystals = 25)
    {
        PlayerPrefs.SetString("Nick", "Gracz1");
        // The prefs are written before Load, so the scene's scripts find them already in place
        // when it starts.
        PlayerPrefs.SetInt("Gre rozpoczeto", 1);
        // Coins are stored as decimal text because Gra keeps them as a BigInteger. The long is
        // written with ToString to match that form.
        PlayerPrefs.SetString("Monety", coins.ToString());
        PlayerPrefs.SetInt("Waluta", crystals);
        // The 100 frames let the scene's start-up run before the test acts on it.
        Load("Gra", 100);
    }

    private static long Coins()
    {
        // Monety is a BigInteger. Its decimal text is parsed into a long so that tests can do
        // arithmetic with long prices. A balance above long.MaxValue would make long.Parse throw.
        return long.Parse(Gra.instancja.Monety.ToString());
    }

    private static Stand StandNo(int n)
    {
        // Stands are numbered from 1, which is how BuildLine counts them.
        return ProductionController.Instance.GetStandByNumber(n);
    }

    // The stand's build button opens the build panel; its build button builds the next stand.
    private static void PressBuild(int n)
    {
        Engine.FindAll<BuildStandPanel>().First().ShowBuildPanel(StandNo(n));
        // One frame lets the panel open before the build. The frame after the build lets the new
        // stand state take effect before the caller asserts.
        Frames(1);
        ProductionController.Instance.BuildNextStand();
        Frames(1);
    }

    // Builds stands 1..count, each finished at once with crystals, each with one unit of its
    // material bought with its quick-buy button.
    internal static void BuildLine(int count)
    {
        // The loop runs n from 1 through count inclusive, so BuildLine(5) builds stands 1 to 5 in
        // order. Each build needs the previous stand to exist.
        for (int n = 1; n <= count; n++)
        {
            PressBuild(n);
            // The build is finished at once with crystals. Callers building five stands start with
            // 100 crystals instead of StartGame's default 25.
            StandNo(n).SkrocCzasKrysztaly();
            Frames(2);
            StandNo(n).appearance.quickButtons.OnClick(1);
            Frames(2);
        }
        // GraScene.Stands is the number of stands in a complete line. A shorter line shows no
        // congratulations, so there is nothing to close.
        if (count == GraScene.Stands)
        {
            // The finished line's congratulations: the player closes them.
            SoundManager.Instance.PlayPanelClosed();
        }
    }

    // Plays for a while: taps every stand at work and buys material where a stand has none.
    private static void Play(int rounds)
    {
        for (int i = 0; i < rounds; i++)
        {
            Frames(10);
            foreach (Stand s in ProductionController.Instance.stands)
            {
                // Each stand gets 30 taps per round. That is the tap count a Sedan needs (see the
                // model test), so a stand at work can get through a production within one round.
                for (int t = 0; t < 30; t++)
                {
                    s.OnMouseDownButton();
                }
                // A stand left without material gets one unit from its quick-buy button so the
                // line keeps moving. This spends coins, which is why the line tests start with
                // 100000.
                if (s.state == StandState.NoMaterials)
                {
                    s.appearance.quickButtons.OnClick(1);
                }
            }
        }
    }

    // Runs frames until the condition holds (at most max frames).
    private static void FramesUntil(System.Func<bool> condition, int max = 3000)
    {
        // The condition is checked before every frame, so no extra frame runs once it holds.
        for (int i = 0; i < max && !condition(); i++)
        {
            Frames(1);
        }
        // After max frames the condition is asserted, so a timeout fails the test instead of
        // letting it go on in the wrong state.
        Assert.True(condition());
    }

    internal static void PlayUntil(System.Func<bool> condition, int maxRounds = 200)
    {
        // Each round is 10 frames plus taps, so the default of 200 rounds allows at most 2000
        // frames.
        for (int i = 0; i < maxRounds && !condition(); i++)
        {
            Play(1);
        }
        Assert.True(condition());
    }

    // The HR department stops the workers of empty posts every 2 s from the scene's start: a
    // worker's start is played just after that check.
    private static void AfterTheShiftCheck()
    {
        // The target window is 0.05 s wide. A frame at 30 per second advances about 0.033 s, so
        // some frame lands in the window in every 2 s cycle. For example, 4.12 s gives 0.12.
        // Starting a worker there leaves almost 2 s before the next check.
        FramesUntil(() => Time.timeSinceLevelLoad % 2f >= 0.1f && Time.timeSinceLevelLoad % 2f < 0.15f);
    }

    [Fact]
    public void BuildingTheNextStandPaysBuildsOnItsTimerAndIsSavedButNotWithoutTheCoins()
    {
        // Building stand 1 costs 100, so 150 coins leave 50.
        StartGame(150);
        PressBuild(1);
        Assert.Equal(50, Coins());
        Assert.Equal(StandState.Building, StandNo(1).state);

        // 30 × 11 frames are 11 seconds, enough for stand 1's build timer. After that stand 1
        // waits for material and stand 2 is offered.
        Frames(30 * 11);
        Assert.Equal(StandState.NoMaterials, StandNo(1).state);
        Assert.Equal(StandState.Available, StandNo(2).state);

        // With 50 coins left the second build is refused. The coins stay at 50 and stand 2 remains
        // Available.
        PressBuild(2);
        Assert.Equal(50, Coins());
        Assert.Equal(StandState.Available, StandNo(2).state);

        // The pause message makes the game save. Reloading Gra then shows that both stand states
        // came back from that save.
        Engine.SendApplicationPause(true);
        Load("Gra", 100);
        Assert.Equal(StandState.NoMaterials, StandNo(1).state);
        Assert.Equal(StandState.Available, StandNo(2).state);
    }

    [Fact]
    public void TapsAndTheWorkersTimerProduceWearBreaksTheStandAndRepairMendsIt()
    {
        StartGame(1000);
        BuildLine(1);
        Stand stand = StandNo(1);
        FramesUntil(() => stand.state == StandState.Production);

        // A manual tap counts at once, without needing a frame.
        stand.OnMouseDownButton();
        Assert.Equal(1, stand.productionTaps);
        AfterTheShiftCheck();
        // Between here and the next assertion the count goes from 1 to 3 in 38 frames, so the
        // worker's timer added two taps.
        stand.RozpocznijProbowacPracowac();
        Frames(38);
        Assert.Equal(3, stand.productionTaps);
        // Stopping the worker means the taps below are only the test's own.
        stand.ZatrzymajProbePracy();

        // The stand is one unit short of its durability, so one more full production reaches
        // durabilityMax and breaks it.
        stand.unitsProduced = stand.durabilityMax - 1;
        for (int t = 0; t < stand.productionTapsNeeded; t++)
        {
            stand.OnMouseDownButton();
        }
        Assert.Equal(StandState.Broken, stand.state);
        Assert.True(stand.repairButton.gameObject.activeSelf);

        // Exactly clicksToRepair clicks bring unitsProduced back to 0 and take the stand out of
        // Broken.
        for (int i = 0; i < stand.repairButton.clicksToRepair; i++)
        {
            stand.repairButton.OnClick();
        }
        Assert.Equal(0, stand.unitsProduced);
        Assert.NotEqual(StandState.Broken, stand.state);
    }

    [Fact]
    public void ASecondShiftStartDoesNotDoubleTheWorkersPace()
    {
        StartGame(1000);
        BuildLine(1);
        Stand stand = StandNo(1);
        FramesUntil(() => stand.state == StandState.Production);

        AfterTheShiftCheck();
        stand.RozpocznijProbowacPracowac();
        // A second start within the same shift window. Over the same 38 frames the worker still
        // adds two taps, the same as a single start in the previous test.
        stand.RozpocznijProbowacPracowac();
        Frames(38);
        Assert.Equal(2, stand.productionTaps);
    }

    [Fact]
    public void TheLineTurnsABodyIntoACarParkedAtItsPrice()
    {
        StartGame(100000, 100);
        BuildLine(5);
        // The test waits for the car to be Parked and not only present, because a new car first
        // drives to its spot.
        PlayUntil(() => Parking.Instance.parkingCars.Count > 0 && Parking.Instance.parkingCars[0].state == ParkingCarState.Parked);

        ParkingCar car = Parking.Instance.parkingCars[0];
        Samochod compact = Model("Compact");
        // Integer division gives one fifth of the price range. For example, 300 to 600 gives a
        // step of 60, so a valid price is 300, 360, 420 and so on up to 600.
        long step = (compact.cenaMaksymalna - compact.cenaMinimalna) / 5;
        Assert.Equal("Compact", car.type);
        // The first car to arrive takes spot 1.
        Assert.Equal(1, car.GetParkingSpotNumber());
        Assert.InRange(car.price, compact.cenaMinimalna, compact.cenaMaksymalna);
        Assert.Equal(0, (car.price - compact.cenaMinimalna) % step);
    }

    // FinalStand.StartRevision returned at once for a Ready stand, so no body was ever revised.
    [Fact]
    public void TheFinalStandOfACompleteLineRevisesEachBodyForItsTimeBeforeTheParking()
    {
        StartGame(100000, 100);
        BuildLine(5);
        PlayUntil(() => FinalStand.Instance.state == FinalStandState.Production);
        // The revision has begun, and nothing reaches the parking until it ends.
        Assert.True(FinalStand.Instance.revisionInProgress);
        Assert.Empty(Parking.Instance.parkingCars);
        // This stops 10 frames, a third of a second, before the revision time is up, so the stand
        // must still be in Production.
        Frames(30 * FinalStand.Instance.carRevisionTimeSec - 10);
        Assert.Equal(FinalStandState.Production, FinalStand.Instance.state);
        // Within the next second the car is parked and the final stand is Ready again.
        FramesUntil(() => Parking.Instance.parkingCars.Count > 0, 30);
        Assert.Equal(FinalStandState.Ready, FinalStand.Instance.state);
    }

    [Fact]
    public void AnUnfinishedBodyLeavingTheFinalStandIsPaidOnce()
    {
        StartGame(1000);
        BuildLine(1);
        Stand stand = StandNo(1);
        FramesUntil(() => stand.state == StandState.Production);
        // One full production's taps make the body that gets id 1.
        for (int t = 0; t < stand.productionTapsNeeded; t++)
        {
            stand.OnMouseDownButton();
        }
        long before = Coins();
        // The price is read while the body still exists. Once it leaves, GetById returns null.
        int price = Subassemblies.Instance.CalculateSubassemblyPrice(Subassemblies.Instance.GetById(1));
        FramesUntil(() => Subassemblies.Instance.GetById(1) == null);
        // 20 coins for this body, and the balance shows it was added exactly once.
        Assert.Equal(20, price);
        Assert.Equal(before + price, Coins());
    }

    internal static ParkingCar ParkedCar()
    {
        // Find returns null when no car is Parked. PlayUntil relies on this as its stop condition.
        return Parking.Instance.parkingCars.Find(c => c.state == ParkingCarState.Parked);
    }

    // Taps the parking's sale bar as often as it takes to sell the car at once.
    private static void TapTheSaleBar()
    {
        for (int i = 0; i < 34; i++)
        {
            Engine.SendMessage(Parking.Instance.progressbar.gameObject, "OnMouseDown");
        }
        // Ten frames let the finished sale pay before the caller reads the coins.
        Frames(10);
    }

    [Fact]
    public void TheSellerSellsAParkedCarOnItsTimerTapsSpeedItUpAndTheProfitBonusDoublesIt()
    {
        StartGame(100000, 100);
        BuildLine(5);
        PlayUntil(() => ParkedCar() != null);
        ParkingCar car = ParkedCar();
        // Two seconds without taps leave the car unsold, so the taps below are what sells it at
        // once.
        Frames(60);
        Assert.Equal(ParkingCarState.Parked, car.state);

        long before = Coins();
        TapTheSaleBar();
        Assert.Equal(before + car.price, Coins());

        PlayUntil(() => ParkedCar() != null);
        car = ParkedCar();
        // One frame lets the profit bonus take effect before the sale, which then pays double the
        // car's price.
        Bonusy.instancja.Profit4();
        Frames(1);
        before = Coins();
        TapTheSaleBar();
        Assert.Equal(before + 2 * car.price, Coins());
    }

    [Fact]
    public void AfterTheStartTheSaleBarAndTheBuyerTakeTaps()
    {
        StartGame(1000);
        AddParkedCars(1);
        Frames(60);
        long before = Coins();
        TapTheSaleBar();
        Assert.True(Coins() > before);
        // The buyer animation is enabled by the sale, and the coins grew.
        Assert.True(AnimacjaOkien.instancja.szejk.enabled);
    }

    // The sale bar's progress over a second.
    private static float SaleProgress()
    {
        // This measures how much the bar fills over 30 frames, one second of play.
        float at = Parking.Instance.progressbar.fillImage.fillAmount;
        Frames(30);
        return Parking.Instance.progressbar.fillImage.fillAmount - at;
    }

    [Fact]
    public void ARoeSellsTheCarsFaster()
    {
        StartGame(1000);
        // Two cars are parked so the bar keeps running while it is measured once before and once
        // after the roe.
        AddParkedCars(2);
        Frames(10);
        float normal = SaleProgress();
        Engine.SendMessage(PowerupsController.Instance.roePowerups.Single().gameObject, "OnMouseDown");
        // With the roe the bar must gain more than 1.3 times its normal progress per second.
        Assert.True(SaleProgress() > 1.3f * normal);
    }

    // CarSeller.prepareWaiting never read the price cut, which promises a sale 20% faster.
    [Fact]
    public void APriceCutSellsTheModelsNextCarAFifthFaster()
    {
        StartGame(1000);
        AddParkedCars(2);
        Frames(10);
        float normal = SaleProgress();
        // The price cut is made on the Compact model's parking entry. The wait below lets the
        // first car sell, so the next Compact is the one measured.
        Model("Compact").samochodNaParkingu.ObnizCene();
        FramesUntil(() => Parking.Instance.parkingCars.Count(c => c.state == ParkingCarState.Parked) == 1);
        // A sale that is 20% faster gives 1/0.8 of the normal progress per second. For example,
        // 0.1 becomes 0.125. The check is to three decimals.
        Assert.Equal(normal / 0.8f, SaleProgress(), 3);
    }

    [Fact]
    public void TheDebugPanelsCarsGetARolledQualityPriceAndKnowTheirModelsPlace()
    {
        StartGame(1000);
        // The debug button adds eight cars directly, without waiting for them to park.
        Parking.Instance.TestAddXCars(8);
        Samochod compact = Model("Compact");
        long step = (compact.cenaMaksymalna - compact.cenaMinimalna) / 5;
        Assert.Equal(8, Parking.Instance.parkingCars.Count);
        Assert.All(Parking.Instance.parkingCars, c => Assert.Equal(0, (c.price - compact.cenaMinimalna) % step));
        // At least one car is below the top price, which shows the quality is rolled and not fixed
        // at the maximum.
        Assert.Contains(Parking.Instance.parkingCars, c => c.price < compact.cenaMaksymalna);
        // For "Sedan" this returns 1.
        Assert.Equal(1, Parking.Instance.parkingCars[0].PoczatkowyTypSamochodu("Sedan"));
    }

    private static RawMaterialView View(int number)
    {
        // This returns null if no view has that material number.
        return StorehousePanel.Instance.rawMaterialViews.Find(v => v.number == number);
    }

    // The menu's storehouse button opens the storehouse panel.
    private static void OpenStorehouse()
    {
        // The first call toggles the left panel open. Its storehouse button then opens the panel,
        // and one frame shows it.
        Menu.instancja.WlaczLubWylaczPanelLewy();
        Menu.instancja.LeftPanelStorehouseClick();
        Frames(1);
    }

    [Fact]
    public void RawMaterialsAreBoughtAndSoldAndTheStorehouseIsUpgraded()
    {
        StartGame(100000, 100);
        PressBuild(1);
        StandNo(1).SkrocCzasKrysztaly();
        Frames(2);
        OpenStorehouse();
        long before = Coins();
        StorehousePanel.Instance.QuantityButtonClick(10);
        View(1).Buy();
        Assert.Equal(10, Storehouse.Instance.GetRawMaterialQuantity(1));
        // With the quantity set to 10, buying costs 10 a unit: 100 coins.
        Assert.Equal(before - 10 * 10, Coins());
        View(1).Sell();
        Assert.Equal(0, Storehouse.Instance.GetRawMaterialQuantity(1));
        // Selling the same ten returns 7 a unit, 70 coins, so the round trip loses 30.
        Assert.Equal(before - 100 + 10 * 7, Coins());

        UpgradeStorehousePanel panel = Engine.FindAll<UpgradeStorehousePanel>().First();
        panel.Show();
        before = Coins();
        panel.Upgrade();
        Assert.Equal(before - (long)UpgradeStatsCalculator.GetUpgradePrice(1), Coins());
        Assert.Equal(States.StorehouseState.Upgrading, Storehouse.Instance.state);
        Storehouse.Instance.SkrocCzasUpgradeReklama();
        Storehouse.Instance.SkrocCzasUpgradeReklama();
        // After two ad cuts the upgrade has 0.9 of its time behind it.
        Assert.Equal(0.9f * UpgradeStatsCalculator.GetUpgradeTimeSeconds(1), Storehouse.Instance.upgradeTimePassed, 1);
        Frames(3);
        // After its two uses the ad button is hidden, and the crystals finish the rest.
        Assert.False(Storehouse.Instance.skrocCzasReklamaUpgradeGameObject.activeSelf);
        Storehouse.Instance.SkrocCzasUpgradeKrysztaly();
        Frames(2);
        Assert.Equal(1, Storehouse.Instance.level);
        // Level 1 holds 110.
        Assert.Equal(110, Storehouse.Instance.capacity);
        Assert.Equal(States.StorehouseState.Ready, Storehouse.Instance.state);
    }

    // Storehouse.onProductionFinished set Ready over Upgrading, so the upgrade was offered and paid again.
    [Fact]
    public void ABatchFinishedDuringTheStorehouseUpgradeLeavesItUpgradingForOneLevel()
    {
        StartGame(100000, 100);
        BuildLine(1);
        // While stand 1 works, the storehouse is in Production, so the upgrade below starts in the
        // middle of a batch.
        Assert.Equal(States.StorehouseState.Production, Storehouse.Instance.state);
        UpgradeStorehousePanel panel = Engine.FindAll<UpgradeStorehousePanel>().First();
        panel.Show();
        panel.Upgrade();
        // This waits at most three seconds for the batch to finish and hand over a subassembly.
        FramesUntil(() => Subassemblies.Instance.subassemblies.Count > 0, 30 * 3);
        // The finished batch leaves the storehouse Upgrading, and the crystal skip then takes it
        // up exactly one level.
        Assert.Equal(States.StorehouseState.Upgrading, Storehouse.Instance.state);
        Storehouse.Instance.SkrocCzasUpgradeKrysztaly();
        Frames(2);
        Assert.Equal(1, Storehouse.Instance.level);
        Assert.Equal(States.StorehouseState.Ready, Storehouse.Instance.state);
    }

    [Fact]
    public void TheQuickBuyButtonsCheckThePriceTheyChargeAndFollowTheCoins()
    {
        PlayerPrefs.SetInt("Zmniejszenie ceny surowców", 2);
        // With 1110 coins, building two stands and buying stand 1's unit leave exactly 1 coin, as
        // the assertion below shows.
        StartGame(1110, 100);
        PressBuild(1);
        StandNo(1).SkrocCzasKrysztaly();
        Frames(2);
        StandNo(1).appearance.quickButtons.OnClick(1);
        PressBuild(2);
        StandNo(2).SkrocCzasKrysztaly();
        Frames(3);
        StandQuickButtons quick = StandNo(2).appearance.quickButtons;
        Assert.Equal(1, Coins());
        Assert.True(quick.gameObject.activeSelf);
        // One coin is below the price of stand 2's material, so the one-unit button is off.
        Assert.False(quick.button1.interactable);

        Stand stand = StandNo(1);
        FramesUntil(() => stand.state == StandState.Production);
        for (int t = 0; t < stand.productionTapsNeeded; t++)
        {
            stand.OnMouseDownButton();
        }
        FramesUntil(() => Subassemblies.Instance.GetById(1) == null);
        // The finished body raises the coins from 1 to 19, and the button turns on without the
        // test pressing anything.
        Assert.Equal(19, Coins());
        Assert.True(quick.button1.interactable);
        quick.OnClick(1);
        Assert.Equal(1, Storehouse.Instance.GetRawMaterialQuantity(2));
        // Buying one unit spends the 18 again, leaving 1.
        Assert.Equal(1, Coins());
    }

    [Fact]
    public void ACheaperMaterialsKiteRefreshesTheQuickBuyButtons()
    {
        StartGame(1110, 100);
        for (int n = 1; n <= 2; n++)
        {
            PressBuild(n);
            StandNo(n).SkrocCzasKrysztaly();
            Frames(3);
        }
        OpenStorehouse();
        StorehousePanel.Instance.Close();
        StandQuickButtons quick = StandNo(2).appearance.quickButtons;
        // Only the two builds were paid, leaving 10 coins, too few for stand 2's material.
        Assert.Equal(10, Coins());
        Assert.False(quick.button1.interactable);

        KitePowerup kite = Engine.FindAll<KitePowerup>().First();
        kite.kitePowerupType = KitePowerupType.CheaperRawMaterials;
        kite.bonusFactor = 0.5f;
        // The button turns on as soon as the bonus starts, with no frame in between.
        PowerupBonuses.Instance.ActivateKiteBonus(kite);
        Assert.True(quick.button1.interactable);
    }

    [Fact]
    public void TheStorehouseCountsItsBonusAndTheRoomThatTheStandsAndSalesFree()
    {
        PlayerPrefs.SetInt("Ulepszenie magazynu", 2);
        // The stored storehouse bonus makes room for 120 units of material 1: one buy of 100 and
        // three buys of 10.
        StartGame(100000, 100);
        for (int n = 1; n <= 2; n++)
        {
            PressBuild(n);
            StandNo(n).SkrocCzasKrysztaly();
            Frames(3);
        }
        OpenStorehouse();
        StorehousePanel.Instance.QuantityButtonClick(100);
        View(1).Buy();
        StorehousePanel.Instance.QuantityButtonClick(10);
        View(1).Buy();
        View(1).Buy();
        View(1).Buy();
        Assert.Equal(120, Storehouse.Instance.GetRawMaterialQuantity(1));
        StorehousePanel.Instance.Close();

        // Once stand 1 is in Production, the quick buy for stand 2 succeeds even though material 1
        // filled the storehouse.
        FramesUntil(() => StandNo(1).state == StandState.Production);
        StandQuickButtons quick = StandNo(2).appearance.quickButtons;
        quick.OnClick(1);
        Assert.Equal(1, Storehouse.Instance.GetRawMaterialQuantity(2));

        OpenStorehouse();
        StorehousePanel.Instance.QuantityButtonClick(10);
        View(1).Sell();
        // Selling ten units frees room for one unit but not for 25, so only the one-unit button
        // turns on.
        Assert.True(quick.button1.interactable);
        Assert.False(quick.button25.interactable);
    }

    [Fact]
    public void AStandIsUpgradedAndBuildAndUpgradeTimersAreCutByAdsTwiceAndByCrystals()
    {
        StartGame(100000, 100);
        BuildLine(2);
        Stand stand = StandNo(1);
        UpgradeStandPanel panel = Engine.FindAll<UpgradeStandPanel>().First();
        panel.ShowStandUpgradePanel(stand);
        long before = Coins();
        panel.Upgrade();
        // Upgrading stand 1 costs 1000.
        Assert.Equal(before - 1000, Coins());
        Assert.Equal(StandState.Upgrading, stand.state);

        stand.SkrocCzasUpgradeReklama();
        Frames(80);
        // Eighty frames after the first ad cut, the ad button is still offered for a second use.
        Assert.True(stand.skrocCzasReklamaUpgradeGameObject.activeSelf);
        stand.SkrocCzasUpgradeReklama();
        // Two ad cuts give 0.9 of the upgrade time, plus the 80 frames that ran between them.
        Assert.Equal(0.9f * Stand.GetUpgradeTimeSec(2) + 80 * Engine.FrameTime, stand.upgradeTimePassed, 1);
        Frames(100);
        Assert.False(stand.skrocCzasReklamaUpgradeGameObject.activeSelf);
        int crystals = (int)Gra.instancja.Waluta;
        stand.SkrocCzasUpgradeKrysztaly();
        Frames(2);
        // The crystal skip costs 1 crystal here, and level 1 brings accuracy 45.
        Assert.Equal(crystals - 1, (int)Gra.instancja.Waluta);
        Assert.Equal(1, stand.level);
        Assert.Equal(45, stand.accuracy);
        Assert.NotEqual(StandState.Upgrading, stand.state);

        Stand third = StandNo(3);
        PressBuild(3);
        third.SkrocCzasReklamy();
        Frames(80);
        third.SkrocCzasReklamy();
        // Build timers follow the same rule: 0.9 of buildingTime after two ads, plus the 80 frames
        // between them.
        Assert.Equal(0.9f * third.buildingTime + 80 * Engine.FrameTime, third.buildingTimePassed, 1);
        Frames(100);
        Assert.False(third.skrocCzasReklamaGameObject.activeSelf);
        // Thirty more seconds finish the build, and stand 3 then waits for material.
        Frames(30 * 30);
        Assert.Equal(StandState.NoMaterials, third.state);
    }

    [Fact]
    public void TheParkingIsUpgradedByEightPlacesWithItsAdAndCrystalSkips()
    {
        StartGame(100000, 100);
        Parking parking = Parking.Instance;
        UpgradeParkingPanel panel = Engine.FindAll<UpgradeParkingPanel>().First();
        panel.Show();
        long before = Coins();
        panel.Upgrade();
        Assert.Equal(before - (long)UpgradeStatsCalculator.GetUpgradePrice(1), Coins());
        Assert.Equal(ParkingState.Upgrading, parking.state);

        parking.SkrocCzasUpgradeReklama();
        Frames(80);
        Assert.True(parking.skrocCzasReklamaUpgradeGameObject.activeSelf);
        parking.SkrocCzasUpgradeReklama();
        Frames(80);
        Assert.False(parking.skrocCzasReklamaUpgradeGameObject.activeSelf);
        float passed = parking.upgradeTimePassed;
        // Two ads make 0.9 of the upgrade time. Both 80-frame waits came after an ad cut, so 160
        // frames are added.
        Assert.Equal(0.9f * parking.upgradeTimeSeconds + 160 * Engine.FrameTime, passed, 1);

        parking.SkrocCzasUpgradeKrysztaly();
        Frames(2);
        Assert.Equal(1, parking.level);
        // Level 1 has 16 spots, eight more than the 8 at level 0.
        Assert.Equal(16, parking.parkingSpotsNumber);
        Assert.Equal(ParkingState.Ready, parking.state);
    }

    // UpgradeParkingPanel listened for the coin event as a long while Gra sends it as a BigInteger.
    [Fact]
    public void CoinsArrivingWhileTheParkingUpgradePanelIsOpenEnableItsButton()
    {
        StartGame(10);
        UpgradeParkingPanel panel = Engine.FindAll<UpgradeParkingPanel>().First();
        panel.Show();
        Assert.False(panel.upgradeButton.interactable);
        // Exactly the upgrade price is added. The button turns on without a frame, so the panel
        // reacts to the coin event itself.
        Gra.instancja.DodajMonety((long)UpgradeStatsCalculator.GetUpgradePrice(1), false, true);
        Assert.True(panel.upgradeButton.interactable);
    }

    [Fact]
    public void ACrystalSkipOfAParkingUpgradeAddsThatUpgradesTime()
    {
        // Two upgrades are finished with crystals, so the third started below is the level-3
        // upgrade.
        StartGame(1000000, 100);
        Parking parking = Parking.Instance;
        UpgradeParkingPanel panel = Engine.FindAll<UpgradeParkingPanel>().First();
        for (int level = 1; level <= 2; level++)
        {
            panel.Upgrade();
            parking.SkrocCzasUpgradeKrysztaly();
            Frames(2);
        }
        panel.Upgrade();
        Frames(2);
        float passed = parking.upgradeTimePassed;
        parking.SkrocCzasUpgradeKrysztaly();
        // The skip adds the whole level-3 upgrade time to the time already passed.
        Assert.Equal(passed + UpgradeStatsCalculator.GetUpgradeTimeSeconds(3), parking.upgradeTimePassed, 1);
    }

    [Fact]
    public void AnUpgradeAtTheTopLevelLeavesTheParkingReady()
    {
        StartGame(100000, 100);
        Parking parking = Parking.Instance;
        // Setting the level to maxLevel directly checks that an upgrade cannot go past it.
        parking.level = parking.maxLevel;
        parking.StartUpgrade();
        parking.SkrocCzasUpgradeKrysztaly();
        Frames(2);
        Assert.Equal(parking.maxLevel, parking.level);
        Assert.Equal(ParkingState.Ready, parking.state);
    }

    // The debug panel's button adds cars to the parking; they drive to their spots.
    internal static void AddParkedCars(int count)
    {
        Parking.Instance.TestAddXCars(count);
        // TrueForAll waits until every car, not only the new ones, has reached its spot.
        FramesUntil(() => Parking.Instance.parkingCars.TrueForAll(c => c.state == ParkingCarState.Parked));
    }

    // The merchant comes; the player opens his offer and accepts it. Returns the coins before.
    private static long AcceptTheMerchantsOffer()
    {
        Merchant merchant = Merchant.Instance;
        // Setting the next visit to the current game time makes it due at once. The button has two
        // seconds to appear.
        merchant.nextVisitTime = PanelLiczniki.instancja.czasWGrze;
        FramesUntil(() => merchant.button.activeSelf, 60);
        MerchantPanel panel = Engine.FindAll<MerchantPanel>().First();
        panel.Show();
        long before = Coins();
        panel.DealAccepted();
        return before;
    }

    [Fact]
    public void TheMerchantBuysFiveCarsAtThreeQuartersAndComesBackNextDay()
    {
        StartGame(100000, 100);
        AddParkedCars(6);
        long before = AcceptTheMerchantsOffer();
        Merchant merchant = Merchant.Instance;
        // The cars no longer Parked are the ones the merchant took.
        var sold = Parking.Instance.parkingCars.FindAll(c => c.state != ParkingCarState.Parked);
        Assert.Equal(5, sold.Count);
        // Each car's three quarters are rounded on their own by Convert.ToInt64, which rounds to
        // the nearest integer and sends halves to the even one. For example, 750.5 becomes 750.
        Assert.Equal(before + sold.Sum(c => System.Convert.ToInt64(c.price * 0.75)), Coins());
        Assert.False(merchant.button.activeSelf);
        Assert.True(merchant.nextVisitTime > PanelLiczniki.instancja.czasWGrze);

        // The five bought cars leave and the sixth stays. Five more are then parked, and a due
        // visit brings the merchant back.
        FramesUntil(() => Parking.Instance.parkingCars.Count == 1);
        AddParkedCars(5);
        merchant.nextVisitTime = PanelLiczniki.instancja.czasWGrze;
        FramesUntil(() => merchant.button.activeSelf, 60);
    }

    // CarSeller queued the merchant's cars during a parking upgrade as paid without paying them.
    [Fact]
    public void TheMerchantPaysThreeQuartersAlsoWhileTheParkingIsUpgrading()
    {
        StartGame(100000, 100);
        AddParkedCars(6);
        Engine.FindAll<UpgradeParkingPanel>().First().Upgrade();
        long before = AcceptTheMerchantsOffer();
        // During the upgrade, the ids of the paid cars are kept as space-separated text. Single
        // throws unless each id matches exactly one parked car.
        var sold = PlayerPrefs.GetString("autaCzekajaceNaWyjazdZaplacone").Split(' ', System.StringSplitOptions.RemoveEmptyEntries)
            .Select(id => Parking.Instance.parkingCars.Single(c => c.id == int.Parse(id))).ToList();
        Assert.NotEmpty(sold);
        Assert.Equal(before + sold.Sum(c => System.Convert.ToInt64(c.price * 0.75)), Coins());

        // When the upgrade ends they leave, paid once.
        before = Coins();
        // Finishing the upgrade with crystals lets the waiting cars leave, and the unchanged coins
        // show they were not paid again.
        Parking.Instance.SkrocCzasUpgradeKrysztaly();
        Frames(2);
        Assert.All(sold, c => Assert.NotEqual(ParkingCarState.Parked, c.state));
        Assert.Equal(before, Coins());
    }

    private static Samochod Model(string typ)
    {
        return Samochody.instancja.wszystkieSamochody.Find(m => m.typ == typ);
    }

    [Fact]
    public void CarModelsAreResearchedChosenPricedDiscountedAndUpgraded()
    {
        StartGame(10000000, 100);
        Frames(60);
        Samochod sedan = Model("Sedan");
        long before = Coins();
        // Researching the Sedan costs 300000 and puts the model into Badany.
        sedan.Wynajdz();
        Assert.Equal(StanSamochodu.Badany, sedan.stan);
        Assert.Equal(before - 300000, Coins());
        // Two skips end the research.
        sedan.SkrocBadanie();
        sedan.SkrocBadanie();
        Frames(2);
        Assert.Equal(StanSamochodu.Odkryty, sedan.stan);

        sedan.Produkuj();
        Assert.Same(sedan, Samochody.instancja.wybranySamochod);
        Assert.Equal("Sedan", PlayerPrefs.GetString("Produkowany"));
        // Producing a Sedan asks stand 1 for 2 units of material and 30 taps.
        Assert.Equal(2, StandNo(1).wymaganaIloscMaterialow);
        Assert.Equal(30, StandNo(1).productionTapsNeeded);

        Assert.Equal(1160, sedan.cenaMinimalna);
        Assert.Equal(2320, sedan.cenaMaksymalna);
        sedan.samochodNaParkingu.ObnizCene();
        // The price cut takes both bounds to 80%: 1160 × 0.8 = 928 and 2320 × 0.8 = 1856.
        Assert.Equal(928, sedan.cenaMinimalna);
        Assert.Equal(1856, sedan.cenaMaksymalna);

        Ulepszenia.instancja.WlaczUlepszenia(sedan);
        Ulepszenie value = Ulepszenia.instancja.wszystkieUlepszenia.Find(u => u.nazwa == "Wartość samochodu poziom");
        before = Coins();
        int price = value.cena;
        value.Ulepsz();
        Assert.Equal(2, sedan.podniesienieWartościSamochodu);
        Assert.Equal(before - price, Coins());
        // The value upgrade costs its shown price and raises the top price from 1856 to 1949.
        Assert.Equal(1949, sedan.cenaMaksymalna);

        // A model whose build is already as short as it gets no longer offers the build-time tile.
        Ulepszenie buildTime = Ulepszenia.instancja.wszystkieUlepszenia.Find(u => u.nazwa == "Czas budowy samochodu poziom");
        Assert.True(buildTime.gameObject.activeSelf);
        // The window is opened again after CzasBudowy so its tiles are chosen anew for the
        // shortened build.
        sedan.CzasBudowy(1f);
        Ulepszenia.instancja.WlaczUlepszenia(sedan);
        Assert.False(buildTime.gameObject.activeSelf);
    }

    [Fact]
    public void AModelWithCheaperProductionIsPricedByTheMaterialsItStillUses()
    {
        // The key is the model's name followed by the bonus name, so only the Compact is affected.
        PlayerPrefs.SetInt("Compact-Zmniejszenie kosztu produkcji", 2);
        StartGame(1000);
        Frames(60);
        // The Compact's material list drops to 4, and its price range 300 to 600 comes from those
        // materials.
        Assert.Equal(4, Model("Compact").iloscSurowcow.Count);
        Assert.Equal(300, Model("Compact").cenaMinimalna);
        Assert.Equal(600, Model("Compact").cenaMaksymalna);
    }

    [Fact]
    public void AResearchOfMoreThanADayShowsItsWholeHoursAndItsBarFillsWithTheTime()
    {
        // Two billion coins cover this model's research.
        StartGame(2000000000);
        Frames(60);
        Samochod van = Model("Auto dostawcze");
        van.Wynajdz();
        Frames(2);
        // A research of more than a day shows its whole hours first, 27 or 28 depending on the
        // moment of the check.
        Assert.Matches("^2[78]h", van.pozostalyCzasBadania.text);

        // Half the research later the bar is half full.
        PanelLiczniki.instancja.GameTimeJumpForward(System.TimeSpan.FromHours(van.czasBadania * PanelLiczniki.instancja.normalnePrzyspieszenieCzasuGry / 2));
        Frames(2);
        Assert.InRange(van.czasBadaniaSlider.value, 0.45f, 0.55f);
    }

    [Fact]
    public void TheForkliftAndTheQcWorkerRunWithTheLineAndTheBuildingsShowTheirLevels()
    {
        StartGame(1000000, 100);
        // The QC worker stays hidden until the full line exists.
        Assert.False(QC.instancja.pracownik.activeSelf);
        BuildLine(5);
        Assert.True(QC.instancja.pracownik.activeSelf);
        WozekWidlowy forklift = WozekWidlowy.instancja;
        Frames(100);
        Assert.False(forklift.MoznaWlaczycAnimacje());
        // After 100 frames the forklift is on its way, between x = 1 and x = 9, and cannot start a
        // new run until it is back at its start.
        Assert.InRange(forklift.transform.position.x, 1f, 9f);
        FramesUntil(() => forklift.MoznaWlaczycAnimacje());
        Assert.Equal(forklift.start.transform.position, forklift.transform.position);

        Stand stand = StandNo(1);
        Assert.Equal("stand_1 (1)", stand.appearance.buildingAppearance.sprite.name);
        UpgradeStandPanel panel = Engine.FindAll<UpgradeStandPanel>().First();
        panel.ShowStandUpgradePanel(stand);
        panel.Upgrade();
        Frames(1);
        stand.SkrocCzasUpgradeKrysztaly();
        Frames(2);
        // The stand's sprite name carries its level, from (1) to (2).
        Assert.Equal("stand_1 (2)", stand.appearance.buildingAppearance.sprite.name);

        Assert.Equal("1", Storehouse.Instance.appearance.buildingAppearance.sprite.name);
        Engine.FindAll<UpgradeStorehousePanel>().First().Upgrade();
        Storehouse.Instance.SkrocCzasUpgradeKrysztaly();
        Frames(2);
        Assert.Equal("2", Storehouse.Instance.appearance.buildingAppearance.sprite.name);

        Engine.FindAll<UpgradeParkingPanel>().First().Upgrade();
        Parking.Instance.SkrocCzasUpgradeKrysztaly();
        Frames(2);
        // The parking shows its fill as count/capacity, so level 1 ends in /16.
        Assert.EndsWith("/16", Parking.Instance.appearance.zapelnienieParkingu.text);
    }
}
