using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
public partial class PrzejmowanieSpolki : MonoBehaviour
{
	/// <summary>
	/// Coroutine: fetches this company's latest vote results and shows them only if the player's
	/// last vote is within seven days of the result date and that date is not yet marked seen.
	/// </summary>
	private IEnumerator sprawdzCzyMoznaWyswietlicWynikiGlosowania()
	{
		string url = Gra.instancja.adres + "PobierzWynikiGlosowania.php?spolka=" + WWW.EscapeURL(Gra.instancja.spolka);
		WWW www = new WWW(url);
		yield return www;
		string dokladnyOpisWyboru = www.text.Replace("<br/>", "\n");
		List<string> wartosci = dokladnyOpisWyboru.Split(new char[]
		{
			'\n'
		}).ToList<string>();
		if (wartosci.Count > 3)
		{
			string datastr = wartosci[3];
			// Default for a player with no saved vote; it lies far before any result date.
			DateTime moj_ostatni_glos = new DateTime(2000, 1, 2);
			if (PlayerPrefs.HasKey("Ostatni mój głos"))
			{
				moj_ostatni_glos = Gra.instancja.ZamienStringNaDate(PlayerPrefs.GetString("Ostatni mój głos"));
			}
			if (PlayerPrefs.GetString("Wyniki głosowania " + datastr) != "tak")
			{
				// Days truncates and Abs allows either order, so differences from -6.99 to 6.99
				// days pass.
				TimeSpan ts = Gra.instancja.ZamienStringNaDate(datastr) - moj_ostatni_glos;
				if (Mathf.Abs(ts.Days) < 7){
					this.WyswietlWynikiGlosowania(wartosci, datastr);
				}
			}
		}
		yield break;
	}
}
