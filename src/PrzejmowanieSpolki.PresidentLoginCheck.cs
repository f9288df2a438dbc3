/*
 * Asks the server for a date for the current spolka; once enough time has passed, fetches the vote
 * list and either shows the vote to a player missing from it or starts resolving it, otherwise
 * starts the results check. An empty spolka or empty reply does nothing.
 */
using UnityEngine;
using System;
using System.Collections;
using UnityEngine.UI;
using System.Linq;
using System.Collections.Generic;
using TMPro;

public partial class PrzejmowanieSpolki : MonoBehaviour
{
	IEnumerator PobierzGlosy()
	{
		if (Gra.instancja.spolka != string.Empty)
		{
			string url = Gra.instancja.adres + "OstatnieLogowaniePrezesa.php?spolka=" + WWW.EscapeURL(Gra.instancja.spolka, System.Text.Encoding.UTF8);

			WWW adres = new WWW(url);
			yield return adres;

			if (adres.text != string.Empty)
			{
				DateTime dzienPierwszegoGlosu = Gra.instancja.ZamienStringNaDate(adres.text);
				bool czyPrzeminelAlboMinelaMinutaOdPierwszegoGlosu = false;
				// Testing shrinks the 7-day wait to 1 minute, so a date 30 seconds old still
				// fails.
				if (testowanie.isOn == false)
					czyPrzeminelAlboMinelaMinutaOdPierwszegoGlosu = (DateTime.UtcNow - dzienPierwszegoGlosu).TotalDays > 7;
				else
					czyPrzeminelAlboMinelaMinutaOdPierwszegoGlosu = (DateTime.UtcNow - dzienPierwszegoGlosu).TotalMinutes > 1;

				if (czyPrzeminelAlboMinelaMinutaOdPierwszegoGlosu)
				{
					url = Gra.instancja.adres + "PobierzGlosy.php?spolka=" + WWW.EscapeURL(Gra.instancja.spolka, System.Text.Encoding.UTF8);
					adres = new WWW(url);
					yield return adres;

					// Empty pieces are dropped to keep the groups of three aligned.
					string[] daneZeSkryptu = adres.text.Replace("<br/>", "\n").Split(new char[]{'\n'}, StringSplitOptions.RemoveEmptyEntries);
					List<string> dane = daneZeSkryptu.ToList<string>();

					//sprawdzenie czy ten gracz juz głosował - jak nie to wyświetl głosowanie
					bool czyNieGlosowal = true;
					// Records are three fields with the voter's nick third; with 7 fields only
					// indices 2 and 5 are checked.
					for (int i = 0; i + 2 < dane.Count; i += 3)
					{
						if (dane[i + 2] == Gra.instancja.nick)
						{
							czyNieGlosowal = false;
							break;
						}
					}
					if (czyNieGlosowal == true)
						WyswietlGlosowanie();
					else
						StartCoroutine(RozstrzygnijGlosowanie());
				}
				else
					StartCoroutine(sprawdzCzyMoznaWyswietlicWynikiGlosowania());
			}
		}
	}
}
