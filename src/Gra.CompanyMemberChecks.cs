/*
 * Checks with the server for the current company's member list and the player's rank, and reacts
 * to what it gets back. Two coroutines read the member list the same way: drop the first
 * character, split on newlines, drop the last piece, and read records four entries apart. An
 * expulsion or departure of another member produces one mail message, and a PlayerPrefs key
 * remembers it so it is not sent again. The rank coroutine sets the ranga field and can then show
 * the company options.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using UnityEngine;
using TMPro;

public partial class Gra : MonoBehaviour
{
	private IEnumerator SprawdzCzlonkowSpolkiWWW()
	{
		string url = Gra.instancja.adres + "ListaCzlonkowSpolki.php?spolka=" + WWW.EscapeURL(Gra.instancja.spolka, Encoding.UTF8);
		WWW www = new WWW(url);
		yield return www;
		// The server separates lines with <br/> tags. Turning them into newlines lets one Split
		// produce the list of entries.
		string odpowiedz = www.text.Replace("<br/>", "\n");
		// A response of one character or less is treated as having no members, and nothing
		// happens.
		if (odpowiedz.Length > 1)
		{
			odpowiedz = odpowiedz.Remove(0, 1);
			List<string> czlonkowie = odpowiedz.Split('\n').ToList<string>();
			// The piece after the final separator is discarded, so only full entries remain.
			czlonkowie.RemoveAt(czlonkowie.Count - 1);
			int g;
			// Both passes step by 4 over the records; entry g+1 is the status of name g.
			for (g = 0; g < czlonkowie.Count; g += 4)
			{
				// When the player's own record is marked as expelled, the stored company is
				// cleared and saved. If the company tabs are open, they are swapped for the bottom
				// menu.
				if (czlonkowie[g + 1] == "Wyrzucony" && this.nick == czlonkowie[g])
				{
					Poczta.instancja.DodajWiadomosc("Zostałeś wyrzucony ze spółki.", false, false, string.Empty, string.Empty, string.Empty, string.Empty);
					this.spolka = string.Empty;
					PlayerPrefs.SetString("Spolka", string.Empty);
					PlayerPrefsManager.Save();
					if (this.spolkaZakladki.activeInHierarchy)
					{
						this.spolkaZakladki.SetActive(false);
						this.dolneMenu.SetActive(true);
					}
				}
			}
			for (int i = 0; i < czlonkowie.Count; i += 4)
			{
				// The scan stops at the player's own record, so only members listed before it are
				// reported.
				if (czlonkowie[i] == this.nick)
				{
					break;
				}
				if (czlonkowie[i + 1] == "Wyrzucony")
				{
					string klucz = czlonkowie[i] + " zostal wyrzucony ze spolki " + this.spolka;
					// The key records that this expulsion in this company was already announced,
					// so later polls skip it.
					if (!PlayerPrefs.HasKey(klucz))
					{
						if (this.nick != czlonkowie[i])
						{
							Poczta.instancja.DodajWiadomosc("/1/ został wyrzucony ze spółki.", true, false, czlonkowie[i], string.Empty, string.Empty, string.Empty);
						}
						PlayerPrefs.SetString(klucz, "tak");
						PlayerPrefsManager.Save();
					}
				}
			}
		}
	}

	private IEnumerator PobierzRangeGraczaWWW(bool wyswietlOpcje)
	{
		string url = string.Concat(new string[]
		{
			Gra.instancja.adres,
			"PobierzRangeGracza.php?spolka=",
			WWW.EscapeURL(this.spolka, Encoding.UTF8),
			"&Nick=",
			WWW.EscapeURL(this.nick, Encoding.UTF8)
		});
		WWW www = new WWW(url);
		yield return www;
		string odpowiedz = www.text;
		// Any answer not matched below falls back to Zwykla.
		if (odpowiedz == "Zwykla")
		{
			this.ranga = Ranga.Zwykla;
		}
		else if (odpowiedz == "ZastepcaPrezesa")
		{
			this.ranga = Ranga.ZastepcaPrezesa;
		}
		else if (odpowiedz == "Prezes")
		{
			this.ranga = Ranga.Prezes;
			// A flag marks the player as president of this company, and a president login is then
			// saved through Spolka.
			PlayerPrefs.SetString("ZostalemPrezesem" + Gra.instancja.spolka, "tak");
			PlayerPrefs.Save();
			base.StartCoroutine(Spolka.instancja.ZapiszLogowaniePrezesaWWW());
		}
		else
		{
			this.ranga = Ranga.Zwykla;
		}
		if (wyswietlOpcje)
		{
			Spolka.instancja.WyswietlOpcje();
		}
		yield break;
	}

		private IEnumerator ListaCzlonkowSpolkiPobierzDane()
		{
		string url = instancja.adres + "ListaCzlonkowSpolki.php?spolka=" + WWW.EscapeURL(instancja.spolka, new System.Text.UTF8Encoding());
		WWW wynik = new WWW(url);
		yield return wynik;
		string odpowiedz  = wynik.text.Replace("<br/>", "\n");
		odpowiedz = odpowiedz.Remove(0, 1);
		var listaNadzorcowZPlikowNadzoru  = odpowiedz.Split(new char[] {'\n'}).ToList();
		listaNadzorcowZPlikowNadzoru.RemoveAt(listaNadzorcowZPlikowNadzoru.Count - 1);
		for (int i = 0; i < listaNadzorcowZPlikowNadzoru.Count;i += 4)
		{
			if (listaNadzorcowZPlikowNadzoru[i] == nick)
			{
				break;
			}
			// Members marked Wyszedl get the same one-time notice as expulsions, under a separate
			// key.
			if (listaNadzorcowZPlikowNadzoru[i + 1] == "Wyszedl")
			{
				string klucz = listaNadzorcowZPlikowNadzoru[i] + " opuscil Spolke " + instancja.spolka;
				if (!PlayerPrefs.HasKey(klucz))
				{
					Poczta.instancja.DodajWiadomosc("/1/ opuścił spółkę.", true, false, listaNadzorcowZPlikowNadzoru[i], string.Empty, string.Empty, string.Empty);
					PlayerPrefs.SetString(klucz, "tak");
					PlayerPrefsManager.Save();
				}
			}
		}
		}
}
