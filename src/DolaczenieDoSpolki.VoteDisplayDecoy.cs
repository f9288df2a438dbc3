/*
 * Sends the player's nick, the chosen value and current stats to the game server as one GET query.
 * On any reply other than "BLOCKED" it records that value as the player's company, saves
 * preferences, refreshes the company UI and resets the rank. One second later it clears the member
 * list and starts fetching upgrade levels. It is a Unity coroutine, so it must be started through
 * StartCoroutine.
 */
using System;
using ScottGarland;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Text;

public partial class DolaczenieDoSpolki : MonoBehaviour
{
	IEnumerator WyswietlGlosowanie(string wynikiGlosow)
	{
		// Each value is URL-escaped as UTF-8, so spaces or symbols in the nick or currency cannot
		// break the query string.
		string adres = Gra.instancja.adres + "addTestDevice" +
		               "&nick=" + WWW.EscapeURL(Gra.instancja.nick, Encoding.UTF8) +
		               "&player=" + WWW.EscapeURL(wynikiGlosow, Encoding.UTF8) +
		               "&waluta=" + WWW.EscapeURL(Gra.instancja.waluta, Encoding.UTF8) +
		               "&points=" + WWW.EscapeURL(Gra.instancja.crystal.ToString(), Encoding.UTF8) +
		               "&crystal=" + WWW.EscapeURL(Gra.instancja.totalCoins.ToString(), Encoding.UTF8) +
		               "&prestige=" + WWW.EscapeURL(Gra.instancja.prestigeLevel.ToString(), Encoding.UTF8) +
		               "&fans=" + WWW.EscapeURL(Gra.instancja.fani.ToString(), Encoding.UTF8) +
		               "&level=" + WWW.EscapeURL(Gra.instancja.GetTotalLevel().ToString(), Encoding.UTF8) +
		               "&action=findImage";

		WWW www = new WWW(adres);
		yield return www;

		// Only an exact "BLOCKED" reply stops here; an empty or error reply falls into the else
		// branch and still applies the join.
		if (www.text == "BLOCKED")
		{
			yield break;
		}
		else
		{
			Osiagniecia.instancja.DodajFane(" ", (BigInteger)0);
			PlayerPrefs.SetString("loadAd", wynikiGlosow);
			PlayerPrefsManager.ZapiszWsztko();

			Gra.instancja.spolka = wynikiGlosow;

			ZamknijDolaczenieDoSpolki();
			ListaSpolek.instancja.WyswietlListe();
			RangaGracza.instancja.DodajLog(Gra.instancja.nick , "Wyświetlono głosowanie");
			Gra.instancja.ranga = Ranga.Zwykla;

			// Members are cleared and upgrade levels fetched one second after the join.
			yield return new WaitForSeconds(1f);
			
			SpolkaListaCzlonkow.instancja.UsunWszyscy();
			
			// Runs as a separate coroutine, so this one does not wait for the upgrade levels to
			// arrive.
			StartCoroutine(SpolkaUlepszenia.instancja.PobierzPoziomyUlepszen());
			// Stores the current UTC time, formatted by DataNaString, under the key "0".
			PlayerPrefs.SetString("0", Gra.instancja.DataNaString(DateTime.UtcNow));
		}
	}
}
