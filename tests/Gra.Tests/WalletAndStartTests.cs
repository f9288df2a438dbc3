/*
 * Drives whole game flows through the GameTest helpers: Load starts a scene, Frames and
 * Engine.Step advance it, Reply stubs a server answer and Requests lists what was asked. Each test
 * sets PlayerPrefs or data.dat first, then asserts on the singletons (Gra, Nick, PanelLiczniki,
 * GameDataStore) and on the active scene. Restart and the corrupt-save tests depend on quit being
 * sent before Engine.Reset, so whatever the game writes on quit is already on disk when the next
 * Load reads it.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// Start, nickname and country, wallet and HUD, save and load.
public class WalletAndStartTests : GameTest
{
    // Runs frames and returns what the game printed as errors meanwhile.
    static string ErrorsWhile(Action act)
    {
        StringWriter errors = new StringWriter();
        TextWriter old = Console.Error;
        Console.SetError(errors);
        try
        {
            act();
        }
        finally
        {
            // The restore sits in finally, so a throwing act cannot leave Console.Error redirected
            // for later tests.
            Console.SetError(old);
        }
        return errors.ToString();
    }

    void Restart(string scene = "Gra")
    {
        // Quit goes out before Reset, so the quit handling runs against the live session and its
        // saved data is what the fresh Load reads back.
        Engine.SendApplicationQuit();
        Engine.Reset();
        Load(scene);
    }

    [Fact]
    public void TheStartSendsANewPlayerToNickWhoseScriptsStartCleanlyAndSaysWhatHappened()
    {
        StringWriter output = new StringWriter();
        TextWriter old = Console.Out;
        // Standard output is captured here and standard error inside ErrorsWhile, so the run's own
        // prints can be checked separately from anything written as an error.
        Console.SetOut(output);
        string errors;
        try
        {
            errors = ErrorsWhile(() => Program.Main(new[] { "100" }));
        }
        finally
        {
            Console.SetOut(old);
        }
        Assert.Contains("scene Wczytywanie", output.ToString());
        Assert.Contains("scene Nick", output.ToString());
        Assert.Contains("the game asked to quit", output.ToString());
        // An empty capture means nothing at all reached Console.Error during the run.
        Assert.Equal("", errors);
    }

    [Theory]
    [InlineData("ab", "Nick powinien składać się przynajmniej z 3 znaków.")]
    [InlineData("ab c", "Nick może zawierać tylko litery i cyfry.")]
    [InlineData("ab#c", "Nick może zawierać tylko litery i cyfry.")]
    public void AShortNickOrOneWithASpaceOrSpecialCharacterIsRefusedWithoutAskingTheServer(string wpisany, string komunikat)
    {
        Load("Wczytywanie");
        Nick.instancja.inputField.text = wpisany;
        Nick.instancja.ZatwierdzNick();
        Frames(3);
        // The expected text goes through the same Tlumaczenia lookup as the game, so it is
        // compared in translated form rather than as the raw key.
        Assert.Equal(Tlumaczenia.instancja.Tlumaczenie(komunikat), Nick.instancja.text.text);
        // With no request to the nick check, the refusal must have come from local validation
        // alone.
        Assert.DoesNotContain(Requests(), r => r.Contains("NickIstniejeFabryka.php"));
    }

    [Fact]
    public void ATakenNickShowsTheTakenMessage()
    {
        Reply("NickIstniejeFabryka.php", "tak");
        Load("Wczytywanie");
        Nick.instancja.inputField.text = "Gracz1";
        Nick.instancja.ZatwierdzNick();
        Frames(3);
        Assert.Equal(Tlumaczenia.instancja.Tlumaczenie("Ten nick jest już zajęty."), Nick.instancja.text.text);
        // After a refusal the button stays usable so another nick can be tried.
        Assert.True(Nick.instancja.zatwierdz.interactable);
    }

    [Fact]
    public void AFreeNickGoesToTheCountryChoiceThenIsSavedAndThePlayerEntersGra()
    {
        Reply("NickIstniejeFabryka.php", "nie");
        // The list alternates code and full name split by <br/>: PL at index 0, DE at index 1.
        Reply("PobierzKraje.php", "PL<br/>Polska<br/>DE<br/>Niemcy<br/>");
        // The IP lookup answers DE, so the dropdown is expected to preselect index 1.
        Reply("PobierzIP.php", "DE");
        Reply("ZapiszKraj.php", "");
        Reply("ZapiszNickFabryka.php", ".");
        Load("Wczytywanie");
        Assert.False(Gra.instancja.wybierzKrajOkno.activeSelf);
        Nick.instancja.inputField.text = "Gracz1";
        Nick.instancja.ZatwierdzNick();
        Frames(3);
        // Once the nick is accepted the button is disabled while the country step runs.
        Assert.False(Nick.instancja.zatwierdz.interactable);
        Assert.True(Gra.instancja.wybierzKrajOkno.activeSelf);
        Assert.Equal(1, Gra.instancja.dropdown.value);

        Gra.instancja.WybranoKraj();
        Frames(10);
        // The nick is saved only after the country choice, and the request carries both nick and
        // code.
        Assert.Contains(Requests(), r => r.Contains("ZapiszNickFabryka.php?Nick=Gracz1&Kraj=DE"));
        Assert.Equal("Gracz1", PlayerPrefs.GetString("Nick"));
        Assert.Equal("Gra", SceneManager.GetActiveScene().name);
        Assert.Equal("Gracz1", Gra.instancja.nick);
    }

    [Fact]
    public void APlayerWithANickButNoCountryChoosesOneAndItIsKeptInGraPlayerPrefsAndOnTheServer()
    {
        Reply("PobierzKraje.php", "PL<br/>Polska<br/>DE<br/>Niemcy<br/>");
        Reply("PobierzIP.php", "PL");
        PlayerPrefs.SetString("Nick", "Gracz1");
        Load("Gra");
        Assert.True(Gra.instancja.wybierzKrajOkno.activeSelf);
        // Index 1 is DE/Niemcy, which overrides the PL that the IP lookup suggested.
        Gra.instancja.dropdown.value = 1;
        Gra.instancja.WybranoKraj();
        Frames(3);
        Assert.Equal("DE", Gra.instancja.kraj);
        Assert.Equal("Niemcy", Gra.instancja.pelnaNazwaKraju);
        Assert.Equal("DE", PlayerPrefs.GetString("kraj"));
        Assert.Equal("Niemcy", PlayerPrefs.GetString("pelnaNazwaKraju"));
        Assert.Contains(Requests(), r => r.Contains("ZapiszKraj.php?Kraj=DE&PelnaNazwaKraju=Niemcy"));
        // Since the nick is already stored, only the country is sent; the nick save is not
        // repeated.
        Assert.DoesNotContain(Requests(), r => r.Contains("ZapiszNickFabryka.php"));
    }

    [Fact]
    public void CoinsCrystalsAndFansChangeTheBalancesAndTheHudShowsThem()
    {
        PlayerPrefs.SetString("Nick", "Gracz1");
        Load("Gra");
        Gra g = Gra.instancja;
        PanelLiczniki hud = PanelLiczniki.instancja;
        var monety = g.Monety;
        long krysztaly = g.Waluta;
        long fani = g.fani;

        g.DodajMonety(1000000);
        Assert.Equal(monety + 1000000, g.Monety);
        Assert.Equal(g.FormatujKwote(g.Monety), hud.monety.text);
        g.Zaplac(1200);
        // 1,000,000 added minus 1,200 paid leaves the starting balance plus 998,800.
        Assert.Equal(monety + 998800, g.Monety);
        Assert.Equal(g.FormatujKwote(g.Monety), hud.monety.text);

        g.AddCrystals(10);
        g.DodajKrysztaly(5);
        g.ZaplacKrysztalami(3);
        g.WydajKrysztaly(2);
        // Crystals go +10 +5 -3 -2, a net change of +10.
        Assert.Equal(krysztaly + 10, g.Waluta);
        Assert.Equal(g.FormatujKwote(g.Waluta), hud.waluta.text);

        hud.DodajFanow(7);
        Assert.Equal(fani + 7, g.fani);
        Assert.Equal(g.FormatujKwote(g.fani), hud.faniText.text);
    }

    [Fact]
    public void CoinChangesAreAnnouncedToTheCoinListeners()
    {
        PlayerPrefs.SetString("Nick", "Gracz1");
        Load("Gra");
        var ogloszone = new System.Collections.Generic.List<ScottGarland.BigInteger>();
        EventManager.AddListenerBigInteger("coinsAmountUpdated", ogloszone.Add);
        Gra.instancja.DodajMonety(300);
        Gra.instancja.Zaplac(100, false);
        // Starting from S the listener hears S+300 and then S+200; the final balance is S+200, so
        // the expected list is final+100 followed by final.
        Assert.Equal(new[] { Gra.instancja.Monety + 100, Gra.instancja.Monety }, ogloszone);
    }

    [Fact]
    public void CoinsCrystalsAndFansSurviveARestart()
    {
        PlayerPrefs.SetString("Nick", "Gracz1");
        Load("Gra");
        Gra.instancja.DodajMonety(5000);
        Gra.instancja.Zaplac(1200);
        Gra.instancja.AddCrystals(10);
        PanelLiczniki.instancja.DodajFanow(7);
        // The values are snapshotted before the restart so they can be compared with what is
        // loaded back.
        var monety = Gra.instancja.Monety;
        var zarobione = Gra.instancja.totalCoins;
        var wydane = Gra.instancja.totalCoinsSpent;
        long krysztaly = Gra.instancja.Waluta;
        long fani = Gra.instancja.fani;

        Restart();
        Assert.Equal(monety, Gra.instancja.Monety);
        Assert.Equal(zarobione, Gra.instancja.totalCoins);
        Assert.Equal(wydane, Gra.instancja.totalCoinsSpent);
        Assert.Equal(krysztaly, Gra.instancja.Waluta);
        Assert.Equal(fani, Gra.instancja.fani);
        Assert.Equal(Gra.instancja.FormatujKwote(fani), PanelLiczniki.instancja.faniText.text);
    }

    [Fact]
    public void TheGameClockRunsAndShowsItsShift()
    {
        PlayerPrefs.SetString("Nick", "Gracz1");
        Load("Gra");
        PanelLiczniki hud = PanelLiczniki.instancja;
        // The clock is set ten seconds before 14:00, so the 90 frames must carry it past that hour
        // and the shift is expected to become 1.
        hud.czasWGrze = new DateTime(2026, 1, 5, 13, 59, 50);
        Frames(90);
        Assert.True(hud.czasWGrze >= new DateTime(2026, 1, 5, 14, 0, 0));
        Assert.Equal(1, hud.zmiana);
        // The HUD text begins with the short time of the in-game clock.
        Assert.StartsWith(hud.czasWGrze.ToShortTimeString(), hud.dataIGodzina.text);
    }

    [Fact]
    public void TheFactoryIsSavedToDataDatOnQuitAndLoadedBackOnTheNextStart()
    {
        PlayerPrefs.SetString("Nick", "Gracz1");
        Load("Gra");
        GameDataStore.Instance.ProductionLineBuilt();
        // The game time is captured before quitting and must come back exactly from the save.
        DateTime czas = PanelLiczniki.instancja.czasWGrze;
        Restart();
        Assert.True(File.Exists(Path.Combine(DataDir, "data.dat")));
        Assert.True(GameDataStore.Instance.productionLineBuilt);
        Assert.Equal(czas, GameDataStore.Instance.gameTime);
    }

    [Fact]
    public void ACorruptDataDatFallsBackToThePlayerPrefsBackup()
    {
        PlayerPrefs.SetString("Nick", "Gracz1");
        Load("Gra");
        // This steps until the game has written its "data" PlayerPrefs backup, and the bound keeps
        // the loop finite.
        for (int i = 0; i < 20000 && !PlayerPrefs.HasKey("data"); i++)
        {
            Engine.Step();
        }
        string kopia = PlayerPrefs.GetString("data");
        Assert.NotEqual("", kopia);
        Engine.SendApplicationQuit();
        // The file is broken only after quit, so the quit-time save cannot overwrite the corrupt
        // contents.
        File.WriteAllText(Path.Combine(DataDir, "data.dat"), "zepsuty");

        // This moment falls after the first session's save, so a loaded timestamp earlier than it
        // can only have come from that session.
        DateTime restart = DateTime.UtcNow;
        Engine.Reset();
        Load("Gra");
        // The save time read back is the first session's, so the backup was loaded.
        Assert.NotEqual(0, GameDataStore.Instance.lastActualSaveTimestamp.Ticks);
        Assert.True(GameDataStore.Instance.lastActualSaveTimestamp < restart);
    }

    [Fact]
    public void ACorruptDataDatWithABadBackupStartsWithoutTheSave()
    {
        PlayerPrefs.SetString("Nick", "Gracz1");
        // Both the backup and data.dat are unreadable here, so the load has nothing valid to fall
        // back on.
        PlayerPrefs.SetString("data", "1 2 3 ");
        // The prefs are flushed before Load so the scene reads this bad backup.
        PlayerPrefs.Save();
        File.WriteAllText(Path.Combine(DataDir, "data.dat"), "zepsuty");
        Load("Gra");
        // The game is expected to start with default state and still reach Gra when neither save
        // can be read.
        Assert.False(GameDataStore.Instance.productionLineBuilt);
        Assert.Equal("Gra", SceneManager.GetActiveScene().name);
    }
}
