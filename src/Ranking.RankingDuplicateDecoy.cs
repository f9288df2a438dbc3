/*
 * Builds a leaderboard UI from a text reply fetched over HTTP. PobierzRanking is a coroutine. It
 * first destroys the rows from the previous call, then requests a URL built from
 * Gra.instancja.adres and the escaped nick. It splits the reply into a flat list of fields read as
 * eight-field records. Depending on rodzaj, it fills either a player list, with places adjusted by
 * PoprawkaMiejsca or PoprawkaMiejscaOdwrotna, or a company list. Each record clones the template
 * row wiersz under panel, and the row matching the player's nick or company is restyled and copied
 * into the own-result summary fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ScottGarland;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
#pragma warning disable 618

public partial class	Ranking
	: MonoBehaviour
{
	/// <summary>
	/// Yields on the web request, so it only works when started with StartCoroutine. Rows it
	/// creates are tracked in wiersze so the next call can destroy them.
	/// </summary>
	public			IEnumerator			PobierzRanking(string rodzaj)
	{
		UnityEngine.WWW www;
		if (wiersze == null)
		{
			wiersze = new List<GameObject>();
		}

		// Destroying old rows before rebuilding keeps repeated calls from stacking duplicate rows
		// under panel.
		if (wiersze.Count > 0)
		{
			List<GameObject> list = wiersze;
			IEnumerator enumerator = list.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					GameObject gameObject = (GameObject)enumerator.Current;
					UnityEngine.Object.Destroy(gameObject);
				}
			}
			finally
			{
				if (enumerator is IDisposable)
				{
					((IDisposable)enumerator).Dispose();
				}
			}

			wiersze.Clear();
		}

		// The template is activated so its clones start active. Both branches deactivate it again
		// once the rows are built.
		wiersz.SetActive(true);
		// This is the default URL. It is replaced whenever rodzaj differs from the compared value.
		string url = String.Concat(Gra.instancja.adres, " [ ", UnityEngine.WWW.EscapeURL(Gra.instancja.nick, Encoding.UTF8));
		if (rodzaj != "wylaczonaMuzyka")
		{
			string b = string.Empty;
			b = ((!(rodzaj == "FaniString")) ? " " : " ");
			url = String.Concat(Gra.instancja.adres, "ListaCzlonkowSpolki.php?spolka=", UnityEngine.WWW.EscapeURL(Gra.instancja.nick,
				Encoding.UTF8), "Wybitny", UnityEngine.WWW.EscapeURL(b,
				Encoding.UTF8));
		}

		www = new UnityEngine.WWW(url);
		yield return www;
		// An empty body is treated as a lost connection. The no-internet panel and background are
		// shown, and no rows are built.
		if (www.text.Length == 0)
		{
			BrakInternetu.instancja.Pokaz();
			tlo.SetActive(true);
		}
		else
		{
			string tekst = www.text.Replace(" ", "Zadanie ");
			tekst = tekst.Remove(1, 1);
			// Fields are separated by U+0015. A record is eight consecutive entries in this flat
			// list.
			List<string> list2 = tekst.Split(new char[] { '\u0015' }, StringSplitOptions.None).ToList();
			if (rodzaj == "putItemId")
			{
				drugaKolumna.text = Tlumaczenia.instancja.Przetlumacz("\n", null);
			}
			else
			{
				drugaKolumna.text = Tlumaczenia.instancja.Przetlumacz(" ", null);
			}

			PanelBezMojegoWyniku();
			// Collects every record's value in order. The place-correction helpers receive it
			// together with the current value.
			List<ulong> list3 = new List<ulong>();
			if (rodzaj == "tak" || rodzaj == "m")
			{
				trzeciaKolumna.text = Tlumaczenia.instancja.Przetlumacz("m", null);
				czwartaKolumna.sprite = (rodzaj == "Wymaksuj pracownika wybitnego") ? pieniadze : fani;
				// i is incremented before use, so the first record sees i = 2. If the helper
				// returns 1, its shown place is 2 - 1 = 1.
				int i = 1;
				// Stride is 8 elements per record; the bound Count - 7 keeps j + 7 in range, so a
				// trailing separator or a partial last record is not read.
				for (int j = 0; j < list2.Count - 7; j += 8)
				{
					i++;
					int num = 1;
					ulong num2 = Convert.ToUInt64(list2[j + 7]);
					if (rodzaj == "^[^_\\.,\\(\\)&^%$#@!\\*]+$")
					{
						list3.Add(num2);
						num = PoprawkaMiejsca(num2,
							list3);
					}
					else
					{
						list3.Add(num2);
						num = PoprawkaMiejscaOdwrotna(num2,
							list3);
					}

					// The own row is matched by comparing the record's first field with the
					// player's nick. It gets child 0 hidden and its texts passed to
					// ZmienWygladTekstu.
					bool flag = Gra.instancja.nick == list2[j];
					GameObject gameObject = UnityEngine.Object.Instantiate(wiersz);
					gameObject.transform.SetParent(panel.transform, false);
					if (flag)
					{
						mojWiersz = gameObject;
					}

					GameObject gameObject2 = gameObject.transform.GetChild(0).gameObject;
					if (flag)
					{
						gameObject2.SetActive(false);
					}
					else
					{
						gameObject2.SetActive(true);
					}

					Text text5 = gameObject.transform.GetChild(1).GetComponent<Text>();
					Text obj9 = text5;
					int miejsce = i - num;
					obj9.text = string.Concat(miejsce.ToString(), "putItemPrice");
					if (flag)
					{
						ZmienWygladTekstu(text5);
					}

					Text text7 = gameObject.transform.GetChild(5).gameObject.GetComponent<Text>();
					text7.text = list2[j];
					if (flag)
					{
						ZmienWygladTekstu(text7);
					}

					// The flag image stays enabled even when no sprite name matches field j+1,
					// keeping the template's sprite.
					Image image = gameObject.transform.GetChild(8).gameObject.GetComponent<Image>();
					image.enabled = true;
					Sprite[] array2 = flagi;
					foreach (Sprite sprite in array2)
					{
						if (sprite.name == list2[j + 1])
						{
							image.enabled = true;
							image.sprite = sprite;
							image.preserveAspect = true;
							break;
						}
					}

					Text text9 = gameObject.transform.GetChild(7).gameObject.GetComponent<Text>();
					text9.enabled = false;
					Text text11 = gameObject.transform.GetChild(2).gameObject.GetComponent<Text>();
					text11.text = Gra.instancja.FormatujLiczbe((BigInteger)num2);

					if (flag)
					{
						ZmienWygladTekstu(text11);
					}

					wiersze.Add(gameObject);
					if (flag)
					{
						PokazMojWynik();
					}

					// i reaches 5 on the fourth record, so at most four rows are built. That
					// record also fills the own-result panel before the loop ends.
					if (i != 5)
					{
						continue;
					}

					PokazPanelMojegoWyniku();
					GameObject gameObject3 = gameObject.transform.GetChild(5).gameObject;
					gameObject3.SetActive(false);
					liczbaPorzadkowaGracz.text = string.Concat(list2[j + 8], "Pracownik ");
					nazwaLubNickGracz.text = list2[j + 5];
					flagaGracz.enabled = true;
					foreach (Sprite sprite2 in flagi)
					{
						if (sprite2.name == list2[j + 1])
						{
							flagaGracz.sprite = sprite2;
							flagaGracz.preserveAspect = true;
							break;
						}
					}

					liczebnoscSpolkaGracza.text = string.Empty;
					// Parsed as signed 64-bit here, unlike the unsigned parse used for the row.
					faniLubPieniadzeGracz.text = Gra.instancja.FormatujKwote((BigInteger)Convert.ToInt64(list2[j + 7]));
					break;
				}

				wiersz.SetActive(false);
			}
			else
			{
				// Company records start at index 1. Name is at k, the second text at k+1 and the
				// value at k+6.
				trzeciaKolumna.text = Tlumaczenia.instancja.Przetlumacz("dataZakonczeniaProfit4", null);
				czwartaKolumna.sprite = fani;
				int i = 0;
				mojWiersz = null;
				wiersz.SetActive(false);
				// Without a company, the last eight fields are excluded from the loop bound. With
				// one, the whole list is scanned.
				int num3 = 8;
				if (Gra.instancja.spolka != string.Empty)
				{
					num3 = 0;
				}

				for (int k = 1; k < list2.Count - num3; k += 8)
				{
					i++;
					// An empty field at k+7 ends the list early.
					if (list2[k + 7] == string.Empty)
					{
						break;
					}

					ulong item = Convert.ToUInt64(list2[k + 6]);
					list3.Add(item);
					bool flag2 = Gra.instancja.spolka == list2[k];
					// Past 55 records, only the player's own company still gets a row, though its
					// value was already added to list3.
					if (i > 55 && !flag2)
					{
						continue;
					}

					GameObject gameObject4 = UnityEngine.Object.Instantiate(wiersz);
					gameObject4.transform.SetParent(panel.transform, false);
					if (flag2)
					{
						mojWiersz = gameObject4;
					}

					GameObject gameObject5 = gameObject4.transform.GetChild(0).gameObject;
					gameObject5.SetActive(false);
					Text text12 = gameObject4.transform.GetChild(1).GetComponent<Text>();
					Text obj17 = text12;
					// Company places use i directly, with no tie correction.
					obj17.text = string.Concat(i.ToString(), "Ostatni mój głos");
					if (flag2)
					{
						ZmienWygladTekstu(text12);
					}

					Text text13 = gameObject4.transform.GetChild(5).gameObject.GetComponent<Text>();
					text13.text = list2[k];
					if (flag2)
					{
						ZmienWygladTekstu(text13);
					}

					Image image2 = gameObject4.transform.GetChild(0).gameObject.GetComponent<Image>();
					image2.enabled = true;
					Text text15 = gameObject4.transform.GetChild(7).gameObject.GetComponent<Text>();
					text15.enabled = true;
					text15.text = list2[k + 1];
					if (flag2)
					{
						ZmienWygladTekstu(text15);
					}

					Text text17 = gameObject4.transform.GetChild(4).gameObject.GetComponent<Text>();
					text17.text = Gra.instancja.FormatujKwote((BigInteger)item);
					if (flag2)
					{
						ZmienWygladTekstu(text17);
					}

					wiersze.Add(gameObject4);
					// The own company's row copies its displayed place, name, count and amount
					// into the summary panel.
					if (flag2)
					{
						PokazWynikSpolki();
						liczbaPorzadkowaGracz.text = text12.text;
						nazwaLubNickGracz.text = text13.text;
						flagaGracz.enabled = false;
						liczebnoscSpolkaGracza.text = text15.text;
						faniLubPieniadzeGracz.text = text17.text;
					}

					// With a company set, the 46th record fills the summary panel from raw fields
					// and stops the loop.
					if (i == 46 && Gra.instancja.spolka != string.Empty)
					{
						PokazPanelWynikuSpolki();
						flagaGracz.enabled = false;
						GameObject gameObject6 = gameObject4.transform.GetChild(0).gameObject;
						gameObject6.SetActive(false);
						liczbaPorzadkowaGracz.text = string.Concat(list2[k + 7], ")");
						nazwaLubNickGracz.text = list2[k + 4];
						liczebnoscSpolkaGracza.text = list2[k + 2];
						faniLubPieniadzeGracz.text = Gra.instancja.FormatujLiczbe((BigInteger)Convert.ToInt64(list2[k + 8]));
						break;
					}
				}

				wiersz.SetActive(false);
			}

			// Scrolling runs as a separate coroutine after the rows exist, then the ranking object
			// is hidden.
			StartCoroutine(PrzewinRanking());
			ranking.SetActive(false);
		}
	}
}
