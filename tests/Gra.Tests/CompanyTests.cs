/*
 * Runs the Gra scene against canned server replies. Reply sets the answer for requests that match
 * a URL part, and Requests lists the URLs the game asked for; an endpoint with no Reply acts as
 * failing or unreachable, as the offline test and the description test show. The tests cover the
 * offline queue, the sync of money, fans and rank, and the company list, creation, joining,
 * members and ranks. They also cover leaving, dissolving, the description and requirements,
 * upgrades, bankruptcy notices and error reports. Several tests quit, reset and load again to
 * check what PlayerPrefs keep across a restart.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

// Connection, player sync and companies: list, create, join, members, leave, dissolve, upgrades.
public class CompanyTests : GameTest
{
    // A member list reply: "<br/>" before each line and after the last; four lines a member
    // (nick, rank or status, place, prestige).
    private static string Members(params string[] lines)
    {
        // For example, Members("a", "b") gives "<br/>a<br/>b<br/>".
        return "<br/>" + string.Join("<br/>", lines) + "<br/>";
    }

    // Loads Gra as the player Gracz1 (in company spolka) with the server online.
    private void LoadGra(string spolka = "", int frames = 40)
    {
        PlayerPrefs.SetString("Nick", "Gracz1");
        PlayerPrefs.SetInt("Gre rozpoczeto", 1);
        PlayerPrefs.SetString("Spolka", spolka);
        // The "ok" answer from Internet.php is what lets the scene start online. The first test
        // leaves it out to start offline.
        Reply("Internet.php", "ok");
        Load("Gra", frames);
    }

    private bool Sent(string part)
    {
        // Matches a part anywhere in any request made so far. A prefix such as
        // "PobierzPunkty.php?spolka=Firma" therefore also matches URLs that carry more parameters.
        return Requests().Any(r => r.Contains(part));
    }

    // The mail kept in PlayerPrefs, one entry per message.
    private static string[] Mail()
    {
        // Reads slots 0 to 49 and drops the empty ones, so the result counts the stored messages
        // in whatever slots they sit.
        return Enumerable.Range(0, 50).Select(i => PlayerPrefs.GetString("Poczta " + i + " wiadomosc"))
            .Where(m => m != "").ToArray();
    }

    // 1. Connection

    [Fact]
    public void OfflineUpdatesAreQueuedAndReplayedWhenInternetPhpAnswersAgain()
    {
        PlayerPrefs.SetString("Monety", "500");
        PlayerPrefs.SetString("Nick", "Gracz1");
        PlayerPrefs.SetInt("Gre rozpoczeto", 1);
        // No Internet.php reply is set, so the game starts offline with the no-internet window
        // open.
        Load("Gra", 10);
        Assert.True(BrakInternetu.instancja.brakInternetu);
        Assert.True(BrakInternetu.instancja.okno.activeSelf);
        PanelLiczniki.instancja.DodajFanow(5);
        Frames(2);
        // The queued player save is a space-separated line. Its first three values, 500, 0 and 5,
        // match pieniadze, zdobytePieniadze and fani in the URL sent at the end.
        Assert.StartsWith("500 0 5 ", PlayerPrefs.GetString("ZapiszGracza"));
        // The fan queue holds the count and then a date value. fani[1] is reused below to match
        // the data= part of the URL.
        string[] fani = PlayerPrefs.GetString("ZapiszIloscFanowGraczyFabryka").Split(' ');
        Assert.Equal("5", fani[0]);

        // Quitting, resetting and loading again stands for a restart, with the queues kept in
        // PlayerPrefs.
        Engine.SendApplicationQuit();
        Engine.Reset();
        Reply("Internet.php", "ok");
        Load("Gra", 100);
        // The server does not take them yet: they stay queued.
        Assert.True(Sent("ZapiszGracza.php?Nick=Gracz1"));
        Assert.Equal("500 0 5 ", PlayerPrefs.GetString("ZapiszGracza"));

        Engine.SendApplicationQuit();
        Engine.Reset();
        // Both save endpoints now answer, even with empty text. The queued values go out with the
        // stored date, and both queues are cleared.
        Reply("ZapiszGracza.php", "");
        Reply("ZapiszIloscFanowGraczyFabryka.php", "");
        Load("Gra", 100);
        Assert.True(Sent("ZapiszGracza.php?Nick=Gracz1&nazwaSpolki=&ranga=Zwykla&pieniadze=500&zdobytePieniadze=0&fani=5&"));
        Assert.True(Sent("ZapiszIloscFanowGraczyFabryka.php?nick=Gracz1&kraj=&pelnaNazwaKraju=&fani=5&data=" + fani[1]));
        Assert.Equal("", PlayerPrefs.GetString("ZapiszGracza"));
        Assert.Equal("", PlayerPrefs.GetString("ZapiszIloscFanowGraczyFabryka"));
    }

    // 2. Player sync

    [Fact]
    public void GiftsArePaidTheRankIsFetchedAndThePlayersDataIsSent()
    {
        PlayerPrefs.SetString("Monety", "500");
        PlayerPrefs.SetString("WalutaString", "10");
        // Three gifts separated by <br/>: 1000 coins, 5 fans and 3 crystals. On top of the saved
        // 500 coins and 10 crystals, this gives 1500 and 13.
        Reply("OdbierzPieniadze.php", "1000<br/>5<br/>3<br/>");
        // A Prezes rank from the server also marks ZostalemPrezesemFirma as "tak" and sends the
        // chairman's login for the company.
        Reply("PobierzRangeGracza.php", "Prezes");
        LoadGra("Firma");
        Assert.Equal("1500", Gra.instancja.Monety.ToString());
        Assert.Equal(5, Gra.instancja.fani);
        Assert.Equal("13", Gra.instancja.Waluta.ToString());
        Assert.Equal(Ranga.Prezes, Gra.instancja.ranga);
        Assert.Equal("tak", PlayerPrefs.GetString("ZostalemPrezesemFirma"));
        Assert.True(Sent("ZapiszLogowaniePrezesa.php?spolka=Firma"));
        Assert.True(Sent("ZapiszGracza.php?Nick=Gracz1&nazwaSpolki=Firma&ranga=Prezes&pieniadze=1500&"));
        Assert.True(Sent("ZapiszIloscFanowGraczyFabryka.php?nick=Gracz1&kraj=&pelnaNazwaKraju=&fani=5&data="));
    }

    [Fact]
    public void EveryMinuteLeftAndExpelledMembersAndADissolvedCompanyAreToldByMail()
    {
        // Three four-line records: one member with the status Wyszedl, one with Wyrzucony, then
        // the player. Each of the first two gets a mail, and the "nie" answer keeps the company.
        Reply("ListaCzlonkowSpolki.php", Members("Ala", "Wyszedl", "1", "0", "Bartek", "Wyrzucony", "2", "0", "Gracz1", "Zwykla", "3", "0"));
        Reply("SpolkaZostalaRozwiazana.php", "nie");
        LoadGra("Firma");
        string[] mail = Mail();
        Assert.Contains(mail, m => m.Contains("Ala"));
        Assert.Contains(mail, m => m.Contains("Bartek"));
        Assert.Equal("Firma", Gra.instancja.spolka);

        // From now on the dissolution check answers "tak". Within the frames below, a third mail
        // naming the company arrives, and the company is cleared both in memory and in
        // PlayerPrefs.
        Reply("SpolkaZostalaRozwiazana.php", "tak");
        Frames(1800);
        // Exactly 3 also shows that the two earlier notices were not mailed again while the scene
        // kept running.
        Assert.Equal(3, Mail().Length);
        Assert.Contains(Mail(), m => m.Contains("Firma"));
        Assert.Equal("", Gra.instancja.spolka);
        Assert.Equal("", PlayerPrefs.GetString("Spolka"));
    }

    [Fact]
    public void TheExpelledCheckStepsOverWholeFourLineRecords()
    {
        // Ala's place (third line) reads like the player's nick "12"; it must not end the check.
        PlayerPrefs.SetString("Nick", "12");
        PlayerPrefs.SetString("Spolka", "Firma");
        Reply("Internet.php", "ok");
        // Records: a member whose place is 12, a Wyrzucony member, then the player with the nick
        // 12. Stepping four lines at a time, the place field is never read as a nick, so the check
        // reaches the expelled member.
        Reply("ListaCzlonkowSpolki.php", Members("Ala", "Zwykla", "12", "0", "Bartek", "Wyrzucony", "3", "0", "12", "Zwykla", "1", "0"));
        Load("Gra", 40);
        Assert.Contains(Mail(), m => m.Contains("Bartek"));
        // The flag for a notice is keyed as "<nick> zostal wyrzucony ze spolki <company>" and
        // holds "tak".
        Assert.Equal("tak", PlayerPrefs.GetString("Bartek zostal wyrzucony ze spolki Firma"));
    }

    // 3. Company list and search

    private const string Companies = "Alfa<br/>3<br/>2<br/>0<br/>x<br/>15<br/>Beta<br/>12<br/>2<br/>0<br/>x<br/>7<br/>";

    /// <summary>
    /// Single throws if the name is shown twice or not at all, so this also checks that rows are
    /// not duplicated.
    /// </summary>
    private WierszSpolki Row(string name)
    {
        return Engine.FindAll<WierszSpolki>().Single(w => w.nazwaSpolki == name);
    }

    [Fact]
    public void TheCompanyListShowsRowsWithLockMembersAndJoinButton()
    {
        // Companies holds six-line records. Alfa has 3 members and 15 points; Beta, which
        // SpolkiHaslo.php lists, has 12 members.
        Reply("WszystkieSpolkiFabryka3.php", Companies);
        Reply("SpolkiHaslo.php", "Beta<br/>");
        LoadGra();
        // Taken before the list opens, so the last assert can check that the list moves back to
        // this position.
        Vector3 start = ListaSpolek.instancja.listaSpolek.transform.localPosition;
        SpolkaListaCzlonkow.instancja.Spolka();
        Frames(15);
        WierszSpolki alfa = Row("Alfa"), beta = Row("Beta");
        // The asserted limit is 12 for Alfa, shown as "3/12". With 12 members Beta gets a disabled
        // join button (child 5), and its lock (child 1's child 1) is on.
        Assert.Equal(new[] { 3, 12, 15 }, new[] { alfa.iloscOsob, alfa.limit, alfa.punkty });
        Assert.Equal("3/12", alfa.transform.GetChild(4).GetComponent<Text>().text);
        Assert.True(alfa.transform.GetChild(5).GetComponent<Button>().interactable);
        Assert.False(alfa.transform.GetChild(1).GetChild(1).gameObject.activeSelf);
        Assert.False(beta.transform.GetChild(5).GetComponent<Button>().interactable);
        Assert.True(beta.transform.GetChild(1).GetChild(1).gameObject.activeSelf);
        // The rows are laid out again (Wiersze) and the list moved back into place.
        Assert.Same(ListaSpolek.instancja.panel.transform, alfa.transform.parent);
        Assert.Equal(start, ListaSpolek.instancja.listaSpolek.transform.localPosition);
    }

    [Fact]
    public void SearchByNameNeedsThreeLettersAndEveryTooShortSearchWarns()
    {
        LoadGra();
        ListaSpolek lista = ListaSpolek.instancja;
        GameObject ostrzezenie = lista.InformacjaZaKrotkieSzukaneSlowo;
        lista.szukajNazwy.text = "Al";
        lista.OnEndEdit();
        Assert.True(ostrzezenie.activeSelf);
        // Two letters: the warning shows and no list request is sent at all.
        Assert.False(Sent("WszystkieSpolkiFabryka3.php"));
        lista.szukajNazwy.text = "Alf";
        lista.OnEndEdit();
        Frames(2);
        // Three letters pass, and the search goes out with nazwa=Alf.
        Assert.True(Sent("WszystkieSpolkiFabryka3.php?nazwa=Alf"));

        // The warning is closed before each call, which shows that WeryfikujSzukaneSlowo and
        // SzukajSpolekPoNazwie each turn it on by themselves.
        lista.ZamknijInformacjaZaKrotkieSzukaneSlowo();
        lista.WeryfikujSzukaneSlowo();
        Assert.True(ostrzezenie.activeSelf);
        lista.ZamknijInformacjaZaKrotkieSzukaneSlowo();
        lista.SzukajSpolekPoNazwie();
        Assert.True(ostrzezenie.activeSelf);
    }

    // 4. Create a company

    [Fact]
    public void CreatingACompanyChecksTheNamePaysCrystalsAndMakesThePlayerItsChairman()
    {
        // 600 crystals to start. Creating costs 500, which leaves the 100 asserted at the end.
        PlayerPrefs.SetString("WalutaString", "600");
        Reply("SpolkaIstniejeFabryka.php", "nie");
        Reply("ZapiszSpolkeFabryka.php", ".");
        Reply("PobierzRangeGracza.php", "Prezes");
        LoadGra();
        RejestracjaSpolki rejestracja = Engine.FindAll<RejestracjaSpolki>().Single();
        rejestracja.OtworzRejestracjeSpolki();
        rejestracja.nazwaSpolki.text = "ab";
        rejestracja.StworzSpolke();
        // A two-letter name is refused with an error that mentions 3, and no request is made for
        // it.
        Assert.Contains("3", rejestracja.bladNazwySpolki.text);
        rejestracja.nazwaSpolki.text = "Nowa";
        // A free name (SpolkaIstniejeFabryka.php answers "nie") leads to the existence check, the
        // company save and the chairman save. The player then belongs to Nowa as Prezes.
        rejestracja.StworzSpolke();
        Frames(5);
        Assert.True(Sent("SpolkaIstniejeFabryka.php?nazwa=Nowa"));
        Assert.True(Sent("ZapiszSpolkeFabryka.php?nazwa=Nowa&dataOstatniegoLogowaniaPrezesa="));
        Assert.True(Sent("ZapiszGraczaJakoPrezesa.php?nazwa=Nowa&nick=Gracz1"));
        Assert.Equal("Nowa", Gra.instancja.spolka);
        Assert.Equal("Nowa", PlayerPrefs.GetString("Spolka"));
        Assert.Equal(Ranga.Prezes, Gra.instancja.ranga);
        Assert.Equal("tak", PlayerPrefs.GetString("ZostalemPrezesemNowa"));
        Assert.Equal("100", Gra.instancja.Waluta.ToString());
    }

    // 5. Join

    // Opens the company list and presses the join button of the named row.
    private DolaczenieDoSpolki OpenJoin(string name)
    {
        Reply("WszystkieSpolkiFabryka3.php", Companies);
        Reply("PobierzOpis.php", "<Opis>Witamy</Opis>");
        LoadGra();
        SpolkaListaCzlonkow.instancja.Spolka();
        Frames(15);
        // Selecting the row's join button (child 5) in the EventSystem stands for pressing it.
        // WlaczDolaczenieDoSpolki then fills the panel for that row.
        EventSystem.current.SetSelectedGameObject(Row(name).transform.GetChild(5).gameObject);
        DolaczenieDoSpolki dolaczenie = Engine.FindAll<DolaczenieDoSpolki>().Single();
        dolaczenie.WlaczDolaczenieDoSpolki();
        Frames(3);
        return dolaczenie;
    }

    [Fact]
    public void JoiningChecksThePasswordAndKeepsTheCompanyAfterARestart()
    {
        // The server's stored password is the uppercase hex SHA-512 of the UTF-8 bytes of the
        // password typed later. The correct input has to hash to the same text.
        Reply("PobierzHaslo.php", Convert.ToHexString(SHA512.HashData(Encoding.UTF8.GetBytes("tajne"))));
        Reply("Company:removeOwnerAlfa&haslo=", "ok");
        DolaczenieDoSpolki dolaczenie = OpenJoin("Alfa");
        Assert.Equal("Witamy", dolaczenie.opisSpolki.text);
        Assert.Equal("3/12", dolaczenie.ilosc.text);
        dolaczenie.Dolacz();
        Assert.True(dolaczenie.pytanieOHaslo.activeSelf);
        dolaczenie.hasloInputField.text = "zle";
        dolaczenie.HasloJestPrawidlowe();
        Frames(3);
        Assert.True(dolaczenie.nieprawidloweHaslo.activeSelf);
        // A wrong password shows nieprawidloweHaslo and sends no Company:removeOwner request.
        Assert.False(Sent("Company:removeOwner"));
        dolaczenie.hasloInputField.text = "tajne";
        dolaczenie.HasloJestPrawidlowe();
        Frames(3);
        Assert.Equal("Alfa", Gra.instancja.spolka);

        Engine.SendApplicationQuit();
        Engine.Reset();
        // Load is called instead of LoadGra because LoadGra would write its empty default into
        // Spolka and hide the saved company.
        Load("Gra", 5);
        Assert.Equal("Alfa", Gra.instancja.spolka);
    }

    // 6. Members and ranks

    private const string Firma = "<br/>Gracz1<br/>Prezes<br/>1<br/>2<br/>Ala<br/>Zwykla<br/>2<br/>0<br/>Bartek<br/>ZastepcaPrezesa<br/>3<br/>1<br/>Cezary<br/>Wyszedl<br/>4<br/>0<br/>";

    [Fact]
    public void TheMemberListShowsMembersByRank()
    {
        // Firma has four records: the player as Prezes, a Zwykla member, a ZastepcaPrezesa member
        // and one who has Wyszedl. The panel rows are expected in the order Prezes,
        // ZastepcaPrezesa, Zwykla.
        Reply("ListaCzlonkowSpolki.php", Firma);
        Reply("PobierzRankingSpolek.php", "<br/>5<br/>x<br/>1000<br/>y");
        LoadGra("Firma");
        Spolka.instancja.ListaCzlonkowie();
        Frames(10);
        Transform panel = SpolkaListaCzlonkow.instancja.panel.transform;
        Assert.Equal("Gracz1", panel.GetChild(0).GetChild(2).GetComponent<Text>().text);
        Assert.Equal("Bartek", panel.GetChild(1).GetChild(2).GetComponent<Text>().text);
        Assert.Equal("Ala", panel.GetChild(2).GetChild(2).GetComponent<Text>().text);
        Assert.True(SpolkaListaCzlonkow.instancja.prezes);

        // A new president the server does not list yet is saved once, and the list shows.
        Reply("ListaCzlonkowSpolki.php", Firma.Replace("Gracz1<br/>Prezes", "Gracz1<br/>Zwykla"));
        PlayerPrefs.SetString("ZostalemPrezesemFirma", "tak");
        SpolkaListaCzlonkow.instancja.Spolka();
        Frames(90);
        // Assert.Single counts every request of the test, so the Prezes rank is saved exactly once
        // over the 90 frames. After that the deputy heads the list.
        Assert.Single(Requests(), r => r.Contains("ZapiszRangeGracza.php?spolka=Firma&Nick=Gracz1&ranga=Prezes"));
        Assert.Equal("Bartek", panel.GetChild(0).GetChild(2).GetComponent<Text>().text);
    }

    [Fact]
    public void APlainMemberMayOnlyLeave()
    {
        Reply("PobierzRangeGracza.php", "Zwykla");
        LoadGra("Firma");
        Spolka.instancja.Opcje();
        Frames(3);
        // With the rank Zwykla, only the leave button is enabled.
        Assert.True(Spolka.instancja.wyjdzZeSpolki.interactable);
        Assert.False(Spolka.instancja.rozwiazSpolke.interactable);
        Assert.False(Spolka.instancja.wyrzucGracza.interactable);
        Assert.False(Spolka.instancja.ustawRangeGracza.interactable);
    }

    [Fact]
    public void TheChairmanSetsARankAndExpelsAMember()
    {
        Reply("ListaCzlonkowSpolki.php", Firma);
        Reply("PobierzRangeGracza.php", "Prezes");
        LoadGra("Firma");
        RangaGracza ranga = RangaGracza.instancja;
        ranga.WlaczWybieranieRangiGracza();
        Frames(3);
        // The choices leave out the player and the member who has Wyszedl.
        Assert.Equal(new[] { "Ala", "Bartek" }, ranga.gracz.options.Select(o => o.text));
        Pick(ranga.gracz, 0);
        // Save stays disabled until both a player and a rank are picked.
        Assert.False(ranga.zapisz.interactable);
        Pick(ranga.ranga, 1);
        Assert.True(ranga.zapisz.interactable);
        ranga.Uprawnienia();
        ranga.ZapiszRange();
        Frames(3);
        // Rank choice 1 is saved as ZastepcaPrezesa.
        Assert.True(Sent("ZapiszRangeGracza.php?spolka=Firma&Nick=Ala&ranga=ZastepcaPrezesa"));

        WyrzucanieGracza wyrzucanie = Engine.FindAll<WyrzucanieGracza>().Single();
        wyrzucanie.OtworzWyrzucanieGracza();
        Frames(3);
        Assert.Equal(new[] { "Ala", "Bartek" }, wyrzucanie.dropdown.options.Select(o => o.text));
        // The expel list leaves out the same members. Its button stays disabled until someone is
        // picked.
        Assert.False(wyrzucanie.wyrzuc.interactable);
        Pick(wyrzucanie.dropdown, 1);
        Assert.True(wyrzucanie.wyrzuc.interactable);
        wyrzucanie.WyrzucGracza();
        Frames(3);
        Assert.True(Sent("ZapiszRangeGracza.php?spolka=Firma&Nick=Bartek&ranga=Wyrzucony"));
        Assert.False(wyrzucanie.wyrzucanieGracza.activeSelf);
    }

    [Fact]
    public void LeavingLocksJoiningForFourHoursAlsoAfterARestart()
    {
        LoadGra("Firma");
        WyjscieZeSpolki wyjscie = Engine.FindAll<WyjscieZeSpolki>().Single();
        wyjscie.OtworzWyjscieZeSpolki();
        wyjscie.OpuscSpolke();
        Frames(2);
        // Leaving saves the rank Wyszedl, clears the company and disables the company button. A
        // countdown starts just under 4 hours, so it shows 3:59.
        Assert.True(Sent("ZapiszRangeGracza.php?spolka=Firma&Nick=Gracz1&ranga=Wyszedl"));
        Assert.Equal("", Gra.instancja.spolka);
        Assert.False(wyjscie.spolka.interactable);
        Assert.StartsWith("3:59", wyjscie.czasOczekiwaniaText.text);

        Engine.SendApplicationQuit();
        Engine.Reset();
        // Load is called rather than LoadGra so the saved state comes through untouched. The
        // button is still disabled after the restart.
        Load("Gra", 5);
        Assert.False(Engine.FindAll<WyjscieZeSpolki>().Single().spolka.interactable);
    }

    [Fact]
    public void TheChairmanDissolvesTheCompany()
    {
        LoadGra("Firma");
        RozwiazywanieSpolki.instancja.OtworzRozwiazywanieSpolki();
        RozwiazywanieSpolki.instancja.OtworzOswiadczenie();
        // The statement the chairman confirms contains the player's nick.
        Assert.Contains("Gracz1", RozwiazywanieSpolki.instancja.oswiadczenieText.text);
        RozwiazywanieSpolki.instancja.RozwiazSpolke();
        Frames(3);
        // Dissolving sends the company and the nick, clears the company in memory and in
        // PlayerPrefs, and closes the statement.
        Assert.True(Sent("ZapiszRozwiazanaSpolke2.php?spolka=Firma&Nick=Gracz1"));
        Assert.Equal("", Gra.instancja.spolka);
        Assert.Equal("", PlayerPrefs.GetString("Spolka"));
        Assert.False(RozwiazywanieSpolki.instancja.oswiadczenie.activeSelf);
    }

    // 7. Description and requirements

    [Fact]
    public void TheDescriptionAndTheRequirementsAreReadAndSaved()
    {
        Reply("PobierzOpis.php", "<Opis>Witamy</Opis>");
        Reply("PobierzPrestiz.php", "3");
        LoadGra("Firma");
        OpisSpolki opis = Engine.FindAll<OpisSpolki>().Single();
        opis.WlaczOpis();
        Frames(2);
        Assert.Equal("Witamy", opis.opisInputField.text);
        Assert.True(opis.opis.activeSelf);
        opis.opisInputField.text = "Nowy opis";
        opis.ZapiszOpis();
        Frames(2);
        // The server did not take it: the panel stays open with the text.
        Assert.True(opis.opis.activeSelf);
        Assert.Equal("Nowy opis", opis.opisInputField.text);
        // Once ZapiszOpis.php answers with the text itself, the save counts as taken and the panel
        // closes. The space in the text is sent as "+".
        Reply("ZapiszOpis.php", "Nowy opis");
        opis.ZapiszOpis();
        Frames(2);
        Assert.True(Sent("ZapiszOpis.php?spolka=Firma&opis=Nowy+opis"));
        Assert.False(opis.opis.activeSelf);

        WymaganiaSpolki wymagania = WymaganiaSpolki.instacja;
        wymagania.OtworzWymagania();
        Frames(3);
        // The prestige field is filled from PobierzPrestiz.php.
        Assert.Equal("3", wymagania.prestizInputField.text);
        Assert.True(wymagania.wymagania.activeSelf);
        wymagania.prestizInputField.text = "5";
        wymagania.hasloInputField.text = "tajne";
        wymagania.powtorzHasloInputField.text = "tajne";
        wymagania.ZapiszZmiany();
        Frames(3);
        Assert.True(Sent("ZapiszPrestiz.php?spolka=Firma&prestiz=5"));
        // The password goes to the server as the hash from WygenerujSHA512, with the prestige
        // saved alongside.
        Assert.True(Sent("ZapiszHaslo.php?spolka=Firma&hashHasla=" + wymagania.WygenerujSHA512("tajne")));
    }

    // 8. Company upgrades

    [Fact]
    public void UpgradeLevelsAndPointsComeFromTheServerAndPointsBuyAnUpgrade()
    {
        Reply("PobierzRangeGracza.php", "Prezes");
        Reply("PobierzUlepszenie.php", "3");
        Reply("PobierzPunkty.php", "4");
        LoadGra("Firma");
        UlepszenieSpolki wiersz = Engine.FindAll<UlepszenieSpolki>().Single(u => u.dane.nazwa == "Tańsze surowce");
        Spolka.instancja.Ulepszenia();
        Frames(30);
        // Level 3 and 4 points come from the server. Ulepsz raises the level to 4 and leaves 1
        // point, so this step costs 3.
        Assert.Equal(3, SpolkaUlepszenia.instancja.PobierzPoziomUlepszenia("Tańsze surowce"));
        Assert.Equal(4, SpolkaUlepszenia.instancja.dostepnePunkty);
        wiersz.Ulepsz();
        Frames(3);
        Assert.Equal(1, SpolkaUlepszenia.instancja.dostepnePunkty);
        // The name is sent as percent-encoded UTF-8 ("ń" becomes %c5%84, a space becomes "+"),
        // together with the new level and the points left.
        Assert.True(Sent("ZmienUlepszenie.php?spolka=Firma&ulepszenie=Ta%c5%84sze+surowce&poziom=4&punkty=1"));
    }

    [Fact]
    public void AFailedPointsFetchSavesNothing()
    {
        LoadGra("Firma");
        Spolka.instancja.Ulepszenia();
        Frames(3);
        // With no PobierzPunkty reply, the fetch goes out but no ZapiszPunkty follows.
        Assert.True(Sent("PobierzPunkty.php?spolka=Firma"));
        Assert.False(Sent("ZapiszPunkty.php"));
    }

    // 9. Bankruptcy notices and error reports

    [Fact]
    public void BankruptciesAreReportedAndArriveAsMailAndErrorsAreReportedOnceInFiveMinutes()
    {
        // The pending bankruptcy is reported at start. With no answer to that report it stays due,
        // as ZaleglaInformacjaOBankructwie "tak".
        PlayerPrefs.SetString("Zbankrutowal", "tak");
        PlayerPrefs.SetString("DataDolaczeniaDoSpolki", DateTime.UtcNow.AddDays(-1).ToBinary().ToString());
        // The join date is one day back and the listed bankruptcy is dated now, both as
        // DateTime.ToBinary values. This case is expected to produce a mail.
        Reply("PobierzBankrutow.php", "Ala<br/>" + DateTime.UtcNow.ToBinary() + "<br/>");
        LoadGra("Firma");
        Assert.True(Sent("ZapiszInformacjeOBankructwie.php?Nick=Gracz1&data="));
        Assert.Equal("tak", PlayerPrefs.GetString("ZaleglaInformacjaOBankructwie"));
        Assert.Contains(Mail(), m => m.Contains("Ala"));

        // Next start: the report is sent again and this time the server takes it.
        Reply("ZapiszInformacjeOBankructwie.php", ".");
        Engine.SendApplicationQuit();
        Engine.Reset();
        Load("Gra", 10);
        // Two reports in total, one at each start. The flag becomes "nie", and the notice is not
        // mailed a second time.
        Assert.Equal(2, Requests().Count(r => r.Contains("ZapiszInformacjeOBankructwie.php")));
        Assert.Equal("nie", PlayerPrefs.GetString("ZaleglaInformacjaOBankructwie"));
        Assert.Single(Mail(), m => m.Contains("Ala"));

        ZapiszBlad blad = ZapiszBlad.instancja;
        blad.StartCoroutine(blad.Zapisz(new InvalidOperationException("pierwszy")));
        blad.StartCoroutine(blad.Zapisz("drugi"));
        Frames(2);
        // Two errors are started in the same frame. Only the first is sent; the second falls
        // inside the five-minute window.
        Assert.Single(Requests(), r => r.Contains("ZapiszBladFabryka.php?blad=pierwszy"));
        Assert.DoesNotContain(Requests(), r => r.Contains("blad=drugi"));
    }
}
