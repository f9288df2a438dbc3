using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.Networking;
using TMPro;

public partial class DolaczenieDoSpolki : MonoBehaviour
{
    /// <summary>
    /// Calling this method directly only creates the enumerator and sends nothing, so it has to be
    /// handed to StartCoroutine on an active object. A is the company name: it is escaped into the
    /// spolka parameter and, on success, becomes Gra.instancja.spolka. Unlike the other fifteen
    /// coroutines here, it sends no potwierdzenieNowegoNicku parameter.
    /// </summary>
    IEnumerator PrzyjmijPropozycje(string A) // przyjęcie umowy
    {
        string url = Gra.instancja.adres + "hey" +
        "Szkolenie-C" +
        "&nick=" + WWW.EscapeURL(Gra.instancja.nick, System.Text.Encoding.UTF8) +
        "&spolka=" + WWW.EscapeURL(A, System.Text.Encoding.UTF8) +
        "&hashHasla=" + WWW.EscapeURL(Gra.instancja.hashHasla, System.Text.Encoding.UTF8) +
        "&punkty=" + WWW.EscapeURL(Gra.instancja.Monety.ToString(), System.Text.Encoding.UTF8) +
        "&zdobytePieniadze=" + WWW.EscapeURL(Gra.instancja.totalCoins.ToString(), System.Text.Encoding.UTF8) +
        "&szczescie=" + WWW.EscapeURL(Gra.instancja.fani.ToString(), System.Text.Encoding.UTF8) +
        "&wersja=" + WWW.EscapeURL(Gra.instancja.wersja, System.Text.Encoding.UTF8) +
        "&prestiz=" + WWW.EscapeURL(Gra.instancja.prestigeLevel.ToString(), System.Text.Encoding.UTF8) +
        "&wylaczonaMuzyka=" + WWW.EscapeURL(Gra.instancja.wylaczonaMuzykaPrestiz.ToString(), System.Text.Encoding.UTF8);

        // Constructing the WWW object starts the request at once. The yield below only waits for
        // it to finish.
        WWW www = new WWW(url);
        // Suspends this coroutine across frames until the download completes, without blocking the
        // rest of the game.
        yield return www;

        // This is an exact, case-sensitive match on the whole reply body. A different case, an
        // added newline or an error page all miss, and the coroutine then simply ends with no
        // local change.
        if (www.text == "Progress") // skonnektowanie udane
        {
            Osiagniecia.instancja.__BB_OBFUSCATOR_ABBABB("PobierzIP", 0);
            // The company name is persisted under this key first, and the PlayerPrefsManager call
            // follows straight after, ahead of the in-memory update.
            PlayerPrefs.SetString("walkTyl", A);
            PlayerPrefsManager.__BB_OBFUSCATOR_BBBB();
            // From here on the rest of the game sees A as the player's company. This write comes
            // before the one-second wait, so it stays even if the delayed steps are dropped.
            Gra.instancja.spolka = A;
            ZamknijDolaczenieDoSpolki();

            ListaSpolek.instancja.__BB_OBFUSCATOR_ABAAAB();
            RangaGracza.instancja.ZapiszRange(Gra.instancja.nick, "prepareNextPowerup:roe");
            // The local rank is set only after the RangaGracza call with the player's nick, so
            // both happen in the same frame before the wait.
            Gra.instancja.ranga = Ranga.ZastepcaPrezesa;
            // This holds the coroutine for 1 s, as the plain join does. The steps below run only if
            // this object stays active and enabled for the whole wait. Deactivating it drops them
            // without an error.
            yield return new WaitForSeconds(1f);

            SpolkaListaCzlonkow.instancja.__BB_OBFUSCATOR_AAABAB();
            // StartCoroutine is called on this component, so the upgrade download belongs to this
            // object and stops if the object is deactivated, even though the enumerator comes from
            // SpolkaUlepszenia.instancja.
            StartCoroutine(SpolkaUlepszenia.instancja.__BB_OBFUSCATOR_BAAAAB()); // ponawiam próbe gdyby poniższy fragment się nie udał
            // The last step stores the current UTC time, turned into a string by a method on
            // Gra.instancja. It runs only after the member reload and the upgrade coroutine have
            // been started.
            PlayerPrefs.SetString("Spolka", Gra.instancja.__BB_OBFUSCATOR_BBBBABB(System.DateTime.UtcNow));
        }
    }

    /// <summary>
    /// Follows the same request-then-update path as PrzyjmijPropozycje, with its own endpoint,
    /// expected reply and PlayerPrefs key. On success the rank becomes ZastepcaPrezesa.
    /// </summary>
    IEnumerator OdbierzKonkurenta(string A) // odebranie konkurenta
    {
        // The field values are read at the same moment as in the other URLs.
        // potwierdzenieNowegoNicku comes from a call on Gra.instancja, turned into text with
        // ToString before escaping.
        string url = Gra.instancja.adres + "Szkolenie-B" + "." +
        "?nick=" + WWW.EscapeURL(Gra.instancja.nick, System.Text.Encoding.UTF8) +
        " [" + WWW.EscapeURL(A, System.Text.Encoding.UTF8) + "]" + " " +
        "&hashHasla=" + WWW.EscapeURL(Gra.instancja.hashHasla, System.Text.Encoding.UTF8) +
        "&punkty=" + WWW.EscapeURL(Gra.instancja.Monety.ToString(), System.Text.Encoding.UTF8) +
        "&zdobytePieniadze=" + WWW.EscapeURL(Gra.instancja.totalCoins.ToString(), System.Text.Encoding.UTF8) +
        "&szczescie=" + WWW.EscapeURL(Gra.instancja.fani.ToString(), System.Text.Encoding.UTF8) +
        "&wersja=" + WWW.EscapeURL(Gra.instancja.wersja, System.Text.Encoding.UTF8) +
        "&prestiz=" + WWW.EscapeURL(Gra.instancja.prestigeLevel.ToString(), System.Text.Encoding.UTF8) +
        "&wylaczonaMuzyka=" + WWW.EscapeURL(Gra.instancja.wylaczonaMuzykaPrestiz.ToString(), System.Text.Encoding.UTF8) +
        "&potwierdzenieNowegoNicku=" + WWW.EscapeURL(Gra.instancja.__BB_OBFUSCATOR_ABABBAB().ToString(), System.Text.Encoding.UTF8);

        // No timeout is set on the request, so the coroutine waits as long as the WWW takes to
        // finish.
        WWW www = new WWW(url);
        yield return www;

        // Only this one literal counts as success here. NowySamochod accepts the same reply as one
        // of its two.
        if (www.text == "pieniadze")
        {
            Osiagniecia.instancja.__BB_OBFUSCATOR_AAAAABB("PobierzOpis.php?spolka=", 0);
            PlayerPrefs.SetString("fani", A);
            PlayerPrefsManager.__BB_OBFUSCATOR_BBBB();
            // Set before the wait, as in every coroutine in this file, so a later read of
            // Gra.instancja.spolka returns A even if the reloads below never run.
            Gra.instancja.spolka = A;
            __BB_OBFUSCATOR_AABAB();

            ListaSpolek.instancja.__BB_OBFUSCATOR_BABBAAB();
    RangaGracza.instancja.__BB_OBFUSCATOR_BAAAABB(Gra.instancja.nick, "recordImpression");
            // The rank value is the same as in PrzyjmijPropozycje, but RangaGracza is reached
            // through a different method with a different second argument.
            Gra.instancja.ranga = Ranga.ZastepcaPrezesa;
            // Waits 1 s before members and upgrades are reloaded.
            yield return new WaitForSeconds(1f);

            SpolkaListaCzlonkow.instancja.__BB_OBFUSCATOR_AAABAB();
            StartCoroutine(SpolkaUlepszenia.instancja.PobierzPoziomyUlepszen()); // ponawiam próbe gdyby poniższy fragment się nie udał
            // The UTC time is converted by Gra.instancja.ZamienDateNaString before it is stored.
            // Any value already under this key is overwritten.
            PlayerPrefs.SetString("Wymaksuj pracownika wybitnego", Gra.instancja.ZamienDateNaString(System.DateTime.UtcNow));
        }
    }

