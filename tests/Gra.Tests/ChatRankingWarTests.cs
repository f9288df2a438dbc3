using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// Company task and minigame, chat, takeover vote, ranking and fan war, played from the Gra scene.
public class ChatRankingWarTests : GameTest
{
    /// <summary>
    /// A date as the decimal text of DateTime.ToBinary, which keeps the ticks together with the
    /// Kind, so a UTC date read back with DateTime.FromBinary is still UTC.
    /// </summary>
    private static string D(DateTime date)
    {
        return date.ToBinary().ToString();
    }

    // Gra with the player Gracz1 in a company.
    private void LoadGra(string company = "Firma")
    {
        // Both prefs are set before Load so that the scene's scripts see them from their first
        // frame.
        PlayerPrefs.SetString("Nick", "Gracz1");
        PlayerPrefs.SetString("Spolka", company);
        Load("Gra", 5);
    }

    // The text of child `child` of each row under a list panel.
    private static List<string> Rows(GameObject panel, int child)
    {
        List<string> texts = new List<string>();
        for (int i = 0; i < panel.transform.childCount; i++)
        {
            Transform row = panel.transform.GetChild(i);
            // Rows with too few children are skipped rather than failing, so a row without that
            // column adds nothing to the result.
            if (row != null && row.childCount > child)
            {
                texts.Add(row.GetChild(child).GetComponent<Text>().text);
            }
        }
        return texts;
    }

    private int Count(string script)
    {
        // Matches "/" plus the argument anywhere in a request line, so the argument may carry the
        // start of a query, as in "ZapiszPunkty.php?spolka=Firma&punkty=5".
        return Requests().Count(r => r.Contains("/" + script));
    }

    // ---- 1. company daily task ----

    [Fact]
    public void TaskTabShowsTodayAndYesterdayAndSkippingTheWaitCostsFiveCrystals()
    {
        // Today's entries are Ala 120 and Ola 80, five seconds old, for a total of 200; Ala's 30
        // is thirty hours old and goes only to the yesterday list.
        Reply("PobierzWynikiMinigra.php", "Ala<br/>120<br/>" + D(DateTime.UtcNow.AddSeconds(-5)) + "<br/>Ola<br/>80<br/>" + D(DateTime.UtcNow.AddSeconds(-5))
            + "<br/>Ala<br/>30<br/>" + D(DateTime.UtcNow.AddHours(-30)) + "<br/>.");
        Reply("PobierzZdobytePunkty.php", "1<br/>2");
        // With the last play set to now, the join button stays hidden until the wait is skipped.
        PlayerPrefs.SetString("Ostatnia data minigra", D(DateTime.UtcNow));
        LoadGra();
        long crystals = Gra.instancja.Waluta;

        Spolka.instancja.Zadania();
        WczorajszeZadania.instancja.OtworzWczorajszeZadania();
        Frames(10);
        // The limit is 600 with the PobierzZdobytePunkty reply given here; the next test has no
        // such reply and shows 400.
        Assert.Equal("200 / 600", SpolkaZadania.instancja.punktySpolkiOrazLimitText.text);
        Assert.Equal(new[] { "Ala", "Ola" }, Rows(SpolkaZadania.instancja.panel, 1));
        Assert.Equal(new[] { "Ala" }, Rows(WczorajszeZadania.instancja.panel, 1));
        Assert.Equal(new[] { "30" }, Rows(WczorajszeZadania.instancja.panel, 2));
        Assert.False(SpolkaZadania.instancja.wezUdzial.activeSelf);

        SpolkaZadania.instancja.PominOczekiwania();
        Frames(2);
        Assert.Equal(crystals - 5, Gra.instancja.Waluta);
        Assert.True(SpolkaZadania.instancja.wezUdzial.activeSelf);
    }

