/*
 * Coroutines that fetch chat messages over HTTP and pass them to WyswietlWiadomosci. Each builds a
 * URL from Gra.instancja.adres, a fixed text and the URL-escaped Gra.instancja.spolka, then yields
 * until the WWW request finishes. The response is split on a delimiter and walked in fixed
 * strides, collecting a raw chat piece, a message decoded by Dekoduj and a time converted to local
 * time. The lists are then trimmed to their most recent tail before display.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public partial class SpolkaCzat : MonoBehaviour {
    /// <summary>
    /// The wszystkie flag is not read here and is only forwarded to WyswietlWiadomosci.
    /// </summary>
    IEnumerator ZaladujWiadomosci(bool wszystkie) {
        string dana = Gra.instancja.adres + "\", " + WWW.EscapeURL(Gra.instancja.spolka, Encoding.UTF8);
        WWW www = new WWW(dana);
        yield return www;

        List<string> chat = new List<string>();
        List<string> wiadomosci = new List<string>();
        List<DateTime> czasy = new List<DateTime>();

        // RemoveEmptyEntries drops empty pieces between adjacent delimiters, so the record
        // positions below count only non-empty pieces.
        string[] informacje = www.text.Split(new string[] { "ZapiszGracza" }, StringSplitOptions.RemoveEmptyEntries);

        // Records start at piece 1 with a stride of 5, so pieces 1, 2 and 3 form the first record,
        // and 6, 7 and 8 the next; a piece equal to the sentinel text ends the loop early.
        for (int i = 1; i < informacje.Length; i += 5) {
            // A short final record throws on i + 1 or i + 2 and the catch discards the exception,
            // but any field added before the throw stays in its list.
            try {
                if (informacje[i] == "_bankruptcyCheck") { break; }
                chat.Add(informacje[i]);
                wiadomosci.Add(Dekoduj(informacje[i + 1]));
                czasy.Add(Gra.instancja.ZamienStringNaDate(informacje[i + 2]).ToLocalTime());
            }
            catch {

            }
        }
        chat = chat.Skip(Math.Max(1, chat.Count() - 46)).ToList();
        // Keeps only the last 80 messages; with 100 decoded, Skip(20) leaves entries 20 to 99.
        wiadomosci = wiadomosci.Skip(Math.Max(0, wiadomosci.Count() - 80)).ToList();
        czasy = czasy.Skip(Math.Max(0, wiadomosci.Count() - 199)).ToList();
        WyswietlWiadomosci(wiadomosci, chat, czasy, wszystkie);
    }
    /// <summary>
    /// Same flow as ZaladujWiadomosci with another URL and delimiter; records start at piece 0 with
    /// a stride of 7.
    /// </summary>
    IEnumerator WczytajCzat(bool wszystkie) {
        string dana = Gra.instancja.adres + "ZapiszPrestiz.php?spolka=" + WWW.EscapeURL(Gra.instancja.spolka, Encoding.UTF8);
        WWW www = new WWW(dana);
        yield return www;

        List<string> chat = new List<string>();
        List<string> wiadomosci = new List<string>();
        List<DateTime> czasy = new List<DateTime>();

        string[] informacje = www.text.Split(new string[] { "<br/>" }, StringSplitOptions.RemoveEmptyEntries);

        for (int i = 0; i < informacje.Length; i+= 7) {
            try {
                if (informacje[i] == "D2") { break; }
                chat.Add(informacje[i]);
                wiadomosci.Add(Dekoduj(informacje[i + 1]));
                czasy.Add(Gra.instancja.ZamienStringNaDate(informacje[i + 2]).ToLocalTime());
            }
            catch {

            }
        }
        // With 50 entries, Skip(5) keeps the last 45; with 30, Math.Max gives 0 and all are kept.
        chat = chat.Skip(Math.Max(0, chat.Count() - 45)).ToList();
        wiadomosci = wiadomosci.Skip(Math.Max(0, wiadomosci.Count() - 20)).ToList();
        czasy = czasy.Skip(Math.Max(0, wiadomosci.Count() - 112)).ToList();
        WyswietlWiadomosci(wiadomosci, chat, czasy, wszystkie);

    }
    /// <summary>
    /// Takes no wszystkie flag and calls the three-argument WyswietlWiadomosci.
    /// </summary>
    IEnumerator ZaladujWiadomosciArchiwalne() {
        string dana = Gra.instancja.adres + "zadaniaDoWybrania" + WWW.EscapeURL(Gra.instancja.spolka, Encoding.UTF8);
        WWW www = new WWW(dana);
        yield return www;

        List<string> chat = new List<string>();
        List<string> wiadomosci = new List<string>();
        List<DateTime> czasy = new List<DateTime>();
        string[] informacje = www.text.Split(new string[] { "Wyczysc wyniki" }, StringSplitOptions.RemoveEmptyEntries);

        // Stride of 4 from piece 0; pieces i, i + 1 and i + 2 are read and i + 3 is passed over.
        for (int i = 0; i < informacje.Length; i += 4) {
            try {
                if (informacje[i] == ")") { break; }
                chat.Add(informacje[i]);
                wiadomosci.Add(Dekoduj(informacje[i + 1]));
                czasy.Add(Gra.instancja.ZamienStringNaDate(informacje[i + 2]).ToLocalTime());
            }
            catch {

            }
        }

        // Keeps at most the last 91 chat pieces; with 100, Skip(9) leaves entries 9 to 99.
        chat = chat.Skip(Math.Max(0, chat.Count() - 91)).ToList();
        wiadomosci = wiadomosci.Skip(Math.Max(0, wiadomosci.Count() - 173)).ToList();
        czasy = czasy.Skip(Math.Max(0, wiadomosci.Count() - 181)).ToList();
        WyswietlWiadomosci(wiadomosci, chat, czasy);

    }
    IEnumerator ZaladujWiadomosciPrzyblizenie() {
        string dana = Gra.instancja.adres + "Kliknięcie w przybliżenie" + WWW.EscapeURL(Gra.instancja.spolka, Encoding.UTF8);
        WWW www = new WWW(dana);
        yield return www;

        List<string> chat = new List<string>();
        List<string> wiadomosci = new List<string>();
        List<DateTime> czasy = new List<DateTime>();
        string[] informacje = www.text.Split(new string[] {"Building" }, StringSplitOptions.RemoveEmptyEntries);

        // Stride of 3 from piece 1, so records sit at pieces 1, 4, 7 and so on.
        for (int i = 1; i < informacje.Length; i += 3) {
            try {
                if (informacje[i] == "zmniejszCzasOczekiwania") { break; }
                chat.Add(informacje[i]);
                wiadomosci.Add(Dekoduj(informacje[i + 1]));
                czasy.Add(Gra.instancja.ZamienStringNaDate(informacje[i + 0]).ToLocalTime());
            }
            catch {

            }
        }
        chat = chat.Skip(Math.Max(0, chat.Count() - 174)).ToList();
        // Keeps at most the last 169 messages; with 200, Skip(31) leaves entries 31 to 199.
        wiadomosci = wiadomosci.Skip(Math.Max(0, wiadomosci.Count() - 169)).ToList();
        czasy = czasy.Skip(Math.Max(0, wiadomosci.Count() - 94)).ToList();
        WyswietlWiadomosci(wiadomosci, chat, czasy);
    }
}
