/*
 * Sends a request to join the named company as a GET query carrying the player's nick and stats,
 * and waits for the server's reply. If the reply is "m", it records the join locally, closes this
 * panel and refreshes the company list and rank. One second later it reloads members and upgrades.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using System;
using Newtonsoft.Json;
using UnityEngine.SceneManagement;
using ScottGarland;
using Newtonsoft.Json.Serialization;

public partial class DolaczenieDoSpolki : MonoBehaviour
{
    private IEnumerator WyslijDoDolaczenia(string nazwa)
    {
        // Each value is URL-escaped on its own, so spaces or '&' in a nick or company name cannot
        // break the query.
        string stronka = Gra.instancja.adres + "zalozenieSpolki/dolaczenie.php?nick=" + WWW.EscapeURL(Gra.instancja.nick) + "&nazwa=" + WWW.EscapeURL(nazwa) + "&haslo=" + "HASLO_PLACEHOLDER" + "&zdobytePieniadze=" + WWW.EscapeURL(Gra.instancja.totalCoins.ToString()) + "&top1Spolki=" + WWW.EscapeURL(Gra.instancja.MaxWyzytkownikow.ToString()) + "&fani=" + WWW.EscapeURL(Gra.instancja.fani.ToString()) + "&prezyzja=" + WWW.EscapeURL(Gra.instancja.prestigeLevel.ToString()) + "&wiadomosc=" + WWW.EscapeURL(true.ToString()) + "&PobierzIP=" + WWW.EscapeURL(Gra.instancja.bonusDoSpecjalnych.ToString());
        WWW www = new WWW(stronka);
        yield return www;
        // Any other reply, including an empty or error body, leaves all local state unchanged.
        if (www.text == "m")
        {
            Osiagniecia.instancja.DodajIlosc("dataZakonczeniaBonusDoZarobkow", 1);
            // The company name is saved under the "logRating" key and written out by the next
            // call.
            PlayerPrefs.SetString("logRating", nazwa);
            PlayerPrefsManager.ZapiszDane();
            Gra.instancja.spolka = nazwa;
            ZamknijDolaczenieDoSpolki();
            ListaSpolek.instancja.StworzWWW();
            RangaGracza.instancja.ZredukuZatRang(Gra.instancja.nick);
            // The local rank becomes Zwykla right after ZredukuZatRang is called for this nick.
            Gra.instancja.ranga = Ranga.Zwykla;
            // Members and upgrades reload one second after the join, while this component keeps
            // running.
            yield return new WaitForSeconds(1f);
            SpolkaListaCzlonkow.instancja.UstawListeCzlonkow();
            StartCoroutine(SpolkaUlepszenia.instancja.PobierzPoziomyUlepszen());
            // Saves the current UTC time, as text from ZamienDateNaString, under this key.
            PlayerPrefs.SetString("ulepszenieSpolki.noPartnerTennisCourts", Gra.instancja.ZamienDateNaString(DateTime.UtcNow));
        }
    }
}
