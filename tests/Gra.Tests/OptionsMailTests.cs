/*
 * Exercises the options, translations, mail, achievements, tutorial and side menu of the Gra
 * scene. The constructor saves a nick, and each test loads Gra through GameTest.Load. The tests
 * call the scene's singletons directly (Opcje.instnacja, Poczta.instancja, Menu.instancja,
 * Osiagniecia.instancja, Samouczek.instancja). They then check the PlayerPrefs keys and the UI
 * state those calls leave. The theories write their prefs before loading, so the scene starts from
 * the saved choice.
 */
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

// Options and language, translations, mail, achievements, tutorial, menu and panels.
public class OptionsMailTests : GameTest
{
    /// <summary>
    /// The base constructor runs first, so the nick is written after the engine reset and before
    /// any scene is loaded.
    /// </summary>
    public OptionsMailTests()
    {
        PlayerPrefs.SetString("Nick", "Gracz1");
    }

    [Fact]
    public void MusicAndSoundSwitchOffAndOnAndTheirMarkersFollow()
    {
        Load("Gra");
        Opcje opcje = Opcje.instnacja;
        opcje.OtworzOkno();

        // Each toggle flips its setting. The first pair of calls turns music and sound off,
        // writing "tak" and showing the off markers. The second pair turns them back on with
        // "nie".
        opcje.WlaczLubWylaczMuzyke();
        opcje.WlaczLubWylaczDzwiek();
        Assert.Equal("tak", PlayerPrefs.GetString("wylaczonaMuzyka"));
        Assert.Equal("tak", PlayerPrefs.GetString("wylaczonyDzwiek"));
        Assert.True(opcje.wylaczonaMuzyka.activeSelf && opcje.wylaczonyDzwiek.activeSelf);
        Assert.False(opcje.muzyka || opcje.dzwiek);

        opcje.WlaczLubWylaczMuzyke();
        opcje.WlaczLubWylaczDzwiek();
        Assert.Equal("nie", PlayerPrefs.GetString("wylaczonaMuzyka"));
        Assert.Equal("nie", PlayerPrefs.GetString("wylaczonyDzwiek"));
        Assert.False(opcje.wylaczonaMuzyka.activeSelf || opcje.wylaczonyDzwiek.activeSelf);
        Assert.True(opcje.muzyka && opcje.dzwiek);
    }

    // SoundManager.PlayPanelClosed gave the parking its taps back only inside the sound check.
    [Fact]
    public void ClosingAPanelWithSoundOffGivesTheParkingItsTapsBack()
    {
        Load("Gra");
        // Sound is turned off first, so that PlayPanelClosed runs while dzwiek is false. Showing
        // the parking panel then blocks taps on the parking.
        Opcje.instnacja.WlaczLubWylaczDzwiek();
        Assert.False(Opcje.instnacja.dzwiek);
        Engine.FindAll<UpgradeParkingPanel>().First().Show();
        Frames(2);
        Assert.False(AnimacjaOkien.instancja.moznaKliknacNaParking);

        // Taps on the parking and the szejk component must come back even though no sound is
        // played.
        SoundManager.Instance.PlayPanelClosed();
        Assert.True(AnimacjaOkien.instancja.moznaKliknacNaParking);
        Assert.True(AnimacjaOkien.instancja.szejk.enabled);
    }

    // Opcje.cs:104-124 showed the "off" markers while music and sound were on, and hid them while off.
    [Theory]
    [InlineData("tak", true)]
    [InlineData("nie", false)]
    public void OnEnteringTheGameTheOffMarkersShowTheSavedChoice(string wylaczone, bool znacznik)
    {
        // With "tak" the markers must show and dzwiek must be false. With "nie" it is the reverse.
        PlayerPrefs.SetString("wylaczonaMuzyka", wylaczone);
        PlayerPrefs.SetString("wylaczonyDzwiek", wylaczone);
        Load("Gra");
        Assert.Equal(znacznik, Opcje.instnacja.wylaczonaMuzyka.activeSelf);
        Assert.Equal(znacznik, Opcje.instnacja.wylaczonyDzwiek.activeSelf);
        Assert.Equal(!znacznik, Opcje.instnacja.dzwiek);
    }