    [Fact]
    public void TaskResultsEndAtTheDotAndTheTabOpensOnlyWhenAsked()
    {
        // Everything after the "." entry ("x", "y", "Bob") must be ignored; today counts only
        // Ala's 120, and Ola's 7, thirty hours old, appears only for yesterday.
        Reply("PobierzWynikiMinigra.php", "Ala<br/>120<br/>" + D(DateTime.UtcNow.AddSeconds(-5)) + "<br/>Ola<br/>7<br/>" + D(DateTime.UtcNow.AddHours(-30))
            + "<br/>.<br/>x<br/>y<br/>Bob<br/>");
        LoadGra();
        // Forty frames with the tab closed must bring no results request: the fetch happens only
        // once the tab is opened.
        Frames(40);
        Assert.Equal(0, Count("PobierzWynikiMinigra.php"));
        Assert.False(SpolkaZadania.instancja.zadania.activeSelf);

        Spolka.instancja.Zadania();
        WczorajszeZadania.instancja.OtworzWczorajszeZadania();
        Frames(10);
        Assert.Equal("120 / 400", SpolkaZadania.instancja.punktySpolkiOrazLimitText.text);
        Assert.Equal(new[] { "Ola" }, Rows(WczorajszeZadania.instancja.panel, 1));
    }

    // ---- 2. minigame ----

    // Opens the task tab (today 598 of 600), plays a round picking the odd card once, and closes it.
    private Minigra PlayRound(string results)
    {
        Reply("PobierzWynikiMinigra.php", results);
        Reply("PobierzZdobytePunkty.php", "2");
        LoadGra();
        Minigra gra = Engine.FindAll<Minigra>().First();
        Spolka.instancja.Zadania();
        Frames(10);

        gra.RozpocznijMinigre();
        Frames(40);
        // Either value passes, because the round's 30 s run on the real clock while the frames go
        // by.
        Assert.Matches("^(29|30)s$", gra.czas.text);
        // Single throws unless exactly one shown image holds a sprite from either odd set, so a
        // deal with no odd card, or with two, fails here.
        Image odd = gra.grafiki.Single(g => gra.ilustracjeZle.Contains(g.sprite) || gra.dwieIlustracjeZle.Contains(g.sprite));
        EventSystem.current.SetSelectedGameObject(odd.gameObject);
        gra.WybranieGrafiki();
        // One correct pick must leave a score of 2.
        Assert.EndsWith(" 2", gra.punktyText.text);

        gra.ZamknijKoniecCzasu();
        Frames(8);
        return gra;
    }

    [Fact]
    public void MinigameRoundSavesTheScoreAndPastTheThresholdMarksTheTaskDone()
    {
        Reply("PobierzPunkty.php", "4");
        // 598 already scored plus the round's 2 makes 600, which reaches the limit; the task is
        // saved once, and the company's points go from the reply's 4 to 5.
        PlayRound("Ala<br/>598<br/>" + D(DateTime.UtcNow.AddSeconds(-5)) + "<br/>.");
        Assert.Contains(Requests(), r => r.Contains("/ZapiszWynikMinigra.php?spolka=Firma&Nick=Gracz1&wynik=2&"));
        Assert.Equal(1, Count("ZapiszWykonianieZadaniaSpolka.php"));
        Assert.Equal(1, Count("ZapiszPunkty.php?spolka=Firma&punkty=5"));
    }

    // The company's points can't be read (no reply), so the task adds no point rather than saving 1.
    [Fact]
    public void MinigameReadsResultsToTheDotAndKeepsTheCompanysLimit()
    {
        // Bob, after the dot, must not count toward the results, so the limit stays 600; with no
        // PobierzPunkty reply, no points are saved.
        PlayRound("Ala<br/>598<br/>" + D(DateTime.UtcNow.AddSeconds(-5)) + "<br/>.<br/>x<br/>y<br/>Bob<br/>");
        Assert.Equal(1, Count("ZapiszWykonianieZadaniaSpolka.php"));
        Assert.Equal(600, SpolkaZadania.instancja.limit);
        Assert.Equal(0, Count("ZapiszPunkty.php"));
    }