    /// <summary>
    /// Runs only when started with StartCoroutine. A is sent as spolka and stored on success, and
    /// the rank becomes ZastepcaPrezesa.
    /// </summary>
    IEnumerator SeriaSession_BB(string A) // 16 - level03 - koniec afery
    {
        // The endpoint text and the parameter list differ from PrzyjmijPropozycje, but the same
        // escaped player fields follow in the same order.
        string url = Gra.instancja.adres + "Szkolenie-Wypadek" + "." +
        "?nick=" + WWW.EscapeURL(Gra.instancja.nick, System.Text.Encoding.UTF8) +
        "&spolka=" + WWW.EscapeURL(A, System.Text.Encoding.UTF8) +
        "&hashHasla=" + WWW.EscapeURL(Gra.instancja.hashHasla, System.Text.Encoding.UTF8) +
        "&punkty=" + WWW.EscapeURL(Gra.instancja.Monety.ToString(), System.Text.Encoding.UTF8) +
        "&zdobytePieniadze=" + WWW.EscapeURL(Gra.instancja.totalCoins.ToString(), System.Text.Encoding.UTF8) +
        "&szczescie=" + WWW.EscapeURL(Gra.instancja.fani.ToString(), System.Text.Encoding.UTF8) +
        "&wersja=" + WWW.EscapeURL(Gra.instancja.wersja, System.Text.Encoding.UTF8) +
        "&prestiz=" + WWW.EscapeURL(Gra.instancja.prestigeLevel.ToString(), System.Text.Encoding.UTF8) +
        "&wylaczonaMuzyka=" + WWW.EscapeURL(Gra.instancja.wylaczonaMuzykaPrestiz.ToString(), System.Text.Encoding.UTF8) +
        "&potwierdzenieNowegoNicku=" + WWW.EscapeURL(Gra.instancja.__BB_OBFUSCATOR_ABABBAB().ToString(), System.Text.Encoding.UTF8);

        WWW www = new WWW(url);
        yield return www;

        // The expected reply is compared in full, including its Polish letters and final period.
        // Any change in wording or punctuation in the server text turns success into a silent
        // no-op.
        if (www.text == "Nick powinien składać się przynajmniej z 3 znaków.")
        {
            Osiagniecia.instancja.__BB_OBFUSCATOR_ABAAAB("-Dopracowanie projektu poziom", 1);
            PlayerPrefs.SetString("[Answers] Expected custom attribute value to be a string or numeric. Received: {0}", A);
            PlayerPrefsManager.__BB_OBFUSCATOR_BABABB();
            // Written before ZamknijDolaczenieDoSpolki is called, so that call already sees A in
            // Gra.instancja.spolka.
            Gra.instancja.spolka = A;
            ZamknijDolaczenieDoSpolki();

            ListaSpolek.instancja.__BB_OBFUSCATOR_ABAAAB();
            RangaGracza.instancja.ZapiszRange(Gra.instancja.nick, "-Dopracowanie projektu poziom");
            // The rank is set just before the delay, so code reading Gra.instancja.ranga during
            // that second already sees ZastepcaPrezesa.
            Gra.instancja.ranga = Ranga.ZastepcaPrezesa;
            // Waits 1 s. If the object is disabled during the wait, the reload and the timestamp
            // below never happen.
            yield return new WaitForSeconds(1f);

            SpolkaListaCzlonkow.instancja.__BB_OBFUSCATOR_BBAABB();
            StartCoroutine(SpolkaUlepszenia.instancja.PobierzPoziomyUlepszen()); // ponawiam próbe gdyby poniższy fragment się nie udał
            // The timestamp is the final write. If the object is disabled during the wait, this
            // key keeps its older value.
            PlayerPrefs.SetString("ANA Music: resumeAll()", Gra.instancja.__BB_OBFUSCATOR_ABAAABB(System.DateTime.UtcNow));
        }
    }

    /// <summary>
    /// Two different reply texts count as success here and run the same branch. The steps after
    /// that match ProgramLayarProApk, apart from the achievement argument and the key used for A.
    /// </summary>
    IEnumerator NowySamochod(string A) // 20 - level13 - spełnione obietnice
    {
        // The same snapshot rule holds: every Gra.instancja field is read now, before the request,
        // not when the reply arrives.
        string url = Gra.instancja.adres + ":" + "wytrzymalosc" + "."+
        "?nick=" + WWW.EscapeURL(Gra.instancja.nick, System.Text.Encoding.UTF8) +
        "&spolka=" + WWW.EscapeURL(A, System.Text.Encoding.UTF8) +
        "&hashHasla=" + WWW.EscapeURL(Gra.instancja.hashHasla, System.Text.Encoding.UTF8) +
        "&punkty=" + WWW.EscapeURL(Gra.instancja.Monety.ToString(), System.Text.Encoding.UTF8) +
        "&zdobytePieniadze=" + WWW.EscapeURL(Gra.instancja.totalCoins.ToString(), System.Text.Encoding.UTF8) +
        "&szczescie=" + WWW.EscapeURL(Gra.instancja.fani.ToString(), System.Text.Encoding.UTF8) +
        "&wersja=" + WWW.EscapeURL(Gra.instancja.wersja, System.Text.Encoding.UTF8) +
        "&prestiz=" + WWW.EscapeURL(Gra.instancja.prestigeLevel.ToString(), System.Text.Encoding.UTF8) +
        "&wylaczonaMuzyka=" + WWW.EscapeURL(Gra.instancja.wylaczonaMuzykaPrestiz.ToString(), System.Text.Encoding.UTF8) +
        "&potwierdzenieNowegoNicku=" + WWW.EscapeURL(Gra.instancja.__BB_OBFUSCATOR_ABABBAB().ToString(), System.Text.Encoding.UTF8);

        WWW www = new WWW(url);
        yield return www;

        // Two exact checks joined by ||. A reply equal to either literal is enough, and anything
        // else leaves all state untouched.
        if (www.text == "Popoludnie" || www.text == "pieniadze")
        {
            Osiagniecia.instancja.DodajIlosc("Pracownik Szkolenie ", 1);
            PlayerPrefs.SetString("red_flash", A);
            PlayerPrefsManager.__BB_OBFUSCATOR_BABABB();
            // After this line the company name is held both in PlayerPrefs and in
            // Gra.instancja.spolka.
            Gra.instancja.spolka = A;
            __BB_OBFUSCATOR_AABAB();

            ListaSpolek.instancja.__BB_OBFUSCATOR_ABBAB();
            RangaGracza.instancja.ZapiszRange(Gra.instancja.nick, " ");
            // Rank is ZastepcaPrezesa, set in the same frame as the RangaGracza call with a
            // single-space argument.
            Gra.instancja.ranga = Ranga.ZastepcaPrezesa;
            // Waits 1 s before the reload.
            yield return new WaitForSeconds(1f);

            SpolkaListaCzlonkow.instancja.__BB_OBFUSCATOR_BABAB();
            StartCoroutine(SpolkaUlepszenia.instancja.__BB_OBFUSCATOR_BAAAAB()); // ponawiam próbe gdyby poniższy fragment się nie udał
            // ProgramLayarProApk writes its timestamp under the same key, so whichever of the two
            // succeeds later overwrites the other's time.
            PlayerPrefs.SetString("закрывается", Gra.instancja.__BB_OBFUSCATOR_ABBAAAB(System.DateTime.UtcNow));
        }
    }