    [Fact]
    public void ChangingTheLanguageStoresItAndReloadsTheGameInIt()
    {
        Load("Gra");
        Opcje przed = Opcje.instnacja;
        // ZmienJezyk stores the language and reloads the scene. The 45 frames cover the reload,
        // and NotSame proves that a new Opcje came with it.
        przed.ZmienJezyk("Spanish");
        Frames(45);
        Assert.Equal("Spanish", PlayerPrefs.GetString("wybranyJezyk"));
        Assert.NotSame(przed, Opcje.instnacja);
        Assert.Equal("Prestigio actual: 0", Gra.instancja.prestizText.text);
    }

    // Tlumaczenia.Tlumaczenie looked texts up in dictionaries nothing filled, and Tlumaczenia.Start
    // parsed source strings never assigned, so Start threw before any label was translated.
    [Theory]
    [InlineData("Polish", "Aktualny prestiż: 0")]
    [InlineData("English", "Current prestige: 0")]
    [InlineData("Spanish", "Prestigio actual: 0")]
    [InlineData("French", "Le prestige actuel: 0")]
    [InlineData("Russian", "Текущий престиж: 0")]
    [InlineData("German", "Aktuelles Prestige: 0")]
    [InlineData("Turkish", "Şu Anda Prestij: 0")]
    public void TextsComeInTheChosenLanguage(string jezyk, string prestiz)
    {
        // The language is saved before loading. Each row pairs a language with its expected
        // prestige label at zero.
        PlayerPrefs.SetString("wybranyJezyk", jezyk);
        Load("Gra");
        Assert.Equal(prestiz, Gra.instancja.prestizText.text);
    }

    // The device language here has no table, so texts stay as written; before the lookup kept them,
    // a missing text came back with its /1/ unfilled.
    [Fact]
    public void MessagesAreSavedListedNewestFirstAndOpeningOneMarksItRead()
    {
        Load("Gra");
        Poczta poczta = Poczta.instancja;
        // Messages are stored under numbered keys starting at 1. In the call given "Gracz2", the
        // /1/ in the text is replaced by that name before it is saved, so two new messages are
        // counted.
        poczta.DodajWiadomosc("Witaj w grze.");
        poczta.DodajWiadomosc("/1/ zbankrutował i zaczął grę od nowa.", true, false, "Gracz2");
        Assert.Equal("Witaj w grze.", PlayerPrefs.GetString("Poczta 1 wiadomosc"));
        Assert.Equal("Gracz2 zbankrutował i zaczął grę od nowa.", PlayerPrefs.GetString("Poczta 2 wiadomosc"));
        Assert.Equal("2", poczta.iloscNowychWiadomosci.text);

        // The left panel is slid out first, because its buttons act only while it is out. Rows are
        // listed newest first, so child 0 holds message 2.
        Menu.instancja.WlaczLubWylaczPanelLewy();
        Menu.instancja.LeftPanelMailClick();
        Transform panel = poczta.panel.transform;
        List<Transform> wiersze = Enumerable.Range(0, panel.childCount).Select(panel.GetChild).ToList();
        Assert.Equal(new[] { "Gracz2 zbankrutował i zaczął grę od nowa.", "Witaj w grze." },
            wiersze.Select(w => w.GetChild(1).GetComponent<TextMeshProUGUI>().text));
        // Once the mail has been open for some frames, the new-message counter is shown empty.
        Frames(10);
        Assert.True(poczta.pocztaGameobject.activeSelf);
        Assert.Equal("", poczta.iloscNowychWiadomosci.text);

        // OdczytajWiadomosc works on the selected object, so the row's button is selected first.
        // The read row's background drops to alpha 0.5 and its child 5 marker hides, while the
        // other row stays at 1.
        EventSystem.current.SetSelectedGameObject(wiersze[0].GetChild(4).GetChild(0).gameObject);
        poczta.OdczytajWiadomosc();
        Assert.Equal(0.5f, wiersze[0].GetChild(0).GetComponent<Image>().color.a);
        Assert.False(wiersze[0].GetChild(5).GetChild(0).gameObject.activeSelf);
        Assert.Equal(1f, wiersze[1].GetChild(0).GetComponent<Image>().color.a);

        // The read mark is kept: reopened, the message is still drawn read.
        poczta.ZamknijPoczte();
        // Reopening rebuilds the rows, so the read row is looked up again by its name "2".
        poczta.WlaczPoczte();
        Frames(2);
        Transform przeczytany = Enumerable.Range(0, panel.childCount).Select(panel.GetChild).Single(w => w.name == "2");
        Assert.Equal(0.5f, przeczytany.GetChild(0).GetComponent<Image>().color.a);
    }

