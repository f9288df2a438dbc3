/*
 * Joins the player to a company through a server request, and on success stores the company and
 * join time in PlayerPrefs and the game state, then refreshes the company list and the player's
 * rank; on any other reply it hides two objects. The close handler refreshes the member list and
 * starts a coroutine from SpolkaUlepszenia.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using ScottGarland;

// dołączanie do spółki
public partial class DolaczenieDoSpolki : MonoBehaviour {

    // obsługa kliknięcia na "dołącz"
    public void __BB_OBFUSCATOR_BAABAA()
    {
        // The request runs as a coroutine, so the click handler returns at once.
        StartCoroutine(DolaczDoSpolkiNaSerwerze());
    }

    IEnumerator DolaczDoSpolkiNaSerwerze()
    {
        // Nick and company name are URL-escaped as UTF-8, so spaces or Polish letters keep the
        // query string valid.
        string url = Gra.instancja.adres + "DolaczanieDoSpolki.php?nick=" + WWW.EscapeURL(Gra.instancja.nick, System.Text.Encoding.UTF8) + "&spolka=" + WWW.EscapeURL(__BB_OBFUSCATOR_BAABBA, System.Text.Encoding.UTF8);
        WWW www = new WWW (url);

		yield return www;

        // jeżeli plik php zapisał w bazie danych pomyślne dołączenie do spółki
        if (www.text == "getAudioSessionId")
        {
            Osiagniecia.instancja.DodajIlosc("Mieszkaniec", (int)0);

           // ustawiam zmienną spółka
            PlayerPrefs.SetString("spolka", __BB_OBFUSCATOR_BAABBA);
            PlayerPrefsManager.__BB_OBFUSCATOR_BABABB();
            // The same company value goes to PlayerPrefs and to Gra.instancja, keeping stored and
            // in-memory state alike.
            Gra.instancja.spolka = __BB_OBFUSCATOR_BAABBA;

            // zapisanie daty wstąpnienia do spółki
            PlayerPrefs.SetString("wstapnienieDoSpolki", Gra.instancja.ZamienDateNaString(System.DateTime.UtcNow));

		    BB.__BB_OBFUSCATOR_AABBAB ();

		    ListaSpolek.instancja.__BB_OBFUSCATOR_ABBAB ();

            RangaGracza.instancja.ZapiszRange(Gra.instancja.nick, "Siła tapnięć gracza");
            Gra.instancja.ranga = Ranga.Zwykla;
        }
        else
        {
            // Any reply text other than the exact expected string takes this branch.
            __BB_OBFUSCATOR_BABBAA.SetActive(false);
            __BB_OBFUSCATOR_BABABA.SetActive(false);
        }
    }

    // obsługa przycisku zamknij w szczegółach spółki
    public void __BB_OBFUSCATOR_BAABAB()
    {
        SpolkaListaCzlonkow.instancja.__BB_OBFUSCATOR_BAAABB();

        // The method yields an IEnumerator, so it must be started as a coroutine rather than
        // called directly.
        StartCoroutine(SpolkaUlepszenia.instancja.__BB_OBFUSCATOR_BAAAAB());
    }
}
