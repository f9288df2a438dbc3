/*
 * Two coroutines download the current company's vote data, split it into lines and act only on a
 * vote date not yet stored as "tak" in PlayerPrefs. The first shows results when that date lies
 * within six whole days of the player's last stored vote. The second starts the resolving overload
 * once the date is over a day old, or over a minute in test mode.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Text;
public partial class PrzejmowanieSpolki : MonoBehaviour
{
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
		// The fourth line holds the vote date; empty lines are kept here, so positions follow the
		// raw reply.
		if (wartosci.Count > 3)
		{
			string datastr = wartosci[3];
			DateTime moj_ostatni_glos = new DateTime(2000, 1, 2);
			if (PlayerPrefs.HasKey("Ostatni mój głos"))
			{
				moj_ostatni_glos = Gra.instancja.ZamienStringNaDate(PlayerPrefs.GetString("Ostatni mój głos"));
			}
			if (PlayerPrefs.GetString("Wyniki głosowania " + datastr) != "tak")
			{
				TimeSpan ts = Gra.instancja.ZamienStringNaDate(datastr) - moj_ostatni_glos;
				// Days truncates, so differences up to 6.99 days either way pass.
				if (Mathf.Abs(ts.Days) < 7){
					this.WyswietlWynikiGlosowania(wartosci, datastr);
				}
			}
		}
		yield break;
	}

	public IEnumerator RozstrzygnijGlosowanie()
	{
		WWW www = new WWW(Gra.instancja.adres + "PobierzGlosy.php?spolka=" + WWW.EscapeURL(Gra.instancja.spolka, Encoding.UTF8));
		yield return www;
		string text = www.text.Replace("<br/>", "\n");
		bool flag = false;
		List<string> pobraneElementy = text.Split(new char[]
		{
			'\n'
		}, StringSplitOptions.RemoveEmptyEntries).ToList<string>();
		if (pobraneElementy.Count >= 2)
		{
			DateTime parseDate = Gra.instancja.ZamienStringNaDate(pobraneElementy[1]);
			if (!this.testowanie.isOn)
			{
				flag = ((DateTime.UtcNow - parseDate).TotalDays > 1.0);
			}
			else
			{
				flag = ((DateTime.UtcNow - parseDate).TotalMinutes > 1.0);
			}
		}
		// When flag is false the check stops before reading index 1, which may not exist.
		if (flag && !PlayerPrefs.GetString("Wyniki głosowania " + pobraneElementy[1]).Equals("tak"))
		{
			base.StartCoroutine(this.RozstrzygnijGlosowanie(pobraneElementy, pobraneElementy[1]));
		}
		yield break;
	}
}