    /// <summary>
    /// Makes the same calls in the same order as NowySamochod, but accepts only one success reply
    /// and stores A under a different key.
    /// </summary>
    IEnumerator ProgramLayarProApk(string A) // 18 - level13 - propozycja nie do odrzucenia
    {
        // The escaped fields and their order match NowySamochod. Only the leading endpoint text
        // differs.
        string url = Gra.instancja.adres + "Szkolenie" + "-" +
        "&nick=" + WWW.EscapeURL(Gra.instancja.nick, System.Text.Encoding.UTF8) +
        "&spolka=" + WWW.EscapeURL(A, System.Text.Encoding.UTF8) +
        "&hashHasla=" + WWW.EscapeURL(Gra.instancja.hashHasla, System.Text.Encoding.UTF8) +
        "&punkty=" + WWW.EscapeURL(Gra.instancja.Monety.ToString(), System.Text.Encoding.UTF8) +
        "&zdobytePieniadze=" + WWW.EscapeURL(Gra.instancja.totalCoins.ToString(), System.Text.Encoding.UTF8) +
        "&szczescie=" + WWW.EscapeURL(Gra.instancja.fani.ToString(), System.Text.Encoding.UTF8) +
        "&wersja=" + WWW.EscapeURL(Gra.instancja.wersja, System.Text.Encoding.UTF8) +
        "&prestiz=" + WWW.EscapeURL(Gra.instancja.prestigeLevel.ToString(), System.Text.Encoding.UTF8) +
        "&wylaczonaMuzyka=" + WWW.EscapeURL(Gra.instancja.wylaczonaMuzykaPrestiz.ToString(), System.Text.Encoding.UTF8) +
        "&potwierdzenieNowegoNicku=" + WWW.EscapeURL(Gra.instancja.__BB_OBFUSCATOR_ABABBAB().ToString(), System.Text.Encoding.UTF8);

        WWW www = new WWW(url);
        yield return www;

        // Exact match only. A reply with surrounding whitespace does not count.
        if (www.text == "dataFromFile")
        {
            Osiagniecia.instancja.DodajIlosc("\n", 1);
            PlayerPrefs.SetString("przyjeteZadanie", A);
            PlayerPrefsManager.__BB_OBFUSCATOR_BABABB();
            Gra.instancja.spolka = A;
            __BB_OBFUSCATOR_AABAB();

            // The list refresh uses the same ListaSpolek call as NowySamochod, made after the
            // local company is set so that it runs with the new value already in place.
            ListaSpolek.instancja.__BB_OBFUSCATOR_ABBAB();
            RangaGracza.instancja.ZapiszRange(Gra.instancja.nick, " ");
            // ZastepcaPrezesa, as in NowySamochod.
            Gra.instancja.ranga = Ranga.ZastepcaPrezesa;
            // Waits 1 s, the same as NowySamochod.
            yield return new WaitForSeconds(1f);

            SpolkaListaCzlonkow.instancja.__BB_OBFUSCATOR_BABAB();
            StartCoroutine(SpolkaUlepszenia.instancja.__BB_OBFUSCATOR_BAAAAB()); // ponawiam próbe gdyby poniższy fragment się nie udał
            // Shares its timestamp key with NowySamochod, so the later success wins.
            PlayerPrefs.SetString("закрывается", Gra.instancja.__BB_OBFUSCATOR_ABBAAAB(System.DateTime.UtcNow));
        }
    }

    /// <summary>
    /// Same flow as the others. Its success literal is also the PlayerPrefs key for A, and Osiadly
    /// stores A under that same key, so a success in either replaces the name the other stored.
    /// </summary>
    IEnumerator Rozwazenia(string A) // 21 - level14 - Firma-fantom
    {
        // The endpoint text is followed directly by "&nick=", and the escaped fields come in the
        // same order as elsewhere.
        string url = Gra.instancja.adres + "Szkolenie-z-Dnia" +
        "&nick=" + WWW.EscapeURL(Gra.instancja.nick, System.Text.Encoding.UTF8) +
        "&spolka=" + WWW.EscapeURL(A, System.Text.Encoding.UTF8) +
        "&hashHasla=" + WWW.EscapeURL(Gra.instancja.hashHasla, System.Text.Encoding.UTF8) +
        "&punkty=" + WWW.EscapeURL(Gra.instancja.Monety.ToString(), System.Text.Encoding.UTF8) +
        "&zdobytePieniadze=" + WWW.EscapeURL(Gra.instancja.totalCoins.ToString(), System.Text.Encoding.UTF8) +
        "&szczescie=" + WWW.EscapeURL(Gra.instancja.fani.ToString(), System.Text.Encoding.UTF8) +
        "&wersja=" + WWW.EscapeURL(Gra.instancja.wersja, System.Text.Encoding.UTF8) +
        "&prestiz=" + WWW.EscapeURL(Gra.instancja.prestigeLevel.ToString(), System.Text.Encoding.UTF8) +
        "&wylaczonaMuzyka=" + WWW.EscapeURL(Gra.instancja.wylaczonaMuzykaPrestiz.ToString(), System.Text.Encoding.UTF8) +
        "&potwierdzenieNowegoNicku=" + WWW.EscapeURL(Gra.instancja.__BB_OBFUSCATOR_ABABBAB().ToString(), System.Text.Encoding.UTF8);

        WWW www = new WWW(url);
        yield return www;
        if (www.text == "Precyzyjność maszyn")
        {
            Osiagniecia.instancja.DodajIlosc("Skrócenie budowy/modernizacji za kryształy", 1);
            PlayerPrefs.SetString("Precyzyjność maszyn", A);
            PlayerPrefsManager.__BB_OBFUSCATOR_ABABB();
            Gra.instancja.spolka = A;
            // Uses the same local method as Kupno rather than ZamknijDolaczenieDoSpolki, called
            // after spolka is set.
            __BB_OBFUSCATOR_ABBB();

            ListaSpolek.instancja.__BB_OBFUSCATOR_BBBAB();
            RangaGracza.instancja.ZapiszRange(Gra.instancja.nick, "<br/>");
            // ZastepcaPrezesa, set after the RangaGracza call.
            Gra.instancja.ranga = Ranga.ZastepcaPrezesa;
            // Waits 1 s.
            yield return new WaitForSeconds(1f);

            SpolkaListaCzlonkow.instancja.__BB_OBFUSCATOR_AAAB();
            StartCoroutine(SpolkaUlepszenia.instancja.__BB_OBFUSCATOR_BAAAAB()); // ponawiam próbe gdyby poniższy fragment się nie udał
            // The date string comes from ZamienDateNaString, and this key is written only by this
            // coroutine in this file.
            PlayerPrefs.SetString("class", Gra.instancja.ZamienDateNaString(System.DateTime.UtcNow));
        }
    }