    // With "Zbankrutowal" set, Poczta.Start stored the note before reading the saved messages: it
    // took slot 0 and message 1 dropped out of the list.
    [Fact]
    public void TheBankruptcyNoteTakesTheNextSlotAfterTheSavedMessages()
    {
        // Two dated messages are saved before loading. With Zbankrutowal set to "tak", startup
        // must write the note to slot 3 rather than over an existing message.
        string data = System.DateTime.UtcNow.ToBinary().ToString();
        PlayerPrefs.SetString("Poczta 1 wiadomosc", "Witaj w grze.");
        PlayerPrefs.SetString("Poczta 1 data", data);
        PlayerPrefs.SetString("Poczta 2 wiadomosc", "Druga.");
        PlayerPrefs.SetString("Poczta 2 data", data);
        PlayerPrefs.SetString("Zbankrutowal", "tak");
        Load("Gra");
        Assert.Equal("Gracz1 zbankrutował i zaczął grę od nowa.", PlayerPrefs.GetString("Poczta 3 wiadomosc"));

        Menu.instancja.WlaczLubWylaczPanelLewy();
        Menu.instancja.LeftPanelMailClick();
        Transform panel = Poczta.instancja.panel.transform;
        // Newest first: the note comes first, then "Druga.", then "Witaj w grze.".
        Assert.Equal(new[] { "Gracz1 zbankrutował i zaczął grę od nowa.", "Druga.", "Witaj w grze." },
            Enumerable.Range(0, panel.childCount).Select(i => panel.GetChild(i).GetChild(1).GetComponent<TextMeshProUGUI>().text));
    }

    // Poczta.cs:81-96 sized the panel from a row list that the opening never filled, so the height
    // always fell back to 900: it follows the last row (its y beside the panel, plus 710).
    [Fact]
    public void TheMailPanelIsSizedFromItsLastRow()
    {
        // There is a single row, and the height is expected at its y relative to the panel's
        // parent plus 710. For a row 50 below the parent, y is -50 and offsetMin.y is 660,
        // compared to two decimals.
        Load("Gra");
        Poczta.instancja.DodajWiadomosc("Witaj w grze.");
        Poczta.instancja.WlaczPoczte();
        Frames(10);
        Transform panel = Poczta.instancja.panel.transform;
        Assert.Equal(1, panel.childCount);
        float y = panel.GetChild(0).position.y - panel.parent.position.y;
        Assert.Equal(y + 710f, panel.GetComponent<RectTransform>().offsetMin.y, 2);
    }

    [Fact]
    public void AchievementProgressIsCountedAndSavedAndItsCrystalsAreGivenOnce()
    {
        Load("Gra");
        // The tile is found by its description. After 150 the claim button stays off. Adding 100
        // stores "200", not 250, and only then does the button turn on.
        Osiagniecie kafelek = Osiagniecia.instancja.kafelki.Single(k => k.opis == "Tapnij x razy");
        Osiagniecia.instancja.DodajIlosc("Tapnij x razy", 150);
        Assert.Equal("150", PlayerPrefs.GetString("Tapnij x razyilosc"));
        Assert.False(kafelek.odbierzButton.interactable);
        Osiagniecia.instancja.DodajIlosc("Tapnij x razy", 100);
        Assert.Equal("200", PlayerPrefs.GetString("Tapnij x razyilosc"));
        Assert.True(kafelek.odbierzButton.interactable);

        // Claiming adds 5 crystals within 60 frames, sets the "Tapnij x razy" key to 2 and resets
        // the progress to "0". The button turns off, so the reward cannot be claimed twice.
        long krysztaly = Gra.instancja._waluta;
        kafelek.Odbierz();
        Frames(60);
        Assert.Equal(krysztaly + 5, Gra.instancja._waluta);
        Assert.Equal(2, PlayerPrefs.GetInt("Tapnij x razy"));
        Assert.Equal("0", PlayerPrefs.GetString("Tapnij x razyilosc"));
        Assert.False(kafelek.odbierzButton.interactable);
    }

