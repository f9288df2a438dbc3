/*
 * Drives the staff jobs of the Gra scene as a player would and checks both the scene objects and
 * the saved PlayerPrefs keys. Every test first calls LoadGra. It caches the personnel department,
 * its posts and the first two stands in fields, sets both stands Ready and pins the game clock to
 * Wednesday 08:00, so shift and payday sums start from a known point. The Hire, Press and Post
 * helpers stand in for taps on the interface. The tests then move the game clock with SetClock and
 * run Frames so the scene's own updates react to the new time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

// The staff jobs in the Gra scene: candidates, hiring, shifts and wages, a post's view, training,
// firing and transfer, and the maintenance man.
public class StaffTests : GameTest
{
    /// <summary>
    /// The post's name also forms part of the saved keys, for example "Zatrudniony " + Rama + " 0"
    /// for the worker on the morning shift.
    /// </summary>
    const string Rama = "Stanowisko - rama";
    // Wednesday 08:00 game time: the morning shift (0); the next payday is Monday, 5 days on.
    static readonly DateTime Wednesday8 = new DateTime(2026, 12, 16, 8, 0, 0);

    /// <summary>
    /// Stays null until LoadGra runs, so every test must load the scene before it uses the helpers
    /// below.
    /// </summary>
    DzialPersonalny dp;
    Stand standA, standB;
    List<Stanowisko> posts;

    // Loads Gra with the first two stands built, at Wednesday 08:00 game time.
    void LoadGra()
    {
        PlayerPrefs.SetString("Nick", "Gracz1");
        // 100000 coins leave room for the wages and the firing fee that the tests take off.
        PlayerPrefs.SetString("Monety", "100000");
        Load("Gra", 40);
        dp = DzialPersonalny.instancja;
        posts = dp.wszystkieStanowiska;
        standA = dp.stanowiskaPracy.Single(s => s.standNumber == 1);
        standB = dp.stanowiskaPracy.Single(s => s.standNumber == 2);
        // Both stands are made Ready here, because the worker, shift and maintenance checks below
        // read their state from these two stands.
        standA.state = States.StandState.Ready;
        standB.state = States.StandState.Ready;
        // The clock is set after Load, so it replaces whatever game time the scene started with.
        SetClock(Wednesday8);
    }

    Stanowisko Post(string name, int zmiana)
    {
        // Single throws if no post, or more than one post, has this name and shift, so each name
        // and shift pair must be unique.
        return posts.Single(p => p.nazwaStanowiska == name && p.zmiana == zmiana);
    }

    static void SetClock(DateTime t)
    {
        // Only the game time changes here; the scene reacts to it during the next Frames call.
        PanelLiczniki.instancja.czasWGrze = t;
    }

    // The player picks the shift's tab, opens the post's hire list and hires the candidate on
    // card `card`.
    PracownikDane Hire(string name, int zmiana, int card = 0, bool forCrystals = false)
    {
        // The shift tab is picked first, so that the hire list belongs to that shift.
        dp.Zmiana(zmiana);
        Post(name, zmiana).Zatrudnij();
        dp.pracownicy[card].Zatrudnij(forCrystals);
        // The worker is taken as the last entry of zatrudnieni, which assumes that a hire adds to
        // the end of the list.
        return dp.zatrudnieni.Last().pracownik;
    }

    // The player presses a button on the post (its buttons sit two levels below the post).
    void Press(Stanowisko post)
    {
        // Child 2 and then child 6 of the post's object; if the post's object tree changes, this
        // press lands on the wrong object. The tests press here just before they open the stats,
        // firing or transfer window for that post.
        EventSystem.current.SetSelectedGameObject(post.transform.GetChild(2).GetChild(6).gameObject);
    }

    static int Trainings()
    {
        // The counter is saved as a string, and the default "0" makes a player with no trainings
        // read as 0.
        return int.Parse(PlayerPrefs.GetString("Przeszkól pracowników x razyilosc", "0"));
    }

    [Fact]
    public void CandidatesAreOfferedAndRefreshedForCrystalsOrAnAd()
    {
        LoadGra();
        Post(Rama, 0).Zatrudnij();
        string offers = PlayerPrefs.GetString("Pracownicy");
        // The saved offer list holds 72 space-separated entries.
        Assert.Equal(72, offers.Split(' ', StringSplitOptions.RemoveEmptyEntries).Length);
        PracownikDane first = dp.pracownicyDane.First(p => p.stanowisko == Rama && p.zmiana == 0);
        Assert.Equal(first.imieNazwisko, dp.pracownicy[0].imieNazwiskoText.text);

        long crystals = Gra.instancja.Waluta;
        dp.ZmienPosrednika(false);
        Assert.Equal(crystals - 5, Gra.instancja.Waluta);
        Assert.NotEqual(offers, PlayerPrefs.GetString("Pracownicy"));

        offers = PlayerPrefs.GetString("Pracownicy");
        dp.ZmienPosrednika(true);
        Assert.Equal(crystals - 5, Gra.instancja.Waluta);
        Assert.NotEqual(offers, PlayerPrefs.GetString("Pracownicy"));
    }

    [Fact]
    public void HiringPaysCrystalsSetsTheFirstWageAndSavesTheWorkerUnderPostAndShift()
    {
        LoadGra();
        long crystals = Gra.instancja.Waluta;
        PracownikDane hired = Hire(Rama, 0, 3, true);

        // Candidate card 3, hired for crystals, costs 10.
        Assert.Equal(crystals - 10, Gra.instancja.Waluta);
        Assert.Equal(hired.numerPracownik, PlayerPrefs.GetInt("Zatrudniony " + Rama + " 0"));
        // The first wage covers only the days left in the week: from Wednesday to the Monday
        // payday is 5 of 7 days, so a wage of 700 gives 500. The check allows a difference in the
        // 3rd decimal place.
        Assert.Equal(hired.pensja * 5 / 7f, PlayerPrefs.GetFloat("Pierwsza Wyplata " + hired.numerPracownik), 3);
        Assert.Same(hired, standA.pracownik);
    }

    [Fact]
    public void WithTooFewCrystalsOnlyTheCrystalCandidateCannotBeHired()
    {
        PlayerPrefs.SetInt("Waluta", 5);
        LoadGra();
        Post(Rama, 0).Zatrudnij();
        // With 5 crystals only the fourth card, the crystal candidate, is disabled; cards 0 to 2
        // stay on.
        Assert.Equal(new[] { true, true, true, false }, dp.pracownicy.Select(p => p.zatrudnij.interactable));
    }

    [Fact]
    public void TheNewWorkerWalksIn()
    {
        LoadGra();
        // Single requires exactly one walking worker after the load.
        PracownikAnimacja worker = Engine.FindAll<PracownikAnimacja>().Single();
        Vector3 at = worker.transform.position;
        Frames(150);
        Assert.NotEqual(at, worker.transform.position);
    }

    [Fact]
    public void AnEmptyPostKeepsItsHireButtonOn()
    {
        LoadGra();
        Stanowisko post = Post(Rama, 1);
        // The button is turned off first, so that the check shows DodajPracownika turns it back on
        // for a post with no worker.
        post.zatrudnij.interactable = false;
        post.DodajPracownika();
        Assert.True(post.zatrudnij.interactable);
        Assert.True(post.brakPracownika.activeSelf);
        Assert.False(post.pracownikZatrudniony.activeSelf);
    }

    [Fact]
    public void WorkersRotateByShiftSpendAndRegainEnergyAndAreOnlyPaidOnPayday()
    {
        LoadGra();
        PracownikDane morning = Hire(Rama, 0);
        PracownikDane afternoon = Hire(Rama, 1);
        Frames(70);
        Assert.Same(morning, standA.pracownik);

        // 15:00 falls in the afternoon shift, so the afternoon worker takes the stand and the
        // resting morning worker regains energy.
        SetClock(Wednesday8.AddHours(7));
        morning.energia = 0.5f;
        Frames(70);
        Assert.Same(afternoon, standA.pracownik);
        Assert.True(afternoon.energia < 1);
        Assert.True(morning.energia > 0.5f);

        ScottGarland.BigInteger coins = Gra.instancja.Monety;
        // Monday 08:01, just past the first payday.
        SetClock(Wednesday8.AddDays(5).AddMinutes(1));
        Frames(2);
        // Each worker is paid his own rounded 5/7 share. Convert.ToInt32 rounds to the nearest
        // whole number, and a value exactly half-way goes to the even one.
        int firstWages = Convert.ToInt32(morning.pensja * 5 / 7f) + Convert.ToInt32(afternoon.pensja * 5 / 7f);
        Assert.Equal(coins - firstWages, Gra.instancja.Monety);
        // After that pay, the next payday moves a week on, to Wednesday + 12 days.
        Assert.Equal(Wednesday8.AddDays(12), morning.najblizszaWyplata);
    }

    [Fact]
    public void SeniorityCountsEachDayOnce()
    {
        LoadGra();
        PracownikDane hired = Hire(Rama, 0);
        int staz = hired.staz;
        // Two seniority days: 24 h × the game's speed-up (4) each.
        SetClock(Wednesday8.AddHours(2 * 24 * 4 + 1));
        Frames(5);
        // Five frames ran past the two day marks, yet seniority rose by exactly 2 and not by one
        // per frame.
        Assert.Equal(staz + 2, hired.staz);
    }

    [Fact]
    public void APostShowsItsWorkerPaySeniorityAndTrait()
    {
        LoadGra();
        PracownikDane hired = Hire(Rama, 0);
        // Trait 3 is shown by name, "Wytrzymałość".
        hired.cecha = 3;
        Stanowisko post = Post(Rama, 0);
        post.WyswietlStanowisko();

        Assert.True(post.pracownikZatrudniony.activeSelf);
        Assert.Equal(hired.imieNazwisko, post.imieNazwiskoText.text);
        Assert.StartsWith(hired.pensjaOstateczna + " ", post.pensjaText.text);
        Assert.EndsWith(" " + hired.staz, post.stazText.text);
        Assert.EndsWith("Wytrzymałość", post.cechaText.text);
    }

    [Fact]
    public void TheTraitDisplayShowsTheStatsAndTheTimeOfDayIcon()
    {
        LoadGra();
        PracownikDane hired = Hire(Rama, 0);
        // When both traits are 2, the post shows the stats and a time-of-day icon instead of the
        // trait text; at 08:00 that icon is slonceChmury.
        hired.cecha = 2;
        hired.cecha2 = 2;
        Stanowisko post = Post(Rama, 0);
        post.WyswietlStanowisko();

        Assert.True(post.statystyki.activeSelf);
        Assert.True(post.cechaZPoraDnia.activeSelf);
        Assert.False(post.cechaText.gameObject.activeSelf);
        Assert.Same(PanelLiczniki.instancja.slonceChmury, post.cecha2Image.sprite);
    }

    [Fact]
    public void TheStatsWindowShowsAStatOf100AsFull()
    {
        LoadGra();
        Hire(Rama, 0).jakosc = 100;
        Press(Post(Rama, 0));
        Statystyki.instancja.WlaczStatysyki();
        Assert.Equal(100, Statystyki.instancja.jakosc.value);
        // A stat of 100 fills the slider and turns on its right end.
        Assert.True(Statystyki.instancja.prawyJakosc.activeSelf);
    }

    [Fact]
    public void TrainingRaisesStatsAfterItsTimeAndIsShortenedForCrystalsOrAnAd()
    {
        LoadGra();
        PracownikDane hired = Hire(Rama, 0);
        hired.staz = 3;
        Press(Post(Rama, 0));
        Statystyki.instancja.WlaczStatysyki();
        int stats = hired.jakosc + hired.szybkosc + hired.wytrzymalosc;

        Statystyki.instancja.Szkol();
        Frames(3);
        Assert.Equal(stats, hired.jakosc + hired.szybkosc + hired.wytrzymalosc);
        // The first training lasts 5 minutes, in game time 20.
        SetClock(PanelLiczniki.instancja.czasWGrze.AddMinutes(21));
        Frames(3);
        Assert.True(hired.jakosc + hired.szybkosc + hired.wytrzymalosc > stats);
        // Seniority went from 3 down to 2 over this training.
        Assert.Equal(2, hired.staz);

        stats = hired.jakosc + hired.szybkosc + hired.wytrzymalosc;
        long crystals = Gra.instancja.Waluta;
        Statystyki.instancja.Szkol();
        Frames(1);
        Statystyki.instancja.SkrocSzkolenieKrysztaly();
        Frames(3);
        // Finishing early costs 2 crystals, and the training counter saved for the worker reaches
        // 2.
        Assert.Equal(crystals - 2, Gra.instancja.Waluta);
        Assert.True(hired.jakosc + hired.szybkosc + hired.wytrzymalosc > stats);
        Assert.Equal(2, PlayerPrefs.GetInt("Pracownik Szkolenie " + hired.numerPracownik));

        // An ad takes 45% of the training's time off.
        Statystyki.instancja.Szkol();
        Frames(1);
        Statystyki.instancja.SkrocSzkolenie();
        Frames(1);
        // With 45% of the time taken off, plus the frame that ran before the ad, the slider should
        // sit between 0.44 and 0.5.
        Assert.InRange(Statystyki.instancja.szkolenieSlider.value, 0.44f, 0.5f);
    }

    [Fact]
    public void AFinishedTrainingCountsOnceAndAWorkerOpenedMidTrainingShowsHisOwnProgress()
    {
        LoadGra();
        PracownikDane a = Hire(Rama, 0);
        PracownikDane b = Hire(Rama, 1);
        a.staz = 3;
        Press(Post(Rama, 0));
        Statystyki.instancja.WlaczStatysyki();
        Statystyki.instancja.Szkol();
        Frames(1);
        Statystyki.instancja.SkrocSzkolenieKrysztaly();
        Frames(3);
        Assert.Equal(1, Trainings());

        // b has had three trainings and is half-way through his fourth.
        int n = b.numerPracownik;
        // The training time multiplied by the normal speed-up gives game hours; an end set half
        // that far ahead should show a slider near 0.5.
        float fourth = Statystyki.instancja.CzasSzkolenia(4) * PanelLiczniki.instancja.normalnePrzyspieszenieCzasuGry;
        PlayerPrefs.SetInt("Pracownik Szkolenie " + n, 3);
        PlayerPrefs.SetString("Pracownik " + n + "-Szkolenie", "jakosc");
        PlayerPrefs.SetString("Pracownik " + n + "-KoniecBadania", Gra.instancja.ZamienDateNaString(PanelLiczniki.instancja.czasWGrze.AddHours(fourth / 2)));
        Statystyki.instancja.ZamknijStatystyki();
        Press(Post(Rama, 1));
        Statystyki.instancja.WlaczStatysyki();
        Frames(1);
        Assert.InRange(Statystyki.instancja.szkolenieSlider.value, 0.45f, 0.55f);

        // Then a, who is not training, is opened: no training ends for him.
        Statystyki.instancja.ZamknijStatystyki();
        Press(Post(Rama, 0));
        Statystyki.instancja.WlaczStatysyki();
        // The clock passes the end of b's training while a's window is open; a's seniority staying
        // at 2 shows that b's training does not end on a.
        SetClock(PanelLiczniki.instancja.czasWGrze.AddHours(fourth));
        Frames(3);
        Assert.Equal(2, a.staz);
    }

    [Fact]
    public void FiringPaysThreeWeeksWagesOrAnAdAndRemovesTheWorker()
    {
        LoadGra();
        Zwolnienie zwolnienie = Engine.FindAll<Zwolnienie>().First();
        PracownikDane hired = Hire(Rama, 0);
        Press(Post(Rama, 0));
        zwolnienie.OtworzZwolnienie();
        // The fee is three weeks' wages; a final wage of 400 would show as "1200".
        Assert.Equal((3 * hired.pensjaOstateczna).ToString(), zwolnienie.cenaZwolnieniaText.text);

        ScottGarland.BigInteger coins = Gra.instancja.Monety;
        zwolnienie.ZwolnijPracownika(false);
        Assert.Equal(coins - 3 * hired.pensjaOstateczna, Gra.instancja.Monety);
        Assert.False(PlayerPrefs.HasKey("Zatrudniony " + Rama + " 0"));
        Assert.Empty(dp.zatrudnieni);

        Hire(Rama, 0);
        Press(Post(Rama, 0));
        zwolnienie.OtworzZwolnienie();
        zwolnienie.ZwolnijPracownika(true);
        // The ad route charges nothing, so the coins match the total after the first firing.
        Assert.Equal(coins - 3 * hired.pensjaOstateczna, Gra.instancja.Monety);
        Assert.Empty(dp.zatrudnieni);
    }

    [Fact]
    public void ATransferSwapsTwoShifts()
    {
        LoadGra();
        PracownikDane morning = Hire(Rama, 0);
        PracownikDane afternoon = Hire(Rama, 1);
        Press(Post(Rama, 0));
        Przeniesienie przeniesienie = Engine.FindAll<Przeniesienie>().First();
        przeniesienie.OtworzPrzeniesienie();
        // Moving to shift 1 swaps the two workers, both in the saved keys and in zatrudnieni.
        przeniesienie.Przenies(1);

        Assert.Equal(afternoon.numerPracownik, PlayerPrefs.GetInt("Zatrudniony " + Rama + " 0"));
        Assert.Equal(morning.numerPracownik, PlayerPrefs.GetInt("Zatrudniony " + Rama + " 1"));
        Assert.Equal(afternoon.numerPracownik, dp.zatrudnieni.Single(z => z.zmiana == 0).pracownik.numerPracownik);
    }

    [Fact]
    public void TheMaintenanceManWalksToEachWornStandAndRepairsIt()
    {
        LoadGra();
        Hire("Konserwator", 0);
        foreach (Stand stand in new[] { standA, standB })
        {
            // Units produced at 11, above a minimum durability of 10, mark both stands as worn.
            stand.durabilityMin = 10;
            stand.unitsProduced = 11;
        }
        Konserwator man = Konserwator.instancja;

        // Within five frames the maintenance man should pick standA first and set off towards it.
        Frames(5);
        Assert.Same(standA, man.stand);
        Assert.True(man.idzDoStanowiska);
        // The 900-frame cap keeps a walk that never arrives from hanging the test; the loop stops
        // as soon as the stand is repaired.
        for (int i = 0; i < 900 && standA.unitsProduced > 0; i++)
        {
            Frames(1);
        }
        Assert.Equal(0, standA.unitsProduced);
        for (int i = 0; i < 900 && standB.unitsProduced > 0; i++)
        {
            Frames(1);
        }
        Assert.Same(standB, man.stand);
        Assert.Equal(0, standB.unitsProduced);
    }
}