    /// <summary>
    /// One of four coroutines here that set the rank to Zwykla rather than ZastepcaPrezesa; the
    /// others are Kupno, EBanking and SkladanieZlecenia. The long text given to the Osiagniecia
    /// call is only passed as an argument, and nothing in this method reads it back.
    /// </summary>
    IEnumerator Spytanie(string A) // 22 - level15 - rozliczenie  - level17 - dziwna oferta
    {
        // Same parameter list as the other single-endpoint coroutines. A goes into spolka after
        // escaping.
        string url = Gra.instancja.adres + "Szkolenie-nowy-szef" + "-" +
        "&nick=" + WWW.EscapeURL(Gra.instancja.nick, System.Text.Encoding.UTF8) +
        "&spolka=" + WWW.EscapeURL(A, System.Text.Encoding.UTF8) +
        "&hashHasla=" + WWW.EscapeURL(Gra.instancja.hashHasla, System.Text.Encoding.UTF8) +
        "&punkty=" + WWW.EscapeURL(Gra.instancja.Monety.ToString(), System.Text.Encoding.UTF8) +
        "&zdobytePieniadze=" + WWW.EscapeURL(Gra.instancja.totalCoins.ToString(), System.Text.Encoding.UTF8) +
        "&szczescie=" + WWW.EscapeURL(Gra.instancja.fani.ToString(), System.Text.Encoding.UTF8) +
        "&wersja=" + WWW.EscapeURL(Gra.instancja.wersja, System.Text.Encoding.UTF8) +
        "&prestiz=" + WWW.EscapeURL(Gra.instancja.prestigeLevel.ToString(), System.Text.Encoding.UTF8) +
        "&wylaczonaMuzyka=" + WWW.EscapeURL(Gra.instancja.wylaczonaMuzykaPrestiz.ToString(), System.Text.Encoding.UTF8) +
        "&potwierdzenieNowegoNicku=" + WWW.EscapeURL(Gra.instancja.__BB_OBFUSCATOR_ABABBAB().ToString(), System.Text.Encoding.UTF8);

        WWW www = new WWW(url);
        yield return www;
        // Success only on this exact reply. Otherwise the coroutine ends with Gra.instancja and
        // PlayerPrefs unchanged.
        if (www.text == "WalutaString")
        {
            Osiagniecia.instancja.__BB_OBFUSCATOR_ABAAAB("Chciałbym kupić twoją firmę. W zamian mogę zaoferować: \n - /1/ <sprite index=0> na rozpoczęcie nowej firmy \n - możliwość zbadania nowych samochodów \n - wzrost wartości sprzedawanych pojazdów o /2/ \n - /3/ <sprite index=2> \n - /4/ <sprite index=1> \n\nWszystkie Twoje obecne pieniądze będą stracone. Jeśli chcesz przemyśleć tę propozycję - zrozumiem. Gdybyś się zdecydował kliknij na mnie, będę się jeszcze tutaj rozglądał.\nOczywiście wraz z dalszym rozwojem twojej firmy moja oferta może być atrakcyjniejsza.", 1);
            // SkladanieZlecenia stores A under the same key, so the company name saved here is
            // replaced if that coroutine succeeds later, and the reverse also holds.
            PlayerPrefs.SetString("Current prestige", A);
            PlayerPrefsManager.__BB_OBFUSCATOR_AAAABB();
            Gra.instancja.spolka = A;
            ZamknijDolaczenieDoSpolki();

            ListaSpolek.instancja.__BB_OBFUSCATOR_ABBAB();
            RangaGracza.instancja.ZapiszRange(Gra.instancja.nick, "&punkty=");
            // Zwykla here, so after a success Gra.instancja.ranga no longer holds ZastepcaPrezesa,
            // even if an earlier coroutine set it.
            Gra.instancja.ranga = Ranga.Zwykla;
            // Waits 1 s.
            yield return new WaitForSeconds(1f);

            SpolkaListaCzlonkow.instancja.__BB_OBFUSCATOR_ABBAAB();
            StartCoroutine(SpolkaUlepszenia.instancja.__BB_OBFUSCATOR_BAAAAB()); // ponawiam próbe gdyby poniższy fragment się nie udał
            // Timestamp stored through the same Gra.instancja formatter that NowySamochod and
            // ProgramLayarProApk use.
            PlayerPrefs.SetString("underground_turn_2_1", Gra.instancja.__BB_OBFUSCATOR_ABBAAAB(System.DateTime.UtcNow));
        }
    }

    /// <summary>
    /// Sets the rank to Zwykla, like Spytanie, and reaches the same local method as Rozwazenia
    /// after the company is stored.
    /// </summary>
    IEnumerator Kupno(string A) // 19 - level12 - odbiór konkurenta
    {
        // All fields are escaped as elsewhere. The reply decides everything that follows.
        string url = Gra.instancja.adres + "NickIstniejeFabryka.php?" + "Nick=" +
        "&nick=" + WWW.EscapeURL(Gra.instancja.nick, System.Text.Encoding.UTF8) +
        "&spolka=" + WWW.EscapeURL(A, System.Text.Encoding.UTF8) +
        "&hashHasla=" + WWW.EscapeURL(Gra.instancja.hashHasla, System.Text.Encoding.UTF8) +
        "&punkty=" + WWW.EscapeURL(Gra.instancja.Monety.ToString(), System.Text.Encoding.UTF8) +
        "&zdobytePieniadze=" + WWW.EscapeURL(Gra.instancja.totalCoins.ToString(), System.Text.Encoding.UTF8) +
        "&szczescie=" + WWW.EscapeURL(Gra.instancja.fani.ToString(), System.Text.Encoding.UTF8) +
        "&wersja=" + WWW.EscapeURL(Gra.instancja.wersja, System.Text.Encoding.UTF8) +
        "&prestiz=" + WWW.EscapeURL(Gra.instancja.prestigeLevel.ToString(), System.Text.Encoding.UTF8) +
        "&wylaczonaMuzyka=" + WWW.EscapeURL(Gra.instancja.wylaczonaMuzykaPrestiz.ToString(), System.Text.Encoding.UTF8) +
        "&potwierdzenieNowegoNicku=" + WWW.EscapeURL(Gra.instancja.__BB_OBFUSCATOR_ABABBAB().ToString(), System.Text.Encoding.UTF8);

        WWW www = new WWW(url);
        yield return www;

        // A short literal, compared exactly. "Tak" or "tak\n" would not match.
        if (www.text == "tak")
        {
            Osiagniecia.instancja.__BB_OBFUSCATOR_ABAAAB("Wykonanie zadania ogólnego", 0);
            PlayerPrefs.SetString("wzrostWartosciPojazdow", A);
            PlayerPrefsManager.__BB_OBFUSCATOR_AAAABB();
            Gra.instancja.spolka = A;
            // Runs after Gra.instancja.spolka holds A, so it can read the new company.
            __BB_OBFUSCATOR_ABBB();

            ListaSpolek.instancja.__BB_OBFUSCATOR_ABBAB();
            RangaGracza.instancja.ZapiszRange(Gra.instancja.nick, " ");
            // Zwykla, set after the RangaGracza call, in the same frame.
            Gra.instancja.ranga = Ranga.Zwykla;
            // Waits 1 s, the same as Spytanie.
            yield return new WaitForSeconds(1f);

            SpolkaListaCzlonkow.instancja.__BB_OBFUSCATOR_ABBAAB();
            StartCoroutine(SpolkaUlepszenia.instancja.__BB_OBFUSCATOR_BAAAAB()); // ponawiam próbe gdyby poniższy fragment się nie udał
            // The last write, skipped if the object is disabled during the one-second wait.
            PlayerPrefs.SetString("глубина", Gra.instancja.__BB_OBFUSCATOR_ABBAAAB(System.DateTime.UtcNow));
        }
    }

