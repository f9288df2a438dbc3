using System.Linq;
using States;
using UnityEngine;
using Xunit;

// The production line, the storehouse, the parking and the cars, played in the Gra scene.
public class ProductionTests : GameTest
{
    // A returning player (no new-game bonus) with these coins and crystals, in the Gra scene.
    private static void StartGame(long coins, int crystals = 25)
    {
        PlayerPrefs.SetString("Nick", "Gracz1");
        PlayerPrefs.SetInt("Gre rozpoczeto", 1);
        PlayerPrefs.SetString("Monety", coins.ToString());
        PlayerPrefs.SetInt("Waluta", crystals);
        SceneManagerLoad();
    }

    private static void SceneManagerLoad()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene("Gra");
        Frames(100);
    }

    private static long Coins()
    {
        return long.Parse(Gra.instancja.Monety.ToString());
    }

    private static Stand StandNo(int n)
    {
        return ProductionController.Instance.GetStandByNumber(n);
    }

    // The stand's build button opens the build panel; its build button builds the next stand.
    private static void PressBuild(int n)
    {
        Engine.FindAll<BuildStandPanel>().First().ShowBuildPanel(StandNo(n));
        Frames(1);
        ProductionController.Instance.BuildNextStand();
        Frames(1);
    }

    // Builds stands 1..count, each finished at once with crystals, each with one unit of its
    // material bought with its quick-buy button.
    private static void BuildLine(int count)
    {
        for (int n = 1; n <= count; n++)
        {
            PressBuild(n);
            StandNo(n).SkrocCzasKrysztaly();
            Frames(2);
            StandNo(n).appearance.quickButtons.OnClick(1);
            Frames(2);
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
                for (int t = 0; t < 30; t++)
                {
                    s.OnMouseDownButton();
                }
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
        for (int i = 0; i < max && !condition(); i++)
        {
            Frames(1);
        }
        Assert.True(condition());
    }

    private static void PlayUntil(System.Func<bool> condition, int maxRounds = 200)
    {
        for (int i = 0; i < maxRounds && !condition(); i++)
        {
            Play(1);
        }
        Assert.True(condition());
    }

    // The HR department stops the workers of empty posts every 2 s: a worker's start is played
    // right after that check.
    private static void AfterTheShiftCheck()
    {
        FramesUntil(() => Time.timeSinceLevelLoad % 2f < 0.05f);
    }

    [Fact]
    public void BuildingTheNextStandPaysBuildsOnItsTimerAndIsSavedButNotWithoutTheCoins()
    {
        StartGame(150);
        PressBuild(1);
        Assert.Equal(50, Coins());
        Assert.Equal(StandState.Building, StandNo(1).state);

        Frames(30 * 11);
        Assert.Equal(StandState.NoMaterials, StandNo(1).state);
        Assert.Equal(StandState.Available, StandNo(2).state);

        PressBuild(2);
        Assert.Equal(50, Coins());
        Assert.Equal(StandState.Available, StandNo(2).state);

        Engine.SendApplicationPause(true);
        SceneManagerLoad();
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

        stand.OnMouseDownButton();
        Assert.Equal(1, stand.productionTaps);
        AfterTheShiftCheck();
        stand.RozpocznijProbowacPracowac();
        Frames(38);
        Assert.Equal(3, stand.productionTaps);
        stand.ZatrzymajProbePracy();

        stand.unitsProduced = stand.durabilityMax - 1;
        for (int t = 0; t < stand.productionTapsNeeded; t++)
        {
            stand.OnMouseDownButton();
        }
        Assert.Equal(StandState.Broken, stand.state);
        Assert.True(stand.repairButton.gameObject.activeSelf);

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
        stand.RozpocznijProbowacPracowac();
        Frames(38);
        Assert.Equal(2, stand.productionTaps);
    }

    [Fact]
    public void TheLineTurnsABodyIntoACarParkedAtItsPrice()
    {
        StartGame(100000, 100);
        BuildLine(5);
        PlayUntil(() => Parking.Instance.parkingCars.Count > 0 && Parking.Instance.parkingCars[0].state == ParkingCarState.Parked);

        ParkingCar car = Parking.Instance.parkingCars[0];
        Samochod compact = Samochody.instancja.wszystkieSamochody.Find(m => m.typ == "Compact");
        long step = (compact.cenaMaksymalna - compact.cenaMinimalna) / 5;
        Assert.Equal("Compact", car.type);
        Assert.Equal(1, car.GetParkingSpotNumber());
        Assert.InRange(car.price, compact.cenaMinimalna, compact.cenaMaksymalna);
        Assert.Equal(0, (car.price - compact.cenaMinimalna) % step);
    }

    [Fact]
    public void AnUnfinishedBodyLeavingTheFinalStandIsPaidOnce()
    {
        StartGame(1000);
        BuildLine(1);
        Stand stand = StandNo(1);
        FramesUntil(() => stand.state == StandState.Production);
        for (int t = 0; t < stand.productionTapsNeeded; t++)
        {
            stand.OnMouseDownButton();
        }
        long before = Coins();
        int price = Subassemblies.Instance.CalculateSubassemblyPrice(Subassemblies.Instance.GetById(1));
        FramesUntil(() => Subassemblies.Instance.GetById(1) == null);
        Assert.Equal(20, price);
        Assert.Equal(before + price, Coins());
    }

    private static ParkingCar ParkedCar()
    {
        return Parking.Instance.parkingCars.Find(c => c.state == ParkingCarState.Parked);
    }

    // Taps the parking's sale bar as often as it takes to sell the car at once.
    private static void TapTheSaleBar()
    {
        for (int i = 0; i < 34; i++)
        {
            Engine.SendMessage(Parking.Instance.progressbar.gameObject, "OnMouseDown");
        }
        Frames(10);
    }

    [Fact]
    public void TheSellerSellsAParkedCarOnItsTimerTapsSpeedItUpAndTheProfitBonusDoublesIt()
    {
        StartGame(100000, 100);
        BuildLine(5);
        PlayUntil(() => ParkedCar() != null);
        ParkingCar car = ParkedCar();
        Frames(60);
        Assert.Equal(ParkingCarState.Parked, car.state);

        long before = Coins();
        System.IO.File.WriteAllText("/tmp/J6/dbg.txt", "active " + Parking.Instance.progressbar.gameObject.activeSelf + " klik " + AnimacjaOkien.instancja.moznaKliknacNaParking + " same " + (Parking.Instance.progressbar == Engine.FindAll<FlatProgressbar>().First()));
        var err = new System.IO.StringWriter(); System.Console.SetError(err);
        TapTheSaleBar();
        System.IO.File.AppendAllText("/tmp/J6/dbg.txt", string.Join(",", typeof(CarSeller).GetFields(System.Reflection.BindingFlags.NonPublic|System.Reflection.BindingFlags.Instance).Select(fi => fi.Name + "=" + fi.GetValue(CarSeller.Instance))) + " car " + car.state + car.sellingTime);
        Assert.Equal(before + car.price, Coins());

        PlayUntil(() => ParkedCar() != null);
        car = ParkedCar();
        Bonusy.instancja.sumaProfitow = System.DateTime.UtcNow.AddHours(1);
        before = Coins();
        TapTheSaleBar();
        Assert.Equal(before + 2 * car.price, Coins());
    }
}