    // Minigra.graTrwa was never cleared, so once the round's time had run out its time's-up panel
    // came back after the round was closed.
    [Fact]
    public void AClosedMinigameRoundDoesNotShowItsTimesUpPanelAgain()
    {
        // 10 plus 2 stays far below the limit, so this round completes no task.
        Minigra gra = PlayRound("Ala<br/>10<br/>" + D(DateTime.UtcNow.AddSeconds(-5)) + "<br/>.");
        Assert.False(gra.koniecCzasu.activeSelf);
        // The round's 30 s (on the real clock) are over.
        typeof(Minigra).GetField("koniecGry", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
            .SetValue(gra, DateTime.UtcNow.AddSeconds(-1));
        Frames(5);
        Assert.False(gra.koniecCzasu.activeSelf);
    }

    // ---- 3. chat ----

    // Sends a message through the game and returns its encrypted text as the server got it.
    private string SendAndCapture(string text)
    {
        SpolkaCzat.instancja.wiadomoscInputField.text = text;
        SpolkaCzat.instancja.WyslijWiadomosc();
        Frames(3);
        string sent = Requests().Last(r => r.Contains("/ZapiszWiadomosc.php?"));
        // The value runs from "Wiadomosc=" to the next '&', which the escaping leaves intact
        // because it writes '&' as %26.
        string field = sent.Split('&').First(p => p.StartsWith("Wiadomosc=")).Substring("Wiadomosc=".Length);
        // '+' has to become a space before unescaping: the escape writes a space as '+' and a
        // literal '+' as %2b, and Uri.UnescapeDataString does not turn '+' into a space.
        return Uri.UnescapeDataString(field.Replace('+', ' '));
    }

    [Fact]
    public void ChatSendsAnEncryptedMessageAndShowsTheFetchedOnes()
    {
        Reply("PobierzWiadomosci.php", ".");
        LoadGra();
        int fetches = Count("PobierzWiadomosci.php");
        string cipher = SendAndCapture("Cześć wszystkim");
        // The plain text must not appear in what the server got.
        Assert.DoesNotContain("Cze", cipher);
        Assert.Equal("", SpolkaCzat.instancja.wiadomoscInputField.text);
        // Sending also triggers exactly one extra fetch of the messages.
        Assert.Equal(fetches + 1, Count("PobierzWiadomosci.php"));

        DateTime when = DateTime.UtcNow.AddMinutes(-3);
        // The captured cipher, returned as Gracz1's message, must read back as the original text,
        // with the local date and time next to the nick.
        Reply("PobierzWiadomosci.php", "Gracz1<br/>" + cipher + "<br/>" + D(when) + "<br/>.");
        Spolka.instancja.Czat();
        Frames(5);
        Assert.Equal(new[] { "Cześć wszystkim" }, Rows(SpolkaCzat.instancja.panel, 1));
        Assert.Equal(new[] { "Gracz1 " + when.ToLocalTime().ToShortDateString() + " " + when.ToLocalTime().ToShortTimeString() },
            Rows(SpolkaCzat.instancja.panel, 2));
    }

    [Fact]
    public void ChatCountPollShowsTheBadgeAndAsksAgainEveryMinute()
    {
        Reply("IloscWiadomosci.php", "3");
        LoadGra();
        Frames(35);
        Assert.Equal(1, Count("IloscWiadomosci.php"));
        Assert.True(SpolkaCzat.instancja.wykrzyknikDolneMenu.activeSelf);
        // 1830 more frames must bring exactly one more poll, no fewer and no more.
        Frames(60 * 30 + 30);
        Assert.Equal(2, Count("IloscWiadomosci.php"));
    }

    [Fact]
    public void ChatDatesStayWithTheirMessagesPastAThousand()
    {
        Reply("PobierzWiadomosci.php", ".");
        LoadGra();
        string cipher = SendAndCapture("x");
        DateTime start = DateTime.UtcNow.AddDays(-10);
        // 1001 messages N0 to N1000, each a minute apart; the first row must be N1 at start plus
        // one minute, so with N0 left out each date must still sit with its own message.
        string reply = string.Concat(Enumerable.Range(0, 1001).Select(i => "N" + i + "<br/>" + cipher + "<br/>" + D(start.AddMinutes(i)) + "<br/>"));
        Reply("PobierzWiadomosci.php", reply + ".");
        Spolka.instancja.Czat();
        Frames(3);
        DateTime first = start.AddMinutes(1).ToLocalTime();
        Assert.Equal("N1 " + first.ToShortDateString() + " " + first.ToShortTimeString(), Rows(SpolkaCzat.instancja.panel, 2).First());
    }

    // ---- 4. takeover vote ----

    [Fact]
    public void ChairmanAwayAWeekGivesMembersABallotAndTheVoteIsResolved()
    {
        // A last login eight days ago is past the week that opens the ballot.
        Reply("OstatnieLogowaniePrezesa.php", D(DateTime.UtcNow.AddDays(-8)));
        // Each member takes four entries after the leading empty one; the chairman Szef must not
        // appear among the options.
        Reply("ListaCzlonkowSpolki.php", "<br/>Szef<br/>Prezes<br/>1<br/>0<br/>Ola<br/>Zwykla<br/>2<br/>0<br/>Gracz1<br/>Zwykla<br/>3<br/>0<br/>");
        Reply("PobierzRangeGracza.php", "Zwykla");
        LoadGra();
        PrzejmowanieSpolki przejmowanie = PrzejmowanieSpolki.instancja;

        Menu.instancja.WlaczLubWylaczPanelLewy();
        Menu.instancja.LeftPanelCompanyClick();
        Frames(10);
        Assert.True(przejmowanie.przejmowanieSpolki.activeSelf);
        Assert.Equal(new[] { "Gracz1", "Ola" }, przejmowanie.osobyWSpolce.options.Select(o => o.text));

        // Voting stays off until someone has been picked.
        Assert.False(przejmowanie.glosuj.interactable);
        Pick(przejmowanie.osobyWSpolce, 0);
        Assert.True(przejmowanie.glosuj.interactable);
        przejmowanie.ZapiszOddanyGlos();
        Frames(3);
        Assert.Contains(Requests(), r => r.Contains("/ZapiszGlos.php?spolka=Firma&") && r.Contains("&glos=Gracz1&glosujacy=Gracz1"));
        Assert.False(przejmowanie.przejmowanieSpolki.activeSelf);

        // A day later the member opens the company again: no second ballot, the vote is resolved.
        Reply("PobierzGlosy.php", "Gracz1<br/>" + D(DateTime.UtcNow.AddHours(-25)) + "<br/>Gracz1<br/>");
        Menu.instancja.LeftPanelCompanyClick();
        Frames(12);
        Assert.False(przejmowanie.przejmowanieSpolki.activeSelf);
        Assert.Equal(1, Count("RozstrzygnijGlosowanie.php?nazwa=Firma&"));

        // Once the new chairman has logged in, the members see the result.
        Reply("OstatnieLogowaniePrezesa.php", D(DateTime.UtcNow));
        // The results reply lists the three places and a date; the first name goes to miejsce1.
        Reply("PobierzWynikiGlosowania.php", "Gracz1<br/>Ola<br/>Szef<br/>" + D(DateTime.UtcNow.AddHours(-1)));
        Menu.instancja.LeftPanelCompanyClick();
        Frames(8);
        Assert.True(przejmowanie.wynikiGlosowania.activeSelf);
        Assert.Equal("Gracz1", przejmowanie.miejsce1.text);
    }

    [Fact]
    public void TakeoverRequestsEscapeTheCompanyName()
    {
        // The escape turns "A&B Firma" into "A%26B+Firma": '&' is byte 0x26 and the space becomes
        // '+'.
        LoadGra("A&B Firma");
        PrzejmowanieSpolki.instancja.PrezesNieLogowalSiePrzezTydzien();
        Frames(3);
        Assert.Contains(Requests(), r => r.Contains("/PrezesNieLogowalSiePrzezTydzien.php?nazwa=A%26B+Firma&nick="));
    }

    // ---- 5. ranking ----

    [Fact]
    public void RankingListsPlayersByMoneyAndFansAndCompaniesWithTheOwnPlace()
    {
        LoadGra();
        Ranking ranking = Ranking.instancja;
        // Rows come in threes (nick, country, score) after the leading empty entry; the final
        // three entries and the 2 describe the player's own bar, so the list itself shows only Ala
        // and Gracz1.
        Reply("PobierzRankingGraczy.php", "<br/>Ala<br/>PL<br/>500<br/>Gracz1<br/>DE<br/>300<br/>Gracz1<br/>DE<br/>300<br/>2");
        ranking.Pieniadze();
        Frames(5);
        Assert.Contains(Requests(), r => r.Contains("/PobierzRankingGraczy.php?currentPlayerNick=Gracz1&rankingColumn=zdobytepieniadze"));
        Assert.Equal(new[] { "Ala", "Gracz1" }, Rows(ranking.panel, 2));
        Assert.Equal(new[] { "1.", "2." }, Rows(ranking.panel, 1));
        // Child 0 of the second row must be active: the list marks the player's own row.
        Assert.True(ranking.panel.transform.GetChild(1).GetChild(0).gameObject.activeSelf);
        // The bar's score must match the formatted score in the list's own row, and players show
        // no member count.
        AssertOwnBar(ranking, "2.", "Gracz1", "", Rows(ranking.panel, 5)[1]);

        Reply("PobierzRankingGraczy.php", "<br/>Gracz1<br/>DE<br/>70<br/>Ala<br/>PL<br/>40<br/>Gracz1<br/>DE<br/>70<br/>1");
        ranking.Fani();
        Frames(5);
        Assert.Contains(Requests(), r => r.Contains("&rankingColumn=fani"));
        Assert.Equal(new[] { "Gracz1", "Ala" }, Rows(ranking.panel, 2));
        AssertOwnBar(ranking, "1.", "Gracz1", "", Rows(ranking.panel, 5)[0]);

        // This reply holds no own-place entry; the bar must still show place 2 for Firma, found by
        // name in the list.
        Reply("PobierzRankingSpolek.php", "<br/>Inna<br/>4<br/>900<br/>Firma<br/>3<br/>100<br/>");
        ranking.Spolki();
        Frames(5);
        Assert.Equal(new[] { "Inna", "Firma" }, Rows(ranking.panel, 2));
        Assert.Equal("2.", ranking.liczbaPorzadkowaGracz.text);
        Assert.Equal("Firma", ranking.nazwaLubNickGracz.text);
        Assert.True(ranking.wierszGracz.activeSelf);

        // After the company view the player view comes back with its full bar, flag included, so
        // nothing from the company bar stays behind.
        Reply("PobierzRankingGraczy.php", "<br/>Ala<br/>PL<br/>500<br/>Gracz1<br/>DE<br/>300<br/>Gracz1<br/>DE<br/>300<br/>2");
        ranking.Pieniadze();
        Frames(5);
        AssertOwnBar(ranking, "2.", "Gracz1", "", Rows(ranking.panel, 5)[1]);
    }

    // The own bar under the list shows the player's row: place, nick, no member count, score and flag.
    private static void AssertOwnBar(Ranking ranking, string place, string nick, string members, string score)
    {
        Assert.True(ranking.wierszGracz.activeSelf);
        Assert.Equal(new[] { place, nick, members, score },
            new[] { ranking.liczbaPorzadkowaGracz.text, ranking.nazwaLubNickGracz.text, ranking.liczebnoscSpolkaGracza.text, ranking.faniLubPieniadzeGracz.text });
        Assert.True(ranking.flagaGracz.enabled);
        Assert.Equal("DE", ranking.flagaGracz.sprite.name);
    }

    [Fact]
    public void RankingStaysOpenOnceBuilt()
    {
        LoadGra();
        Reply("PobierzRankingGraczy.php", "<br/>Ala<br/>PL<br/>500<br/>Gracz1<br/>DE<br/>300<br/>Gracz1<br/>DE<br/>300<br/>2");
        Ranking.instancja.Pieniadze();
        Frames(30);
        Assert.True(Ranking.instancja.ranking.activeSelf);
        Assert.True(Ranking.instancja.ranking.transform.GetChild(1).gameObject.activeSelf);
        // After thirty frames the panel is still open and its second child sits at its anchor.
        Assert.Equal(Vector2.zero, ((RectTransform)Ranking.instancja.ranking.transform.GetChild(1)).anchoredPosition);
    }

    // ---- 6. fan war ----

    private Wojna OpenWar()
    {
        // Rows are place, code and points; the list must leave RU out and number the others 1. and
        // 2., with names taken from PobierzKraje.
        Reply("WojnaFanow.php", "1<br/>PL<br/>500<br/>2<br/>RU<br/>400<br/>3<br/>DE<br/>300<br/>");
        Reply("PobierzKraje.php", "PL<br/>Poland<br/>RU<br/>Russia<br/>DE<br/>Germany<br/>");
        PlayerPrefs.SetString("pelnaNazwaKraju", "Germany");
        LoadGra();
        Menu.instancja.WlaczLubWylaczPanelPrawy();
        Menu.instancja.RightPanelWarClick();
        Frames(5);
        return Wojna.instancja;
    }

    [Fact]
    public void FanWarListsTheCountriesWithTheirPointsAndMarksThePlayersCountry()
    {
        Wojna wojna = OpenWar();
        Frames(20);
        Assert.True(wojna.wojna.activeSelf);
        Assert.Equal(Vector2.zero, ((RectTransform)wojna.wojna.transform.GetChild(1)).anchoredPosition);
        Assert.Equal(new[] { "1.", "2." }, Rows(wojna.panel, 1));
        Assert.Equal(new[] { "Poland", "Germany" }, Rows(wojna.panel, 2));
        Assert.Equal(new[] { Gra.instancja.FormatujKwote(500), Gra.instancja.FormatujKwote(300) }, Rows(wojna.panel, 4));
        // Row two, Germany, must carry the mark for the player's country, which comes from the
        // pelnaNazwaKraju pref.
        Assert.True(wojna.panel.transform.GetChild(1).GetChild(0).gameObject.activeSelf);
    }

    [Fact]
    public void FanWarCountsDownToMondayScrollsToTheTopAndLeavesRussiaOut()
    {
        Wojna wojna = OpenWar();
        Assert.DoesNotContain("Russia", Rows(wojna.panel, 2));
        // 1 is the top of the scroll range.
        Assert.Equal(1f, wojna.scrollRect.verticalNormalizedPosition);
        // The countdown allows 0 to 7 days, 0 to 23 hours and 0 to 59 minutes.
        Assert.Matches("^[0-7]d ([0-9]|1[0-9]|2[0-3])h [0-5]?[0-9]m$", wojna.pozostalyCzas.text);
    }

    // Fan records (nick, code, name, fans, date) over the three weeks before the last Monday noon
    // (UTC) and one of this week: last week Poland, Germany, France; before it Germany, France,
    // Poland; before that Poland, France, Germany.
    private void ReplyFans()
    {
        DateTime now = DateTime.UtcNow;
        // (DayOfWeek + 6) % 7 counts the days since Monday: Sunday 0 gives 6, Monday gives 0,
        // Wednesday gives 2.
        DateTime pon = now.Date.AddHours(12).AddDays(-(((int)now.DayOfWeek + 6) % 7));
        // On Monday morning, noon still lies ahead, so the Monday before is used.
        pon = pon > now ? pon.AddDays(-7) : pon;
        // Last week gives Poland 300 + 200 = 500, Germany 400 and France 100; the week before
        // gives Germany 300, France 200, Poland 50; the week before that gives Poland 900, France
        // 10, Germany 5. The 10000 dated at pon falls in the current week and must not count.
        string[][] records = {
            new[] { "Ala", "PL", "Poland", "300", D(pon.AddDays(-1)) }, new[] { "Ola", "PL", "Poland", "200", D(pon.AddDays(-6)) },
            new[] { "Jan", "DE", "Germany", "400", D(pon.AddDays(-2)) }, new[] { "Luc", "FR", "France", "100", D(pon.AddDays(-3)) },
            new[] { "Ala", "PL", "Poland", "50", D(pon.AddDays(-8)) }, new[] { "Jan", "DE", "Germany", "300", D(pon.AddDays(-9)) },
            new[] { "Luc", "FR", "France", "200", D(pon.AddDays(-10)) }, new[] { "Ala", "PL", "Poland", "900", D(pon.AddDays(-15)) },
            new[] { "Luc", "FR", "France", "10", D(pon.AddDays(-16)) }, new[] { "Jan", "DE", "Germany", "5", D(pon.AddDays(-17)) },
            new[] { "Jan", "DE", "Germany", "10000", D(pon) } };
        Reply("PobierzIloscFanowGraczyFabryka.php", string.Concat(records.Select(r => string.Join("<br/>", r) + "<br/>")));
    }

    [Fact]
    public void FanWarShowsLastWeeksPodiumOncePerWeek()
    {
        ReplyFans();
        Wojna wojna = OpenWar();
        Frames(20);
        Assert.True(wojna.wynikiPojedynkuFanow.activeSelf);
        Assert.Equal(new[] { "Poland", "Germany", "France" }, Rows(wojna.panelWyniki, 3));
        Assert.Equal(new[] { 500, 400, 100 }.Select(n => Gra.instancja.FormatujKwote(n)), Rows(wojna.panelWyniki, 4));

        // After closing, opening the war again the same week must not show the podium a second
        // time.
        wojna.ZamknijWynikiZPoprzedniegoTygodnia();
        wojna.ZamknijPojedynekFanow();
        Menu.instancja.RightPanelWarClick();
        Frames(20);
        Assert.True(wojna.wojna.activeSelf);
        Assert.False(wojna.wynikiPojedynkuFanow.activeSelf);
    }

    [Fact]
    public void TrophyButtonShowsTheCountrysPlacesOverTheFinishedWeeksAndItsFlag()
    {
        ReplyFans();
        Wojna wojna = OpenWar();
        // From the three finished weeks: Poland came first twice and third once; Germany came
        // second, first and third, once each.
        string[][] expected = { new[] { "Poland", "x2", "x0", "x1", "PL" }, new[] { "Germany", "x1", "x1", "x1", "DE" } };
        for (int i = 0; i < 2; i++)
        {
            // Child 5 of a row is its trophy button; WyswietlTrofea reads whichever object is
            // selected, so the selection has to be set first.
            EventSystem.current.SetSelectedGameObject(wojna.panel.transform.GetChild(i).GetChild(5).gameObject);
            wojna.WyswietlTrofea();
            Assert.Equal(expected[i], new[] { wojna.nazwaKrajuText.text, wojna.miejsce1.text, wojna.miejsce2.text, wojna.miejsce3.text, wojna.krajImage.sprite.name });
            Assert.True(wojna.krajImage.enabled);
        }
    }

    [Fact]
    public void FanWarMenuAnimatesEachMinuteUntilLastWeeksResultsAreSeen()
    {
        // No fan records yet: an empty reply, as with no connection.
        Wojna wojna = OpenWar();
        Frames(20);
        // With no fan records there is no podium to show.
        Assert.False(wojna.tlo.activeSelf);
        Assert.False(wojna.wynikiPojedynkuFanow.activeSelf);
        Assert.False(wojna.wojnaMenuAnimator.enabled);
        // A further 1800 frames must switch the menu animation on, since the results are still
        // unseen.
        Frames(60 * 30);
        Assert.True(wojna.wojnaMenuAnimator.enabled);

        ReplyFans();
        wojna.ZamknijPojedynekFanow();
        Menu.instancja.RightPanelWarClick();
        Frames(20);
        Assert.True(wojna.wynikiPojedynkuFanow.activeSelf);
        // Once the podium has been shown, the next check must turn the animation off.
        Frames(60 * 30 + 30);
        Assert.False(wojna.wojnaMenuAnimator.enabled);

        // Seen: a restart leaves the menu still.
        LoadGra();
        Frames(60);
        Assert.False(Wojna.instancja.wojnaMenuAnimator.enabled);
    }
}