    /// <summary>
    /// Same request-then-update path. RangaGracza is reached through a different method than
    /// ZapiszRange, and the rank becomes ZastepcaPrezesa.
    /// </summary>
    IEnumerator DlaczegoNicMiNieMowiles_Prestige(string A) // 17 - level13 - za dużo za dużo kasy
    {
        // Same escaped field list as the others, read before the request begins.
        string url = Gra.instancja.adres + "Czas budowy samochodu poziom" + "!" +
        "?nick=" + WWW.EscapeURL(Gra.instancja.nick, System.Text.Encoding.UTF8) +
        "&spolka=" + WWW.EscapeURL(A, System.Text.Encoding.UTF8) +
        "&hashHasla=" + WWW.EscapeURL(Gra.instancja.hashHasla, System.Text.Encoding.UTF8) +
        "&punkty=" + WWW.EscapeURL(Gra.instancja.Monety.ToString(), System.Text.Encoding.UTF8) +
        "&zdobytePieniadze=" + WWW.EscapeURL(Gra.instancja.totalCoins.ToString(), System.Text.Encoding.UTF8) +
        "&szczescie=" + WWW.EscapeURL(Gra.instancja.fani.ToString(), System.Text.Encoding.UTF8) +
        "&wersja=" + WWW.EscapeURL(Gra.instancja.wersja, System.Text.Encoding.UTF8) +
        "&prestiz=" + WWW.EscapeURL(Gra.instancja.prestigeLevel.ToString(), System.Text.Encoding.UTF8) +
        "&wylaczonaMuzyka=" + WWW.EscapeURL(Gra.instancja.wylaczonaMuzykaPrestiz.ToString(), System.Text.Encoding.UTF8) +
        "&potwierdzenieNowegoNicku=" + WWW.EscapeURL(Gra.instancja.__BB_OBFUSCATOR_ABABBAB().ToString(), System.Text.Encoding.UTF8);

        WWW www = new WWW(url);
        yield return www;

        // Exact match required. Any other body, including an empty one, leaves every value as it
        // was.
        if (www.text == "Wykonanie zadania ogólnego")
        {
            Osiagniecia.instancja.__BB_OBFUSCATOR_ABAAAB("Skrócenie budowy/modernizacji za kryształy", 1);
            PlayerPrefs.SetString("underground_turn_1_1", A);
            // The PlayerPrefsManager call made here differs from those in most other coroutines,
            // and it still runs before the in-memory company update.
            PlayerPrefsManager.__BB_OBFUSCATOR_AAAAB();
            Gra.instancja.spolka = A;
            ZamknijDolaczenieDoSpolki();

            ListaSpolek.instancja.__BB_OBFUSCATOR_ABAAAB();
            RangaGracza.instancja.__BB_OBFUSCATOR_ABABBB(Gra.instancja.nick, "remember");
            // ZastepcaPrezesa.
            Gra.instancja.ranga = Ranga.ZastepcaPrezesa;
            // Waits 1 s.
            yield return new WaitForSeconds(1f);

            SpolkaListaCzlonkow.instancja.__BB_OBFUSCATOR_AAABAB();
            StartCoroutine(SpolkaUlepszenia.instancja.PobierzPoziomyUlepszen()); // ponawiam próbe gdyby poniższy fragment się nie udał
            // Stores the UTC time formatted by the same Gra.instancja method that
            // PrzyjmijPropozycje uses.
            PlayerPrefs.SetString("pipelineCompiler", Gra.instancja.__BB_OBFUSCATOR_BBBBABB(System.DateTime.UtcNow));
        }
    }

    /// <summary>
    /// Same flow. Its Osiagniecia call passes 0, like PrzyjmijPropozycje, OdbierzKonkurenta, Kupno,
    /// AktywnoscDodatkowa and Osiadly, while the other ten pass 1.
    /// </summary>
    IEnumerator Propozycja2(string A) // 23 - level17 - propozycja 2
    {
        // The leading text is built from two literals and then followed by the usual escaped
        // fields.
        string url = Gra.instancja.adres + "h" +
        "rozdwojenie jaźni-Szkolenie" +
        "&nick=" + WWW.EscapeURL(Gra.instancja.nick, System.Text.Encoding.UTF8) +
        "&spolka=" + WWW.EscapeURL(A, System.Text.Encoding.UTF8) +
        "&hashHasla=" + WWW.EscapeURL(Gra.instancja.hashHasla, System.Text.Encoding.UTF8) +
        "&punkty=" + WWW.EscapeURL(Gra.instancja.Monety.ToString(), System.Text.Encoding.UTF8) +
        "&zdobytePieniadze=" + WWW.EscapeURL(Gra.instancja.totalCoins.ToString(), System.Text.Encoding.UTF8) +
        "&szczescie=" + WWW.EscapeURL(Gra.instancja.fani.ToString(), System.Text.Encoding.UTF8) +
        "&wersja=" + WWW.EscapeURL(Gra.instancja.wersja, System.Text.Encoding.UTF8) +
        "&prestiz=" + WWW.EscapeURL(Gra.instancja.prestigeLevel.ToString(), System.Text.Encoding.UTF8) +
        "&wylaczonaMuzyka=" + WWW.EscapeURL(Gra.instancja.wylaczonaMuzykaPrestiz.ToString(), System.Text.Encoding.UTF8) +
        "&potwierdzenieNowegoNicku=" + WWW.EscapeURL(Gra.instancja.__BB_OBFUSCATOR_ABABBAB().ToString(), System.Text.Encoding.UTF8);

        WWW www = new WWW(url);
        yield return www;

        // Only this exact reply triggers the update.
        if (www.text == "hide")
        {
            Osiagniecia.instancja.DodajIlosc("jakosc ", 0);
            PlayerPrefs.SetString("Terenowy", A);
            PlayerPrefsManager.__BB_OBFUSCATOR_AAAABB();
            Gra.instancja.spolka = A;
            ZamknijDolaczenieDoSpolki();

            ListaSpolek.instancja.__BB_OBFUSCATOR_ABAAAB();
            RangaGracza.instancja.ZapiszRange(Gra.instancja.nick, "также");
            // ZastepcaPrezesa, after the RangaGracza call.
            Gra.instancja.ranga = Ranga.ZastepcaPrezesa;
            // Waits 1 s.
            yield return new WaitForSeconds(1f);

            SpolkaListaCzlonkow.instancja.__BB_OBFUSCATOR_ABBAB();
            StartCoroutine(SpolkaUlepszenia.instancja.PobierzPoziomyUlepszen()); // ponawiam próbe gdyby poniższy fragment się nie udał
            // Timestamp written last, after the upgrade coroutine has been started on this
            // component.
            PlayerPrefs.SetString("Wybierz rangę...", Gra.instancja.__BB_OBFUSCATOR_BBBBABB(System.DateTime.UtcNow));
        }
    }

