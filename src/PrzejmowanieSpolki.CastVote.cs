/*
 * Sends the player's vote in a company takeover to the server as a GET request, then hides the
 * takeover panel and stores the vote time locally.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System;

public partial class PrzejmowanieSpolki : MonoBehaviour {

    /// <summary>
    /// Run as a coroutine so the request can be awaited across frames.
    /// </summary>
    public IEnumerator Glosuj()
    {
        DateTime dataI = DateTime.UtcNow;

        string url1 = Gra.instancja.adres + "ZapiszGlos.php?" + "spolka=" + WWW.EscapeURL(Gra.instancja.spolka, System.Text.Encoding.UTF8) + "&data=" + WWW.EscapeURL(Gra.instancja.ZamienDateNaString(dataI), System.Text.Encoding.UTF8) + "&glos=" + WWW.EscapeURL(osobyWSpolce.options[osobyWSpolce.value].text, System.Text.Encoding.UTF8) +
           "&glosujacy=" + WWW.EscapeURL(Gra.instancja.nick, System.Text.Encoding.UTF8);
        WWW www1 = new WWW(url1);
        // Code after this runs once the request ends, whatever the server returns.
        yield return www1;
        przejmowanieSpolki.SetActive(false);
        // Stores the time after the request ends, not the time sent as data.
        PlayerPrefs.SetString("Ostatni mój głos", Gra.instancja.ZamienDateNaString(DateTime.UtcNow));
        PlayerPrefsManager.Save();
    }
}