    [Fact]
    public void ANewGameWalksThroughTheTutorialAndSkippingEndsIt()
    {
        // Thirty frames on a new game are enough to mark "Samouczek 0" and show the first tutorial
        // step.
        Load("Gra", 30);
        Samouczek samouczek = Samouczek.instancja;
        Assert.Equal("tak", PlayerPrefs.GetString("Samouczek 0"));
        Assert.True(samouczek.tablicaTablic[0].tablica[0].activeSelf);

        Menu.instancja.WlaczLubWylaczPanelLewy();
        // Opening the storehouse tab for the first time shows its description and records
        // "OpisZakladki 0".
        Menu.instancja.LeftPanelStorehouseClick();
        Assert.Equal("tak", PlayerPrefs.GetString("OpisZakladki 0"));
        Assert.True(samouczek.opisZakladek.activeSelf);
        Assert.StartsWith("Tutaj możesz monitorować", samouczek.opisZakladekText.text);

        // Skipping stores "pominSamouczek" and hides both the step and the description. A later
        // tab click must then show no description and leave "OpisZakladki 3" unset.
        samouczek.PominSamouczek();
        Assert.Equal("tak", PlayerPrefs.GetString("pominSamouczek"));
        Assert.False(samouczek.opisZakladek.activeSelf);
        Assert.False(samouczek.tablicaTablic[0].tablica[0].activeSelf);
        Menu.instancja.LeftPanelCarsClick();
        Assert.Equal("", PlayerPrefs.GetString("OpisZakladki 3"));
        Assert.False(samouczek.opisZakladek.activeSelf);
    }

    [Fact]
    public void TheSideMenuButtonsOpenAndCloseTheirPanelsOnlyWhileSlidOut()
    {
        Load("Gra");
        Menu menu = Menu.instancja;
        GameObject mapa = MapPanel.Instance.notImplementedPanel;
        // While the left panel is slid in, the map button does nothing.
        menu.LeftPanelMapClick();
        Assert.False(mapa.activeSelf);

        Vector3 lewy = menu.panelLewy.localPosition;
        // Sliding out moves the panel 74.5 along x, and the second toggle at the end moves it
        // back.
        menu.WlaczLubWylaczPanelLewy();
        Assert.Equal(lewy.x + 74.5f, menu.panelLewy.localPosition.x);
        menu.LeftPanelMapClick();
        Assert.True(mapa.activeSelf);
        MapPanel.Instance.HideLevels();
        Assert.False(mapa.activeSelf);
        // Open mail disables camera scrolling, and closing the mail turns it back on.
        menu.LeftPanelMailClick();
        Assert.True(Poczta.instancja.pocztaGameobject.activeSelf);
        Assert.False(ZmianyUstawienKamery.instance.scrollEnabled);
        Poczta.instancja.ZamknijPoczte();
        Assert.False(Poczta.instancja.pocztaGameobject.activeSelf);
        Assert.True(ZmianyUstawienKamery.instance.scrollEnabled);

        // The right panel also has to slide out before the achievements button works. Alpha 1
        // means the achievements are shown and 0 means they are hidden.
        menu.WlaczLubWylaczPanelPrawy();
        menu.RightPanelAchievementsClick();
        Assert.Equal(1f, Osiagniecia.instancja.osiagnieciaCanvasGroup.alpha);
        Osiagniecia.instancja.UkryjOsiagniecia();
        Assert.Equal(0f, Osiagniecia.instancja.osiagnieciaCanvasGroup.alpha);

        menu.WlaczLubWylaczPanelLewy();
        Assert.Equal(lewy.x, menu.panelLewy.localPosition.x);
    }
}