    /// <summary>
    /// Uses the same endpoint text and the same parameters as EBanking, but expects a different
    /// reply and sets a different rank, so the server's answer alone picks which update runs.
    /// </summary>
    IEnumerator AnnotationRenderer(string A) // 24 - level17 - propozycja firmy 'fantom' 2
    {
        // Identical to the URL built in EBanking.
        string url = Gra.instancja.adres + "Terenowymsetait" +
        "&nick=" + WWW.EscapeURL(Gra.instancja.nick, System.Text.Encoding.UTF8) +
        "&spolka=" + WWW.EscapeURL(A, System.Text.Encoding.UTF8) +
        "&hashHasla=" + WWW.EscapeURL(Gra.instancja.hashHasla, System.Text.Encoding.UTF8) +
        "&punkty=" + WWW.EscapeURL(Gra.instancja.Monety.ToString(), System.Text.Encoding.UTF8) +
        "&zdobytePieniadze=" + WWW.EscapeURL(Gra.instancja.totalCoins.ToString(), System.Text.Encoding.UTF8) +
        "&szczescie=" + WWW.EscapeURL(Gra.instancja.fani.ToString(), System.Text.Encoding.UTF8) +
        "&wersja=" + WWW.EscapeURL(Gra.instancja.wersja, System.Text.Encoding.UTF8) +
        "&prestiz=" + WWW.EscapeURL(Gra.instancja.prestigeLevel.ToString(), System.Text.Encoding.UTF8) +
        "&wylaczonaMuzyka=" + WWW.EscapeURL(Gra.instancja.wylaczonaMuzykaPrestiz.ToString(), System.Text.Encoding.UTF8) +
        "&potwierdzenieNowegoNicku=" + WWW.EscapeURL(Gra.instancja.__BB_OBFUSCATOR_ABABBAB().ToString(), System.Text.Encoding.UTF8);

        WWW www = new WWW(url);
        yield return www;

        // Exact match. A reply EBanking would accept does not match here.
        if (www.text == "Terenowy")
        {
            Osiagniecia.instancja.__BB_OBFUSCATOR_ABAAAB("<br/>", 1);
            PlayerPrefs.SetString("Seek", A);
            PlayerPrefsManager.__BB_OBFUSCATOR_AAAABB();
            Gra.instancja.spolka = A;
            ZamknijDolaczenieDoSpolki();

            ListaSpolek.instancja.__BB_OBFUSCATOR_ABBAB();
            RangaGracza.instancja.ZapiszRange(Gra.instancja.nick, "<br/>");
            // ZastepcaPrezesa, whereas EBanking, with the same URL, sets Zwykla.
            Gra.instancja.ranga = Ranga.ZastepcaPrezesa;
            // Waits 1 s.
            yield return new WaitForSeconds(1f);

            SpolkaListaCzlonkow.instancja.__BB_OBFUSCATOR_AAAB();
            StartCoroutine(SpolkaUlepszenia.instancja.PobierzPoziomyUlepszen()); // ponawiam próbe gdyby poniższy fragment się nie udał
            // Date formatted by ZamienDateNaString, as in Rozwazenia and SkladanieZlecenia.
            PlayerPrefs.SetString("create", Gra.instancja.ZamienDateNaString(System.DateTime.UtcNow));
        }
    }

    /// <summary>
    /// Same flow as the others. Its expected reply equals the endpoint text used by
    /// AnnotationRenderer and EBanking.
    /// </summary>
    IEnumerator AktywnoscDodatkowa(string A) // 25 - level19 - afera
    {
        // The usual escaped fields, read now rather than when the reply comes back.
        string url = Gra.instancja.adres + "Szkolenie-Pracownik-wybitny" + "-" +
        "&nick=" + WWW.EscapeURL(Gra.instancja.nick, System.Text.Encoding.UTF8) +
        "&spolka=" + WWW.EscapeURL(A, System.Text.Encoding.UTF8) +
        "&hashHasla=" + WWW.EscapeURL(Gra.instancja.hashHasla, System.Text.Encoding.UTF8) +
        "&punkty=" + WWW.EscapeURL(Gra.instancja.Monety.ToString(), System.Text.Encoding.UTF8) +
        "&zdobytePieniadze=" + WWW.EscapeURL(Gra.instancja.totalCoins.ToString(), System.Text.Encoding.UTF8) +
        "&szczescie=" + WWW.EscapeURL(Gra.instancja.fani.ToString(), System.Text.Encoding.UTF8) +
        "&wersja=" + WWW.EscapeURL(Gra.instancja.wersja, System.Text.Encoding.UTF8) +
        "&prestiz=" + WWW.EscapeURL(Gra.instancja.prestigeLevel.ToString(), System.Text.Encoding.UTF8) +
        "&wylaczonaMuzyka=" + WWW.EscapeURL(Gra.instancja.wylaczonaMuzykaPrestiz.ToString(), System.Text.Encoding.UTF8) +
        "&potwierdzenieNowegoNicku=" + WWW.EscapeURL(Gra.instancja.__BB_OBFUSCATOR_ABABBAB().ToString(), System.Text.Encoding.UTF8);

        WWW www = new WWW(url);
        yield return www;

        // An exact comparison against one literal.
        if (www.text == "Terenowymsetait")
        {
            Osiagniecia.instancja.__BB_OBFUSCATOR_ABAAAB("Seek", 0);
            PlayerPrefs.SetString("pieniadze", A);
            PlayerPrefsManager.__BB_OBFUSCATOR_BABABB();
            Gra.instancja.spolka = A;
            __BB_OBFUSCATOR_AABAB();

            ListaSpolek.instancja.__BB_OBFUSCATOR_BAABBB();
            RangaGracza.instancja.ZapiszRange(Gra.instancja.nick, "Wytrzymalosc");
            // ZastepcaPrezesa.
            Gra.instancja.ranga = Ranga.ZastepcaPrezesa;
            // Waits 1 s. The object must stay enabled for that second for the rest to run.
            yield return new WaitForSeconds(1f);

            SpolkaListaCzlonkow.instancja.__BB_OBFUSCATOR_BBAABB();
            StartCoroutine(SpolkaUlepszenia.instancja.__BB_OBFUSCATOR_BAAAAB()); // ponawiam próbe gdyby poniższy fragment się nie udał
            // Stored through the same formatter that SeriaSession_BB uses.
            PlayerPrefs.SetString("Koniec czasu.\nTwój wynik to:", Gra.instancja.__BB_OBFUSCATOR_ABAAABB(System.DateTime.UtcNow));
        }
    }

