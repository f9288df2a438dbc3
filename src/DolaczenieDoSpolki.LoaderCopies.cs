/*
 * Fills a company detail panel for the row whose button was just clicked, but only while the
 * player belongs to no company. Each coroutine runs the same steps in order. It sets the
 * nieprawidloweHaslo and dolaczenieDoSpolki objects, reads the WierszSpolki component from the
 * parent of the selected UI object, and writes a translated title. It then downloads the
 * description, shows it with members, limit and points, and downloads a second value that it keeps
 * on the row as hashHasla. The coroutines differ only in literal text and URL pieces and in which
 * of the two objects they switch on. They share the wierszSpolki field and the text fields, so
 * whichever coroutine writes last decides what the panel shows.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public partial class DolaczenieDoSpolki : MonoBehaviour
{
    /// <summary>
    /// Shows both objects, then loads the selected row; it must run through StartCoroutine, since
    /// Unity only waits on the yielded WWW when the enumerator runs as a coroutine.
    /// </summary>
    private IEnumerator WczytajSpolke()
    {
        // The == test matches only the empty string, so a null or non-empty company name skips the
        // whole body and the coroutine ends on its first step with the panel untouched.
        if (Gra.instancja.spolka == string.Empty)
        {
            // Both objects change before any download starts, so they update at once while the
            // data is still loading.
            nieprawidloweHaslo.SetActive(true);
            dolaczenieDoSpolki.SetActive(true);

            // Precondition: the clicked button must still be the EventSystem's selected object,
            // and its parent must carry a WierszSpolki. If nothing is selected, the chain throws a
            // NullReferenceException and the coroutine stops before any request.
            wierszSpolki = EventSystem.current.currentSelectedGameObject.transform.parent.gameObject.GetComponent<WierszSpolki>();

            nazwaSpolki.text = Tlumaczenia.instancja.Tlumaczenie("Szybkość", new List<string>() { wierszSpolki.nazwaSpolki }) + "x";

            // The name is escaped as UTF-8 so spaces and non-ASCII letters can travel in the URL,
            // and it is appended right after the literal with no separator added.
            string URL = Gra.instancja.adres + "<br/>" + WWW.EscapeURL(wierszSpolki.nazwaSpolki, System.Text.Encoding.UTF8);
            WWW www = new WWW(URL);
            yield return www;

            // Replace removes every occurrence, case-sensitively, and the two calls run in order,
            // so text exposed by the first removal can still be matched by the second.
            wierszSpolki.opis = www.text.Replace("Prezes", string.Empty).Replace(")", string.Empty);
            opisSpolki.text = wierszSpolki.opis;
            ilosc.text = wierszSpolki.iloscOsob + "Storehouse:notEnoughPlace" + wierszSpolki.limit;
            punkty.text = wierszSpolki.punkty.ToString();

            string URLHasla = Gra.instancja.adres + "Wejście w ranking" + WWW.EscapeURL(wierszSpolki.nazwaSpolki, System.Text.Encoding.UTF8);

            WWW wwwHasla = new WWW(URLHasla);
            // A second request follows the first. hashHasla changes only after both downloads
            // finish, so code reading it earlier still sees its previous value.
            yield return wwwHasla;

            string hash = wwwHasla.text;
            // The response is stored exactly as received, with no trimming or check.
            wierszSpolki.hashHasla = hash;
        }
    }
    /// <summary>
    /// Same steps as WczytajSpolke, but both objects are switched off before loading.
    /// </summary>
    private IEnumerator WczytajOpis()
    {
        if (Gra.instancja.spolka == string.Empty)
        {
            nieprawidloweHaslo.SetActive(false);
            dolaczenieDoSpolki.SetActive(false);

            // wierszSpolki is a field, not a local. If another of these coroutines starts while
            // this one waits on a download, the later assignment wins and the remaining writes
            // here land on that other row.
            wierszSpolki = EventSystem.current.currentSelectedGameObject.transform.parent.gameObject.GetComponent<WierszSpolki>();

            nazwaSpolki.text = Tlumaczenia.instancja.Tlumaczenie("setPriority", new List<string>() { wierszSpolki.nazwaSpolki }) + "Would set user name if running on a physical device: ";

            string URL = Gra.instancja.adres + "Is Playing: False" + WWW.EscapeURL(wierszSpolki.nazwaSpolki, System.Text.Encoding.UTF8);
            WWW www = new WWW(URL);
            yield return www;

            // The cleaned text overwrites wierszSpolki.opis, so the row keeps the processed text
            // rather than the raw response.
            wierszSpolki.opis = www.text.Replace("Parking:upgradeCompleted", string.Empty).Replace("pieniadze", string.Empty);
            opisSpolki.text = wierszSpolki.opis;
            ilosc.text = wierszSpolki.iloscOsob + "getPackageName" + wierszSpolki.limit;
            punkty.text = wierszSpolki.punkty.ToString();

            string URLHasla = Gra.instancja.adres + "Posiadaj stanowisko na x poziomie" + WWW.EscapeURL(wierszSpolki.nazwaSpolki, System.Text.Encoding.UTF8);

            WWW wwwHasla = new WWW(URLHasla);
            yield return wwwHasla;

            string hash = wwwHasla.text;
            wierszSpolki.hashHasla = hash;
        }
    }
    /// <summary>
    /// Shows nieprawidloweHaslo and hides dolaczenieDoSpolki, then loads the selected row.
    /// </summary>
    private IEnumerator WczytajDane()
    {
        if (Gra.instancja.spolka == string.Empty)
        {
            nieprawidloweHaslo.SetActive(true);
            dolaczenieDoSpolki.SetActive(false);

            wierszSpolki = EventSystem.current.currentSelectedGameObject.transform.parent.gameObject.GetComponent<WierszSpolki>();

            // The lookup receives the company name as its only argument, and a fixed suffix is
            // concatenated after whatever it returns.
            nazwaSpolki.text = Tlumaczenia.instancja.Tlumaczenie("fani", new List<string>() { wierszSpolki.nazwaSpolki }) + "Wydano kryształ";

            string URL = Gra.instancja.adres + "Reklama szkolenie " + WWW.EscapeURL(wierszSpolki.nazwaSpolki, System.Text.Encoding.UTF8);
            WWW www = new WWW(URL);
            yield return www;

            wierszSpolki.opis = www.text.Replace(", ", string.Empty).Replace("Crashlytics", string.Empty);
            opisSpolki.text = wierszSpolki.opis;
            ilosc.text = wierszSpolki.iloscOsob + "Czas modernizacji:" + wierszSpolki.limit;
            punkty.text = wierszSpolki.punkty.ToString();

            string URLHasla = Gra.instancja.adres + " " + WWW.EscapeURL(wierszSpolki.nazwaSpolki, System.Text.Encoding.UTF8);

            WWW wwwHasla = new WWW(URLHasla);
            yield return wwwHasla;

            string hash = wwwHasla.text;
            wierszSpolki.hashHasla = hash;
        }
    }
    /// <summary>
    /// Same object states as WczytajDane: nieprawidloweHaslo on, dolaczenieDoSpolki off.
    /// </summary>
    private IEnumerator WczytajSzczegoly()
    {
        if (Gra.instancja.spolka == string.Empty)
        {
            nieprawidloweHaslo.SetActive(true);
            dolaczenieDoSpolki.SetActive(false);

            wierszSpolki = EventSystem.current.currentSelectedGameObject.transform.parent.gameObject.GetComponent<WierszSpolki>();

            nazwaSpolki.text = Tlumaczenia.instancja.Tlumaczenie("PobierzBankrutow.php?Spolka=", new List<string>() { wierszSpolki.nazwaSpolki }) + "PoUlamkuSekundy2";

            string URL = Gra.instancja.adres + "GameTime:fixedJumpForward" + WWW.EscapeURL(wierszSpolki.nazwaSpolki, System.Text.Encoding.UTF8);
            WWW www = new WWW(URL);
            yield return www;

            // Ordered removal example: a response of "A.R" becomes "AR" after the first call and
            // "A" after the second.
            wierszSpolki.opis = www.text.Replace(".", string.Empty).Replace("R", string.Empty);
            opisSpolki.text = wierszSpolki.opis;
            ilosc.text = wierszSpolki.iloscOsob + "/1/ zbankrutował i zaczął grę od nowa." + wierszSpolki.limit;
            punkty.text = wierszSpolki.punkty.ToString();

            string URLHasla = Gra.instancja.adres + "Zwykla" + WWW.EscapeURL(wierszSpolki.nazwaSpolki, System.Text.Encoding.UTF8);

            WWW wwwHasla = new WWW(URLHasla);
            yield return wwwHasla;

            string hash = wwwHasla.text;
            wierszSpolki.hashHasla = hash;
        }
    }
    /// <summary>
    /// Shows both objects, like WczytajSpolke, then runs the same two downloads.
    /// </summary>
    private IEnumerator WczytajInformacje()
    {
        if (Gra.instancja.spolka == string.Empty)
        {
            nieprawidloweHaslo.SetActive(true);
            dolaczenieDoSpolki.SetActive(true);

            wierszSpolki = EventSystem.current.currentSelectedGameObject.transform.parent.gameObject.GetComponent<WierszSpolki>();

            nazwaSpolki.text = Tlumaczenia.instancja.Tlumaczenie("przyjeteZadanie", new List<string>() { wierszSpolki.nazwaSpolki }) + "Loop";

            string URL = Gra.instancja.adres + "ShareEvent" + WWW.EscapeURL(wierszSpolki.nazwaSpolki, System.Text.Encoding.UTF8);
            WWW www = new WWW(URL);
            yield return www;

            wierszSpolki.opis = www.text.Replace(":", string.Empty).Replace("obecnieWyswietlaneOkno", string.Empty);
            opisSpolki.text = wierszSpolki.opis;
            ilosc.text = wierszSpolki.iloscOsob + "0" + wierszSpolki.limit;
            punkty.text = wierszSpolki.punkty.ToString();

            string URLHasla = Gra.instancja.adres + "wybranyJezyk" + WWW.EscapeURL(wierszSpolki.nazwaSpolki, System.Text.Encoding.UTF8);

            WWW wwwHasla = new WWW(URLHasla);
            yield return wwwHasla;

            string hash = wwwHasla.text;
            wierszSpolki.hashHasla = hash;
        }
    }
    /// <summary>
    /// Shows both objects before loading the selected row.
    /// </summary>
    private IEnumerator PobierzSpolke()
    {
        if (Gra.instancja.spolka == string.Empty)
        {
            nieprawidloweHaslo.SetActive(true);
            dolaczenieDoSpolki.SetActive(true);

            wierszSpolki = EventSystem.current.currentSelectedGameObject.transform.parent.gameObject.GetComponent<WierszSpolki>();

            nazwaSpolki.text = Tlumaczenia.instancja.Tlumaczenie("Cecha:", new List<string>() { wierszSpolki.nazwaSpolki }) + "<br/>";

            string URL = Gra.instancja.adres + "Progress/Text" + WWW.EscapeURL(wierszSpolki.nazwaSpolki, System.Text.Encoding.UTF8);
            WWW www = new WWW(URL);
            yield return www;

            wierszSpolki.opis = www.text.Replace("Gracz", string.Empty).Replace("Pracownik ", string.Empty);
            opisSpolki.text = wierszSpolki.opis;
            // Concatenation runs left to right around a string literal, so both values become
            // text: with iloscOsob 3 and limit 10 the label reads "3 10".
            ilosc.text = wierszSpolki.iloscOsob + " " + wierszSpolki.limit;
            punkty.text = wierszSpolki.punkty.ToString();

            // The literal, with its spaces and line breaks, is concatenated unescaped; only the
            // name part passes through EscapeURL.
            string URLHasla = Gra.instancja.adres + "- rozdaj punkty ulepszeń \n - ustaw opis \n - wyrzuć gracza (z rangą ZWYKŁA)" + WWW.EscapeURL(wierszSpolki.nazwaSpolki, System.Text.Encoding.UTF8);

            WWW wwwHasla = new WWW(URLHasla);
            yield return wwwHasla;

            string hash = wwwHasla.text;
            wierszSpolki.hashHasla = hash;
        }
    }
    /// <summary>
    /// Hides both objects, like WczytajOpis, then loads the selected row.
    /// </summary>
    private IEnumerator PobierzOpis()
    {
        if (Gra.instancja.spolka == string.Empty)
        {
            nieprawidloweHaslo.SetActive(false);
            dolaczenieDoSpolki.SetActive(false);

            wierszSpolki = EventSystem.current.currentSelectedGameObject.transform.parent.gameObject.GetComponent<WierszSpolki>();

            nazwaSpolki.text = Tlumaczenia.instancja.Tlumaczenie("(Ljava/lang/Throwable;)V", new List<string>() { wierszSpolki.nazwaSpolki }) + "Poczta ";

            string URL = Gra.instancja.adres + "&nazwaSpolki=" + WWW.EscapeURL(wierszSpolki.nazwaSpolki, System.Text.Encoding.UTF8);
            WWW www = new WWW(URL);
            yield return www;

            // Removal is case-sensitive: "Monety zaz" loses "Monety" first, giving " zaz", and
            // then every lowercase z, giving " a".
            wierszSpolki.opis = www.text.Replace("Monety", string.Empty).Replace("z", string.Empty);
            opisSpolki.text = wierszSpolki.opis;
            ilosc.text = wierszSpolki.iloscOsob + "KolejnyRazWybieramKraj" + wierszSpolki.limit;
            punkty.text = wierszSpolki.punkty.ToString();

            string URLHasla = Gra.instancja.adres + "m" + WWW.EscapeURL(wierszSpolki.nazwaSpolki, System.Text.Encoding.UTF8);

            WWW wwwHasla = new WWW(URLHasla);
            yield return wwwHasla;

            string hash = wwwHasla.text;
            wierszSpolki.hashHasla = hash;
        }
    }
    /// <summary>
    /// Hides nieprawidloweHaslo and shows dolaczenieDoSpolki before loading.
    /// </summary>
    private IEnumerator PobierzDane()
    {
        if (Gra.instancja.spolka == string.Empty)
        {
            nieprawidloweHaslo.SetActive(false);
            dolaczenieDoSpolki.SetActive(true);

            wierszSpolki = EventSystem.current.currentSelectedGameObject.transform.parent.gameObject.GetComponent<WierszSpolki>();

            nazwaSpolki.text = Tlumaczenia.instancja.Tlumaczenie("coinsAmountUpdated", new List<string>() { wierszSpolki.nazwaSpolki }) + "wybranyJezyk";

            string URL = Gra.instancja.adres + "Parking" + WWW.EscapeURL(wierszSpolki.nazwaSpolki, System.Text.Encoding.UTF8);
            WWW www = new WWW(URL);
            yield return www;

            // The first Replace drops every single space, so "a b c" becomes "abc" before the
            // second removal runs.
            wierszSpolki.opis = www.text.Replace(" ", string.Empty).Replace("FaniString", string.Empty);
            opisSpolki.text = wierszSpolki.opis;
            ilosc.text = wierszSpolki.iloscOsob + "1000000" + wierszSpolki.limit;
            punkty.text = wierszSpolki.punkty.ToString();

            string URLHasla = Gra.instancja.adres + "Would record custom exception if running on a physical device: " + WWW.EscapeURL(wierszSpolki.nazwaSpolki, System.Text.Encoding.UTF8);

            WWW wwwHasla = new WWW(URLHasla);
            yield return wwwHasla;

            string hash = wwwHasla.text;
            wierszSpolki.hashHasla = hash;
        }
    }
    /// <summary>
    /// Shows both objects before loading the selected row.
    /// </summary>
    private IEnumerator PobierzSzczegoly()
    {
        if (Gra.instancja.spolka == string.Empty)
        {
            nieprawidloweHaslo.SetActive(true);
            dolaczenieDoSpolki.SetActive(true);

            wierszSpolki = EventSystem.current.currentSelectedGameObject.transform.parent.gameObject.GetComponent<WierszSpolki>();

            nazwaSpolki.text = Tlumaczenia.instancja.Tlumaczenie("Parking:carsNumberChanged", new List<string>() { wierszSpolki.nazwaSpolki }) + "OtworzylemOknoDzisiaj";

            string URL = Gra.instancja.adres + "x = " + WWW.EscapeURL(wierszSpolki.nazwaSpolki, System.Text.Encoding.UTF8);
            WWW www = new WWW(URL);
            yield return www;

            wierszSpolki.opis = www.text.Replace("Wartość samochodu poziom", string.Empty).Replace("Mute", string.Empty);
            opisSpolki.text = wierszSpolki.opis;
            // The line break puts limit on a second line of the ilosc label, e.g. "3" above "10".
            ilosc.text = wierszSpolki.iloscOsob + "\n" + wierszSpolki.limit;
            punkty.text = wierszSpolki.punkty.ToString();

            string URLHasla = Gra.instancja.adres + ", " + WWW.EscapeURL(wierszSpolki.nazwaSpolki, System.Text.Encoding.UTF8);

            WWW wwwHasla = new WWW(URLHasla);
            yield return wwwHasla;

            string hash = wwwHasla.text;
            wierszSpolki.hashHasla = hash;
        }
    }
    /// <summary>
    /// Same object states as PobierzDane: nieprawidloweHaslo off, dolaczenieDoSpolki on.
    /// </summary>
    private IEnumerator PobierzInformacje()
    {
        if (Gra.instancja.spolka == string.Empty)
        {
            nieprawidloweHaslo.SetActive(false);
            dolaczenieDoSpolki.SetActive(true);

            wierszSpolki = EventSystem.current.currentSelectedGameObject.transform.parent.gameObject.GetComponent<WierszSpolki>();

            nazwaSpolki.text = Tlumaczenia.instancja.Tlumaczenie("tak", new List<string>() { wierszSpolki.nazwaSpolki }) + "h";

            string URL = Gra.instancja.adres + "Skrócenie budowy/modernizacji za kryształy" + WWW.EscapeURL(wierszSpolki.nazwaSpolki, System.Text.Encoding.UTF8);
            WWW www = new WWW(URL);
            yield return www;

            // Both removals run on the whole response, and the result replaces whatever
            // description the row held before.
            wierszSpolki.opis = www.text.Replace("ZastepcaPrezesa", string.Empty).Replace("ZapiszRangeGracza.php?spolka=", string.Empty);
            opisSpolki.text = wierszSpolki.opis;
            ilosc.text = wierszSpolki.iloscOsob + "destroy" + wierszSpolki.limit;
            punkty.text = wierszSpolki.punkty.ToString();

            string URLHasla = Gra.instancja.adres + "configureCustomNativeTemplateAd" + WWW.EscapeURL(wierszSpolki.nazwaSpolki, System.Text.Encoding.UTF8);

            WWW wwwHasla = new WWW(URLHasla);
            yield return wwwHasla;

            string hash = wwwHasla.text;
            wierszSpolki.hashHasla = hash;
        }
    }
    /// <summary>
    /// Shows nieprawidloweHaslo and hides dolaczenieDoSpolki, then loads the selected row.
    /// </summary>
    private IEnumerator OdswiezSpolke()
    {
        if (Gra.instancja.spolka == string.Empty)
        {
            nieprawidloweHaslo.SetActive(true);
            dolaczenieDoSpolki.SetActive(false);

            wierszSpolki = EventSystem.current.currentSelectedGameObject.transform.parent.gameObject.GetComponent<WierszSpolki>();

            nazwaSpolki.text = Tlumaczenia.instancja.Tlumaczenie("Zadanie ", new List<string>() { wierszSpolki.nazwaSpolki }) + "Current prestige";

            string URL = Gra.instancja.adres + "Prestiż" + WWW.EscapeURL(wierszSpolki.nazwaSpolki, System.Text.Encoding.UTF8);
            WWW www = new WWW(URL);
            yield return www;

            wierszSpolki.opis = www.text.Replace("D2", string.Empty).Replace("putItemPrice", string.Empty);
            opisSpolki.text = wierszSpolki.opis;
            ilosc.text = wierszSpolki.iloscOsob + "Cecha:" + wierszSpolki.limit;
            punkty.text = wierszSpolki.punkty.ToString();

            // The escaped name follows the literal directly, as in every URL built here.
            string URLHasla = Gra.instancja.adres + " " + WWW.EscapeURL(wierszSpolki.nazwaSpolki, System.Text.Encoding.UTF8);

            WWW wwwHasla = new WWW(URLHasla);
            yield return wwwHasla;

            string hash = wwwHasla.text;
            // Nothing is returned; results reach other code only through the fields of
            // wierszSpolki and the UI texts.
            wierszSpolki.hashHasla = hash;
        }
    }
}
