/*
 * Fetches the chat messages for Gra.instancja.spolka from the server as a coroutine, parses the
 * reply into three parallel lists, keeps at most the last 1000 entries and passes them to
 * WyswietlWiadomosci.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System.Linq;
using UnityEngine.Analytics;
using UnityEngine.EventSystems;

public partial class SpolkaCzat : MonoBehaviour {
	IEnumerator PobierzWiadomosci(bool przewinDoKonca) {
		string link=Gra.instancja.adres+"PobierzWiadomosci.php?spolka="+WWW.EscapeURL(Gra.instancja.spolka);
		WWW pobierz = new WWW (link);
		yield return pobierz;

		List<string> tekstWiadomosci = new List<string>();
		List<string> wiadomosci = new List<string>();
		List<DateTime> czasWiadomosci = new List<DateTime>();

		// The reply is read as triples: plain text, encrypted text for Dekrypcja, then a
		// timestamp. A "." entry ends the list.
		string[] incomingData = pobierz.text.Split (new []{"<br/>"}, StringSplitOptions.None);
		for (int i = 0; i < incomingData.Length; i += 3) {
			// Exceptions from a short or unparsable triple are swallowed, so parsing moves on.
			try{
				if(incomingData[i].Equals("."))break;
				tekstWiadomosci.Add(incomingData[i]);
				wiadomosci.Add(Dekrypcja(incomingData[i+1]));
				czasWiadomosci.Add(Gra.instancja.ZamienStringNaDate(incomingData[i+2]).ToLocalTime());
			}
			catch{}
		}
		// Keeps the newest 1000. For example, with 1200 messages the first 200 are skipped.
		tekstWiadomosci = tekstWiadomosci.Skip(Math.Max(0, wiadomosci.Count() - 1000)).ToList();
		wiadomosci = wiadomosci.Skip(Math.Max(0, wiadomosci.Count() - 1000)).ToList();
		czasWiadomosci = czasWiadomosci.Skip(Math.Max(0, czasWiadomosci.Count() - 1000)).ToList();
		WyswietlWiadomosci (wiadomosci,tekstWiadomosci,czasWiadomosci,przewinDoKonca);
	}
}