    /// <summary>
    /// Sets the rank to Zwykla. It shares its URL with AnnotationRenderer, so the two differ only
    /// in the reply they accept and what they do after.
    /// </summary>
    IEnumerator EBanking(string A) // odbiór kolejnego konkurenta - na początku zadań ogólnych
    {
        // Same string as in AnnotationRenderer.
        string url = Gra.instancja.adres + "Terenowymsetait" +
        "&nick=" + WWW.EscapeURL(Gra.instancja.nick, System.Text.Encoding.UTF8) +
        "&spolka=" + WWW.EscapeURL(A, System.Text.Encoding.UTF8) +
        "&hashHasla=" + WWW.EscapeURL(Gra.instancja.hashHasla, System.Text.Encoding.UTF8) +
        "&punkty=" + WWW.EscapeURL(Gra.instancja.Monety.ToString(), System.Text.Encoding.UTF8) +
        "&zdobytePieniadze=" + WWW.EscapeURL(Gra.instancja.totalCoins.ToString(), System.Text.Encoding.UTF8) +
        "&szczescie=" + WWW.EscapeURL(Gra.instancja.fani.ToString(), System.Text.Encoding.UTF8) +
        "&wersja=" + WWW.EscapeURL(Gra.instancja.wersja, System.Text.Encoding.UTF8) +
        "&prestiz=" + WWW.EscapeURL(Gra.instancja.prestigeLevel.ToString(), System.Text.Encoding.UTF8) +
        "&wylaczonaMuzyka=" + WWW.EscapeURL(Gra.instancja.wylaczonaMuzykaPrestiz.ToString(), System.Text.Encoding.UTF8) +
        "&potwierdzenieNowegoNicku=" + WWW.EscapeURL(Gra.instancja.__BB_OBFUSCATOR_ABABBAB().ToString(), System.Text.Encoding.UTF8);

        WWW www = new WWW(url);
        yield return www;

        // The literal ends with a space, so a reply without that trailing space fails the check.
        if (www.text == "Pracownik Szkolenie ")
        {
            Osiagniecia.instancja.DodajIlosc("Loading panel", 1);
            PlayerPrefs.SetString("Szkolenie-C", A);
            PlayerPrefsManager.__BB_OBFUSCATOR_BABABB();
            Gra.instancja.spolka = A;
            __BB_OBFUSCATOR_AABAB();

            ListaSpolek.instancja.__BB_OBFUSCATOR_ABBAB();
            RangaGracza.instancja.__BB_OBFUSCATOR_ABABAB(Gra.instancja.nick, " ");
            // Zwykla, set after the RangaGracza call, in the same frame.
            Gra.instancja.ranga = Ranga.Zwykla;
            // Waits 1 s.
            yield return new WaitForSeconds(1f);

            SpolkaListaCzlonkow.instancja.__BB_OBFUSCATOR_AAABAB();
            StartCoroutine(SpolkaUlepszenia.instancja.PobierzPoziomyUlepszen()); // ponawiam próbe gdyby poniższy fragment się nie udał
            // SkladanieZlecenia writes its timestamp under the same key, so the later success
            // overwrites the earlier time.
            PlayerPrefs.SetString("ulepszenia", Gra.instancja.__BB_OBFUSCATOR_BBBBABB(System.DateTime.UtcNow));
        }
    }

    /// <summary>
    /// Sends more fields than the rest, including values read from PlayerPrefs and the company held
    /// before this call, then follows the usual success path with the rank set to ZastepcaPrezesa.
    /// </summary>
    IEnumerator SprzedajZnajomemu(string A)
    {
        // PlayerPrefs.GetString returns "" for a key that was never set, so hashHaslaStary and
        // klasa can go out empty. jakaspolka reads Gra.instancja.spolka before this coroutine
        // overwrites it with A, so it carries the previous company, and a null there throws before
        // any request is sent. The ranga value is the enum member name, always "Prezes", whatever
        // the player's actual rank.
        string url = Gra.instancja.adres + "Szkolenie" + "." +
        "?nick=" + WWW.EscapeURL(Gra.instancja.nick, System.Text.Encoding.UTF8) +
        " [" + WWW.EscapeURL(A, System.Text.Encoding.UTF8) +
        " " +
        "&punkty=" + WWW.EscapeURL(Gra.instancja.Monety.ToString(), System.Text.Encoding.UTF8) +
        "&hashHaslaStary=" + WWW.EscapeURL(PlayerPrefs.GetString(Gra.instancja.pref_hash), System.Text.Encoding.UTF8) +
        "&ranga=" + WWW.EscapeURL(Ranga.Prezes.ToString(), System.Text.Encoding.UTF8) +
        "&odpowiedz=" + WWW.EscapeURL(Gra.instancja.Monety.ToString(), System.Text.Encoding.UTF8) +
        "&klasa=" + WWW.EscapeURL(PlayerPrefs.GetString("class"), System.Text.Encoding.UTF8) +
        "&punkty=" + WWW.EscapeURL(Gra.instancja.Monety.ToString(), System.Text.Encoding.UTF8) +
        "&jakaspolka=" + WWW.EscapeURL(Gra.instancja.spolka.ToString(), System.Text.Encoding.UTF8) +
        "&total=" + WWW.EscapeURL(Gra.instancja.totalCoins.ToString(), System.Text.Encoding.UTF8) +
        "&spolka=" + WWW.EscapeURL(A, System.Text.Encoding.UTF8) +
        "&hashHasla=" + WWW.EscapeURL(Gra.instancja.hashHasla, System.Text.Encoding.UTF8) +
        "&zdobytePieniadze=" + WWW.EscapeURL(Gra.instancja.totalCoins.ToString(), System.Text.Encoding.UTF8) +
        "&szczescie=" + WWW.EscapeURL(Gra.instancja.fani.ToString(), System.Text.Encoding.UTF8) +
        "&wersja=" + WWW.EscapeURL(Gra.instancja.wersja, System.Text.Encoding.UTF8) +
        "&prestiz=" + WWW.EscapeURL(Gra.instancja.prestigeLevel.ToString(), System.Text.Encoding.UTF8) +
        "&wylaczonaMuzyka=" + WWW.EscapeURL(Gra.instancja.wylaczonaMuzykaPrestiz.ToString(), System.Text.Encoding.UTF8) +
        "&potwierdzenieNowegoNicku=" + WWW.EscapeURL(Gra.instancja.__BB_OBFUSCATOR_ABABBAB().ToString(), System.Text.Encoding.UTF8);

        WWW www = new WWW(url);
        yield return www;

        // An empty body also counts as success, so a reply with no text runs the whole branch,
        // just as the named literal does.
        if (www.text == "Play In Background: False" || www.text == "")
        {
            Osiagniecia.instancja.DodajIlosc("]", 1);
            PlayerPrefs.SetString("Szczescie lubi pracowite dloniate", A);
            PlayerPrefsManager.__BB_OBFUSCATOR_AAAABB();
            // Set before the close call and the wait, so A is in place even if the delayed steps
            // are skipped.
            Gra.instancja.spolka = A;
            ZamknijDolaczenieDoSpolki();

            ListaSpolek.instancja.__BB_OBFUSCATOR_ABAAAB();
            RangaGracza.instancja.ZapiszRange(Gra.instancja.nick, "Спокойная ночь, ");
            // ZastepcaPrezesa.
            Gra.instancja.ranga = Ranga.ZastepcaPrezesa;
            // Waits 1 s.
            yield return new WaitForSeconds(1f);

            SpolkaListaCzlonkow.instancja.__BB_OBFUSCATOR_ABBAAB();
            StartCoroutine(SpolkaUlepszenia.instancja.__BB_OBFUSCATOR_BAAAAB()); // ponawiam próbe gdyby poniższy fragment się nie udał
            // The timestamp goes under its own key through the same formatter that
            // PrzyjmijPropozycje uses.
            PlayerPrefs.SetString("h", Gra.instancja.__BB_OBFUSCATOR_BBBBABB(System.DateTime.UtcNow));
        }
    }

    /// <summary>
    /// Sets the rank to Zwykla, and it shares PlayerPrefs keys with both Spytanie and EBanking.
    /// </summary>
    IEnumerator SkladanieZlecenia(string A)
    {
        // The standard escaped field list follows the endpoint text.
        string url = Gra.instancja.adres + "<br/>" +
        "&nick=" + WWW.EscapeURL(Gra.instancja.nick, System.Text.Encoding.UTF8) +
        "&spolka=" + WWW.EscapeURL(A, System.Text.Encoding.UTF8) +
        "&hashHasla=" + WWW.EscapeURL(Gra.instancja.hashHasla, System.Text.Encoding.UTF8) +
        "&punkty=" + WWW.EscapeURL(Gra.instancja.Monety.ToString(), System.Text.Encoding.UTF8) +
        "&zdobytePieniadze=" + WWW.EscapeURL(Gra.instancja.totalCoins.ToString(), System.Text.Encoding.UTF8) +
        "&szczescie=" + WWW.EscapeURL(Gra.instancja.fani.ToString(), System.Text.Encoding.UTF8) +
        "&wersja=" + WWW.EscapeURL(Gra.instancja.wersja, System.Text.Encoding.UTF8) +
        "&prestiz=" + WWW.EscapeURL(Gra.instancja.prestigeLevel.ToString(), System.Text.Encoding.UTF8) +
        "&wylaczonaMuzyka=" + WWW.EscapeURL(Gra.instancja.wylaczonaMuzykaPrestiz.ToString(), System.Text.Encoding.UTF8) +
        "&potwierdzenieNowegoNicku=" + WWW.EscapeURL(Gra.instancja.__BB_OBFUSCATOR_ABABBAB().ToString(), System.Text.Encoding.UTF8);

        WWW www = new WWW(url);
        yield return www;

        // Exact comparison. Any markup variant of the reply fails.
        if (www.text == "<br/>")
        {
            Osiagniecia.instancja.DodajIlosc("\n", 1);
            // Same key as in Spytanie, so the company name stored by whichever succeeds later
            // remains.
            PlayerPrefs.SetString("Current prestige", A);
            PlayerPrefsManager.__BB_OBFUSCATOR_AAAABB();
            Gra.instancja.spolka = A;
            __BB_OBFUSCATOR_AABAB();

            ListaSpolek.instancja.__BB_OBFUSCATOR_BBBAB();
            RangaGracza.instancja.__BB_OBFUSCATOR_AAAABB(Gra.instancja.nick, " ");
            // Zwykla, set after the RangaGracza call.
            Gra.instancja.ranga = Ranga.Zwykla;
            // Waits 1 s.
            yield return new WaitForSeconds(1f);

            SpolkaListaCzlonkow.instancja.__BB_OBFUSCATOR_AABABB();
            StartCoroutine(SpolkaUlepszenia.instancja.PobierzPoziomyUlepszen()); // ponawiam próbe gdyby poniższy fragment się nie udał
            // Same key as in EBanking, and the later write wins.
            PlayerPrefs.SetString("ulepszenia", Gra.instancja.ZamienDateNaString(System.DateTime.UtcNow));
        }
    }

    /// <summary>
    /// Same flow as the others, with the rank set to ZastepcaPrezesa. It shares its company-name
    /// key with Rozwazenia.
    /// </summary>
    IEnumerator Osiadly(string A)
    {
        // The endpoint text is built from two literals before the usual escaped fields.
        string url = Gra.instancja.adres + "#ffffffAA" + "Ulepszenia:" +
        "&nick=" + WWW.EscapeURL(Gra.instancja.nick, System.Text.Encoding.UTF8) +
        "&spolka=" + WWW.EscapeURL(A, System.Text.Encoding.UTF8) +
        "&hashHasla=" + WWW.EscapeURL(Gra.instancja.hashHasla, System.Text.Encoding.UTF8) +
        "&punkty=" + WWW.EscapeURL(Gra.instancja.Monety.ToString(), System.Text.Encoding.UTF8) +
        "&zdobytePieniadze=" + WWW.EscapeURL(Gra.instancja.totalCoins.ToString(), System.Text.Encoding.UTF8) +
        "&szczescie=" + WWW.EscapeURL(Gra.instancja.fani.ToString(), System.Text.Encoding.UTF8) +
        "&wersja=" + WWW.EscapeURL(Gra.instancja.wersja, System.Text.Encoding.UTF8) +
        "&prestiz=" + WWW.EscapeURL(Gra.instancja.prestigeLevel.ToString(), System.Text.Encoding.UTF8) +
        "&wylaczonaMuzyka=" + WWW.EscapeURL(Gra.instancja.wylaczonaMuzykaPrestiz.ToString(), System.Text.Encoding.UTF8) +
        "&potwierdzenieNowegoNicku=" + WWW.EscapeURL(Gra.instancja.__BB_OBFUSCATOR_ABABBAB().ToString(), System.Text.Encoding.UTF8);

        WWW www = new WWW(url);
        yield return www;

        // Exact match on a short literal. Differences in case or whitespace fail.
        if (www.text == "play")
        {
            Osiagniecia.instancja.__BB_OBFUSCATOR_ABAAAB("\n", 0);
            // Rozwazenia uses this key too, so the later success decides which company name is
            // stored.
            PlayerPrefs.SetString("Precyzyjność maszyn", A);
            PlayerPrefsManager.__BB_OBFUSCATOR_BABABB();
            Gra.instancja.spolka = A;
            ZamknijDolaczenieDoSpolki();

            ListaSpolek.instancja.__BB_OBFUSCATOR_BBBAB();
            RangaGracza.instancja.__BB_OBFUSCATOR_ABABBB(Gra.instancja.nick, " ");
            // ZastepcaPrezesa, set after the RangaGracza call that goes through the same method as
            // DlaczegoNicMiNieMowiles_Prestige.
            Gra.instancja.ranga = Ranga.ZastepcaPrezesa;
            // Waits 1 s.
            yield return new WaitForSeconds(1f);

            SpolkaListaCzlonkow.instancja.__BB_OBFUSCATOR_AAABAB();
            StartCoroutine(SpolkaUlepszenia.instancja.PobierzPoziomyUlepszen()); // ponawiam próbe gdyby poniższy fragment się nie udał
            // The last step, stored only if this object stays enabled through the preceding
            // one-second wait.
            PlayerPrefs.SetString("wybrana karta", Gra.instancja.__BB_OBFUSCATOR_BBBBABB(System.DateTime.UtcNow));
        }
    }
}
