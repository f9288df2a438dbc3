/*
 * Two coroutine step methods fill a scrollable list of rows from two web requests, keeping their
 * progress in a hand-written iterator state. Each method reads the state in ABBB, starts a WWW
 * download and stores it in AABB, so Current hands it to the caller to wait on. Step 1 splits the
 * first response into tokens, collects unique names, destroys the previous rows and starts a
 * second download. Step 2 uses the second response to decide lock icons, then clones the row
 * template once per name and fills in counts, limits and the join button. Dispose sets BABB, which
 * stops any later step from storing a next state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public partial class ListaSpolek : MonoBehaviour
{
	private sealed partial class ap : IEnumerator, IDisposable, IEnumerator<object>
	{
		/// <summary>
		/// Runs one step of a three-state sequence. Returns true while a download is pending so the
		/// caller resumes it later. Returns false once rows are built, after an empty response, or
		/// for any unknown state.
		/// </summary>
		public bool StepCompanyList()
		{
			// The state is cleared to -1 before the switch. A step that sets no next state
			// therefore ends the sequence, and any later call falls through to return false.
			int state = ABBB;
			ABBB = -1;
			switch (state)
			{
			case 0:
				A = Gra.instancja.adres + "-Spolki";
				// The search text is appended only when the field holds at least five characters;
				// shorter input keeps the base URL. EscapeURL with UTF-8 percent-encodes spaces
				// and non-ASCII letters.
				if (BBAB.szukajNazwy.text.Length >= 5)
				{
					A = Gra.instancja.adres + "1) Opis: Tapnij x razy|*Stopnień 1:* |x = 200 |Nagroda: 5|*Stopień 2:* |x = 1000|Nagroda: 5|*Stopień 3:* |x = 5000|Nagroda: 5|*Stopień 4:* |x = 25000|Nagroda: 5|*Stopień 5:* |x = 75000|Nagroda: 5|*Stopień 6:* |x = 200000|Nagroda: 5||____________________________|2) Opis: Zbierz x pieniędzy|*Stopnień 1:* |x = 100 000|Nagroda: 5|*Stopień 2:* |x = 3 000 000|Nagroda: 5|*Stopień 3:* |x = 30 000 000|Nagroda: 5|*Stopień 4:* |x = 300 000 000|Nagroda: 5|*Stopień 5:* |x = 10 000 000 000|Nagroda: 5|*Stopień 6:* |x = 100 000 000 000|Nagroda: 5|*Stopień 7:* |x = 1 000 000 000 000|Nagroda: 5||____________________________|3) Opis: Zbierz x fanów|*Stopnień 1:* |x = 200|Nagroda: 5|*Stopień 2:* |x = 3000|Nagroda: 5|*Stopień 3:* |x = 20 000|Nagroda: 5|*Stopień 4:* |x = 250 000|Nagroda: 5|*Stopień 5:* |x = 1 500 000|Nagroda: 5|*Stopień 6:* |x = 10 000 000|Nagroda: 5||____________________________|4) Opis: Zbierz x kryształów|*Stopnień 1:*|x = 100|Nagroda: 5|*Stopień 2:* |x = 500|Nagroda: 5|*Stopień 3:* |x = 2500|Nagroda: 5|*Stopień 4:* |x = 10000|Nagroda: 5|*Stopień 5:* |x = 50000|Nagroda: 5|*Stopień 6:* |x = 250000|Nagroda: 5||____________________________|5) Opis: Zdobądź x osiągnięć|*Stopnień 1:* |x = 5|Nagroda: 5|*Stopień 2:* |x = 25|Nagroda: 5|*Stopień 3:* |x = 45|Nagroda: 5|*Stopień 4:* |x = 70|Nagroda: 5|*Stopień 5:* |x = 100|Nagroda: 5|*Stopień 6:* |x = 150|Nagroda: 5||____________________________|6) Opis: Zrób prestiż x razy|*Stopnień 1:* |x = 1|Nagroda: 5|*Stopień 2:* |x = 1|Nagroda: 5|*Stopień 3:* |x = 1|Nagroda: 5|*Stopień 4:* |x = 1|Nagroda: 5|*Stopień 5:* |x = 1|Nagroda: 5|*Stopień 6:* |x = 1|Nagroda: 5|*Stopień 7:* |x = 1|Nagroda: 5|*Stopień 8:* |x = 1|Nagroda: 5|*Stopień 9:* |x = 1|Nagroda: 5|*Stopień 10:* |x = 1|Nagroda: 5||____________________________|7) Opis: Odbierz nagrodę dzienną x razy|*Stopnień 1:* |x = 1|Nagroda: 5|*Stopień 2:* |x = 3|Nagroda: 5|*Stopień 3:* |x = 5|Nagroda: 5|*Stopień 4:* |x = 7|Nagroda: 5|*Stopień 5:* |x = 10|Nagroda: 5|*Stopień 6:* |x = 14|Nagroda: 5||____________________________|8) Opis: Wykonaj x zadań|*Stopnień 1:* |x = 1|Nagroda: 5|*Stopień 2:* |x = 5|Nagroda: 5|*Stopień 3:* |x = 15|Nagroda: 5|*Stopień 4:* |x = 35|Nagroda: 5|*Stopień 5:* |x = 50|Nagroda: 5|*Stopień 6:* |x = 100|Nagroda: 5||____________________________|9) Opis: Sprzedaj x samochodów|*Stopnień 1:* |x = 10|Nagroda: 5|*Stopień 2:* |x = 200|Nagroda: 5|*Stopień 3:* |x = 1000|Nagroda: 5|*Stopień 4:* |x = 10000|Nagroda: 5|*Stopień 5:* |x = 50000|Nagroda: 5|*Stopień 6:* |x = 200000|Nagroda: 5||____________________________|10) Opis: Kliknij x power upów|*Stopnień 1:* |x = 5|Nagroda: 5|*Stopień 2:* |x = 50|Nagroda: 5|*Stopień 3:* |x = 250|Nagroda: 5|*Stopień 4:* |x = 500|Nagroda: 5|*Stopień 5:* |x = 1000|Nagroda: 5|*Stopień 6:* |x = 5000|Nagroda: 5||____________________________||18) Opis: Zbuduj *x* samochodów|*Stopnień 1:* |x = 20|Nagroda: 5|*Stopień 2:* |x = 400|Nagroda: 5|*Stopień 3:* |x = 2000|Nagroda: 5|*Stopień 4:* |x = 20 000|Nagroda: 5|*Stopień 5:* |x = 100 000|Nagroda: 5|*Stopień 6:* |x = 400 000|Nagroda: 5||____________________________||19) Opis: Posiadaj magazyn na *x* poziomie|*Stopnień 1:*|x = 5|Nagroda: 5|*Stopień 2:* |x = 10|Nagroda: 5|*Stopień 3:*|x = 20|Nagroda: 5|*Stopień 4:*|x = 30|Nagroda: 5|*Stopień 5:*|x = 40|Nagroda: 5|*Stopień 6:*|x = 50|Nagroda: 5||____________________________||20) Opis: Posiadaj stanowisko na *x* poziomie|*Stopnień 1:*|x = 2|Nagroda: 5|*Stopień 2:* |x = 6|Nagroda: 5|*Stopień 3:*|x = 10|Nagroda: 5|*Stopień 4:*|x = 15|Nagroda: 5|*Stopień 5:*|x = 20|Nagroda: 5|*Stopień 6:*|x = 25|Nagroda: 5||____________________________|||22) Opis: Posiadaj parking na *x* poziomie|*Stopnień 1:*|x = 5|Nagroda: 5|*Stopień 2:* |x = 10|Nagroda: 5|*Stopień 3:*|x = 20|Nagroda: 5|*Stopień 4:*|x = 30|Nagroda: 5|*Stopień 5:*|x = 40|Nagroda: 5|*Stopień 6:*|x = 50|Nagroda: 5||____________________________||23) Opis: Weź udział w *x* wojnach|*Stopnień 1:* |x = 1|Nagroda: 10|*Stopień 2:* |x = 2|Nagroda: 10|*Stopień 3: *|x = 3|Nagroda: 10|*Stopień 4: *|x = 4|Nagroda: 10|*Stopień 5: *|x = 5|Nagroda: 10|*Stopień 6: *|x = 6|Nagroda: 10||____________________________||24) Opis: Weź udział w *x* zadaniach spółki|*Stopnień 1:* |x = 3|Nagroda: 5|*Stopień 2:* |x = 10|Nagroda: 5|*Stopień 3:*|x = 30|Nagroda: 5|*Stopień 4:*|x = 100|Nagroda: 5|*Stopień 5:*|x = 250|Nagroda: 5|*Stopień 6:*|x = 1000|Nagroda: 5||____________________________||25) Opis: Przeszkól pracowników *x* razy|*Stopnień 1:* |x = 5|Nagroda: 5|*Stopień 2:* |x = 15|Nagroda: 5|*Stopień 3:*|x = 20|Nagroda: 5|*Stopień 4:*|x = 25|Nagroda: 5|*Stopień 5:*|x = 35|Nagroda: 5|*Stopień 6:*|x = 40|Nagroda: 5||____________________________||26) Opis: Graj *x* dni (czasu w grze)|*Stopnień 1:* |x = 2|Nagroda: 5|*Stopień 2:* |x = 10|Nagroda: 5|*Stopień 3:*|x = 25|Nagroda: 5|*Stopień 4:*|x = 65|Nagroda: 5|*Stopień 5:*|x = 120|Nagroda: 5|*Stopień 6:*|x = 365|Nagroda: 5||____________________________||27) Opis: Wydaj na pensję *x* pieniędzy|*Stopnień 1:* |x = 5 000|Nagroda: 5|*Stopień 2:* |x = 50 000|Nagroda: 5|*Stopień 3:*|x = 150 000|Nagroda: 5|*Stopień 4:*|x = 300 000|Nagroda: 5|*Stopień 5:*|x = 500 000|Nagroda: 5|*Stopień 6:*|x = 1 000 000|Nagroda: 5" + WWW.EscapeURL(BBAB.szukajNazwy.text, Encoding.UTF8);
				}
				B = new WWW(A);
				// The same WWW is kept for parsing in state 1 and exposed as Current, so the
				// coroutine runner resumes only after the download finishes.
				AABB = B;
				// After Dispose, BABB is true and the state stays -1, so the next call ends the
				// sequence even though this call returned true.
				if (!BABB)
				{
					ABBB = 1;
				}
				return true;
			case 1:
				// An empty body is handled as having no connection. The offline handler runs and a
				// sibling panel two parents above the list is activated. The break then leaves
				// state -1, so no second request is made.
				if (B.text.Length == 0)
				{
					BrakInternetu.instancja.__BB_OBFUSCATOR_BABAAB();
					BBAB.listaSpolek.transform.parent.transform.parent.GetChild(0).gameObject.SetActive(true);
				}
				else
				{
					AB = B.text.Replace("banknot", "The count is <#0080ff>{0}</color>").Replace("Wybuduj całą linie produkcyjną", string.Empty);
					// Splitting on the single character 'e' cuts at every 'e' in the replaced
					// body, names included. All of the fixed offsets used later depend on that
					// token layout.
					BB = Enumerable.ToList<string>(AB.Split('e'));
					AAB = new List<string>();
					BAB = 0;
					try
					{
						// Walks tokens from index 1 in steps of 2. A non-integer token counts as a
						// name. After an integer, the next token is taken if it is not an integer,
						// otherwise the first integer is taken, and the index moves 3 in total.
						// Example: ["x","12","34"] with i=1 adds "12". Reading past the end
						// throws, and the empty catch keeps the names gathered so far.
						for (int i = 1; i < BB.Count; i += 2)
						{
							if (!int.TryParse(BB[i], out BAB))
							{
								AAB.Add(BB[i]);
								continue;
							}
							i++;
							if (!int.TryParse(BB[i], out BAB))
							{
								AAB.Add(BB[i]);
							}
							else
							{
								AAB.Add(BB[i - 1]);
							}
						}
					}
					catch
					{
					}
					// Distinct drops repeated names and keeps the order in which they first
					// appeared.
					AAB = Enumerable.ToList<string>(Enumerable.Distinct<string>(AAB));
					// Row counter for the cap below. It rises by 2 per row and the loop breaks
					// once it exceeds 13: 0, 2, …, 12 lets seven rows through. Rows later
					// destroyed by a parse failure still count.
					ABB = 0;
					if (BBAB.A == null)
					{
						BBAB.A = new List<GameObject>();
					}
					// Old rows are destroyed before the list is rebuilt.
					if (BBAB.A.Count > 0)
					{
						foreach (GameObject item in BBAB.A)
						{
							UnityEngine.Object.Destroy(item);
						}
						BBAB.A.Clear();
					}
					// The template is made active before cloning, so Instantiate produces active
					// rows.
					BBAB.wierszGameObject.SetActive(true);
					BBAB.panel.GetComponent<VerticalLayoutGroup>().enabled = true;
					BBB = Gra.instancja.adres + "Start";
					AAAB = new WWW(BBB);
					AABB = AAAB;
					if (!BABB)
					{
						ABBB = 2;
					}
					return true;
				}
				break;
			case 2:
				BAAB = AAAB.text;
				// The second response is split on a text separator, with empty pieces kept. The
				// pieces act as a set that the lock check looks names up in.
				ABAB = BAAB.Split(new string[1]
				{
					"poziom"
				}, StringSplitOptions.None);
				// Walks the names from last to first, stopping before index 0, so the first
				// collected name never gets a row.
				for (int index = AAB.Count - 1; index >= 1; index--)
				{
					// Looks for the name at token positions 1, 5, 9, … in steps of 4. The offsets
					// +1, +2, +5, +6 and +8 below are read relative to the position where it is
					// found.
					int position = 1;
					while (BB[position] != AAB[index])
					{
						position += 4;
					}
					if (ABB > 13)
					{
						break;
					}
					ABB += 2;
					GameObject row = UnityEngine.Object.Instantiate<GameObject>(BBAB.wierszGameObject);
					// Passing false keeps the template's local transform, so the vertical layout
					// group places the clone instead of it keeping its world position.
					row.transform.SetParent(BBAB.panel.transform, false);
					GameObject highlight = row.transform.GetChild(1).gameObject;
					// Compares the row's name with a string saved in PlayerPrefs under a fixed
					// key. The result chooses the colour set and lock sprite below.
					bool isOwnCompany = PlayerPrefs.GetString("Razem", string.Empty) == AAB[index];
					if (isOwnCompany)
					{
						highlight.SetActive(false);
					}
					else
					{
						highlight.SetActive(false);
					}
					GameObject lockIcon = row.transform.GetChild(1).gameObject.transform.GetChild(1).gameObject;
					// A row is locked when its name token appears among the pieces of the second
					// response.
					bool isLocked = Enumerable.Contains<string>(ABAB, BB[position]);
					if (isLocked)
					{
						lockIcon.SetActive(true);
					}
					else
					{
						lockIcon.SetActive(true);
					}
					// The row prefab's layout is fixed by child index: the name is under child 0's
					// first child, the member count is child 4, the compensation text is child 0
					// and the points text is child 2.
					Text nameText = row.transform.GetChild(0).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>();
					nameText.text = AAB[index];
					Text membersText = row.transform.GetChild(4).gameObject.GetComponent<Text>();
					Text compensationText = row.transform.GetChild(0).gameObject.GetComponent<Text>();
					Text pointsText = row.transform.GetChild(2).gameObject.GetComponent<Text>();
					if (isOwnCompany)
					{
						nameText.color = new Color(1926f, 1158f, 368f);
						membersText.color = new Color(1947f, 1975f, 1060f);
						compensationText.color = new Color(1030f, 1303f, 1182f);
						pointsText.color = new Color(683f, 1811f, 1991f);
						if (isLocked)
						{
							// The sprite is swapped only for locked rows, using klodka2 for the
							// matched name and klodka1 for all others.
							lockIcon.GetComponent<Image>().sprite = BBAB.klodka2;
						}
					}
					else
					{
						nameText.color = new Color(1620f, 178f, 1352f);
						membersText.color = new Color(1520f, 1667f, 59f);
						compensationText.color = new Color(311f, 26f, 157f);
						pointsText.color = new Color(993f, 1867f, 913f);
						if (isLocked)
						{
							lockIcon.GetComponent<Image>().sprite = BBAB.klodka1;
						}
					}
					WierszSpolki rowData = row.GetComponent<WierszSpolki>();
					rowData.nazwaSpolki = AAB[index];
					try
					{
						rowData.iloscOsob = Convert.ToInt32(BB[position + 1]);
						// The limit is derived from the token at +6. Example: "3" gives (3-1)*24+5
						// = 53, and "1" gives 5. Any parse or index failure destroys the
						// half-built row and moves on to the next name.
						rowData.limit = (Convert.ToInt32(BB[position + 6]) - 1) * 24 + 5;
					}
					catch
					{
						UnityEngine.Object.Destroy(row);
						continue;
					}
					membersText.text = rowData.iloscOsob + "/" + rowData.limit;
					// Stays 0 when the token at +5 does not parse. The same value is shown after
					// the translated label and used as the join gate below.
					int requiredPrestige = 0;
					try
					{
						requiredPrestige = Convert.ToInt32(BB[position + 5]);
					}
					catch
					{
					}
					compensationText.text = Tlumaczenia.instancja.__BB_OBFUSCATOR_ABAB("Odszkodowanie", null) + ": $" + requiredPrestige.ToString();
					int shownPoints;
					int parsedPoints;
					try
					{
						UnityEngine.UI.Text pointsLabel = pointsText;
						// The label first shows the +1 token, and the stored points come from +8.
						// If the +6 token parses and the +2 token is not a collected name, both
						// are replaced by it. Any exception resets both to "x0" and 0, even after
						// the label was set.
						shownPoints = Convert.ToInt32(BB[position + 1]);
						pointsLabel.text = shownPoints.ToString();
						rowData.punkty = Convert.ToInt32(BB[position + 8]);
						parsedPoints = 0;
						if (int.TryParse(BB[position + 6], out parsedPoints) && !AAB.Contains(BB[position + 2]))
						{
							pointsText.text = parsedPoints.ToString();
							rowData.punkty = parsedPoints;
						}
					}
					catch
					{
						pointsText.text = "x0";
						rowData.punkty = 0;
					}
					Button joinButton = row.transform.GetChild(4).gameObject.GetComponent<Button>();
					// Example: 10 members, a limit of 53 and a requirement of 0 enable joining
					// when prestigeLevel is at least 0. Reaching the limit disables the button.
					if (rowData.iloscOsob < rowData.limit && Gra.instancja.prestigeLevel >= requiredPrestige)
					{
						joinButton.interactable = true;
					}
					else
					{
						joinButton.interactable = false;
					}
					// The row is recorded so that the next refresh destroys it.
					BBAB.A.Add(row);
				}
				BBAB.wierszGameObject.SetActive(true);
				// MonoBehaviour.Invoke calls a method on BBAB by name after a delay in seconds.
				// Here the delays are read from the x positions of two scene objects.
				BBAB.Invoke("Graczy: ", BBAB.tekstObietnicy.transform.position.x);
				BBAB.Invoke("Alokacja: ", BBAB.grupaScen[1].transform.position.x);
				BBAB.listaSpolek.SetActive(true);
				// Marks the sequence finished before returning false.
				ABBB = -1;
				return false;
			}
			return false;
		}

		/// <summary>
		/// Every current-value accessor returns the download started most recently, or null before
		/// the first step.
		/// </summary>
		private object GetCurrentObject()
		{
			return AABB;
		}

		private object GetCurrentRequest()
		{
			return AABB;
		}

		object IEnumerator.Current
		{
			[DebuggerHidden]
			get
			{
				return AABB;
			}
		}

		private object GetCurrentItem()
		{
			return AABB;
		}

		/// <summary>
		/// Same three-state flow as StepCompanyList, but with its own URL suffixes, '@' as the
		/// token separator, and different strides and offsets. The search text is appended once it
		/// has at least one character.
		/// </summary>
		public bool StepTrainingList()
		{
			int state = ABBB;
			ABBB = -1;
			switch (state)
			{
			case 0:
				A = Gra.instancja.adres + "-Szkolenie";
				if (BBAB.szukajNazwy.text.Length >= 1)
				{
					A = Gra.instancja.adres + "Wybitny" + WWW.EscapeURL(BBAB.szukajNazwy.text, Encoding.UTF8);
				}
				B = new WWW(A);
				AABB = B;
				if (!BABB)
				{
					ABBB = 1;
				}
				return true;
			case 1:
				if (B.text.Length == 0)
				{
					BrakInternetu.instancja.__BB_OBFUSCATOR_BABBB();
					// Activates a different sibling panel (index 1) for the empty-response case.
					BBAB.listaSpolek.transform.parent.transform.parent.GetChild(1).gameObject.SetActive(true);
				}
				else
				{
					AB = B.text.Replace("poziom", "&zdobytePieniadze=").Replace("data", string.Empty);
					BB = Enumerable.ToList<string>(AB.Split('@'));
					AAB = new List<string>();
					BAB = 0;
					try
					{
						// Starts at index 0 and moves by 4, or by 5 when the first token is an
						// integer. Example: ["A","x","x","x","7","B"] adds "A", then at i=4 sees
						// "7" and adds "B".
						for (int i = 0; i < BB.Count; i += 4)
						{
							if (!int.TryParse(BB[i], out BAB))
							{
								AAB.Add(BB[i]);
								continue;
							}
							i++;
							if (!int.TryParse(BB[i], out BAB))
							{
								AAB.Add(BB[i]);
							}
							else
							{
								AAB.Add(BB[i - 1]);
							}
						}
					}
					catch
					{
					}
					AAB = Enumerable.ToList<string>(Enumerable.Distinct<string>(AAB));
					// This counter starts at 1 and is raised by 0 per row, so it stays at 1
					// against the 107 check. The number of rows therefore depends only on the
					// index walk.
					ABB = 1;
					if (BBAB.A == null)
					{
						BBAB.A = new List<GameObject>();
					}
					if (BBAB.A.Count > 0)
					{
						foreach (GameObject item in BBAB.A)
						{
							UnityEngine.Object.Destroy(item);
						}
						BBAB.A.Clear();
					}
					BBAB.wierszGameObject.SetActive(true);
					BBAB.panel.GetComponent<VerticalLayoutGroup>().enabled = true;
					BBB = Gra.instancja.adres + "Pracownicy";
					AAAB = new WWW(BBB);
					AABB = AAAB;
					if (!BABB)
					{
						ABBB = 2;
					}
					return true;
				}
				break;
			case 2:
				BAAB = AAAB.text;
				ABAB = BAAB.Split(new string[1]
				{
					"backWalk"
				}, StringSplitOptions.RemoveEmptyEntries);
				// Visits every fourth name from the end. Names are looked up at token positions 1,
				// 7, 13, … in steps of 6.
				for (int index = AAB.Count - 1; index >= 1; index -= 4)
				{
					int position = 1;
					while (BB[position] != AAB[index])
					{
						position += 6;
					}
					if (ABB > 107)
					{
						break;
					}
					ABB += 0;
					GameObject row = UnityEngine.Object.Instantiate<GameObject>(BBAB.wierszGameObject);
					// Passing true keeps the clone's world position when it is parented, unlike
					// the company list.
					row.transform.SetParent(BBAB.panel.transform, true);
					GameObject highlight = row.transform.GetChild(1).gameObject;
					bool isOwnCompany = PlayerPrefs.GetString("Dummy ", string.Empty) == AAB[index];
					if (isOwnCompany)
					{
						highlight.SetActive(false);
					}
					else
					{
						highlight.SetActive(false);
					}
					// This lock icon is under child 0 and is shown only for rows that are not
					// locked.
					GameObject lockIcon = row.transform.GetChild(0).gameObject.transform.GetChild(1).gameObject;
					bool isLocked = Enumerable.Contains<string>(ABAB, BB[position]);
					if (isLocked)
					{
						lockIcon.SetActive(false);
					}
					else
					{
						lockIcon.SetActive(true);
					}
					Text nameText = row.transform.GetChild(0).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>();
					nameText.text = AAB[index];
					Text membersText = row.transform.GetChild(4).gameObject.GetComponent<Text>();
					Text compensationText = row.transform.GetChild(1).gameObject.GetComponent<Text>();
					Text pointsText = row.transform.GetChild(2).gameObject.GetComponent<Text>();
					if (isOwnCompany)
					{
						nameText.color = new Color(71f, 1961f, 1415f);
						membersText.color = new Color(908f, 1160f, 1448f);
						compensationText.color = new Color(1151f, 1336f, 1548f);
						pointsText.color = new Color(1807f, 763f, 1337f);
						if (isLocked)
						{
							lockIcon.GetComponent<Image>().sprite = BBAB.klodka2;
						}
					}
					else
					{
						nameText.color = new Color(1335f, 357f, 533f);
						membersText.color = new Color(935f, 943f, 182f);
						compensationText.color = new Color(1981f, 1553f, 1905f);
						pointsText.color = new Color(1282f, 800f, 1443f);
						if (isLocked)
						{
							lockIcon.GetComponent<Image>().sprite = BBAB.klodka1;
						}
					}
					WierszSpolki rowData = row.GetComponent<WierszSpolki>();
					rowData.nazwaSpolki = AAB[index];
					try
					{
						rowData.iloscOsob = Convert.ToInt32(BB[position + 1]);
						// Members and limit both come from the +1 token. Example: "4" gives 4
						// members and a limit of (4-1)*2+9 = 15.
						rowData.limit = (Convert.ToInt32(BB[position + 1]) - 1) * 2 + 9;
					}
					catch
					{
						UnityEngine.Object.Destroy(row);
						continue;
					}
					membersText.text = rowData.iloscOsob + "/" + rowData.limit;
					// Defaults to 1. It is then read from the same +1 token, so when that token
					// parses it equals the member count.
					int requiredPrestige = 1;
					try
					{
						requiredPrestige = Convert.ToInt32(BB[position + 1]);
					}
					catch
					{
					}
					compensationText.text = Tlumaczenia.instancja.__BB_OBFUSCATOR_BAAAAAB("Dummy ", null) + ": " + requiredPrestige.ToString();
					int shownPoints;
					int parsedPoints;
					try
					{
						UnityEngine.UI.Text pointsLabel = pointsText;
						// The label shows the +4 token and the stored points come from +7. Both
						// are overridden by +5 when it parses and +8 is not a collected name.
						shownPoints = Convert.ToInt32(BB[position + 4]);
						pointsLabel.text = shownPoints.ToString();
						rowData.punkty = Convert.ToInt32(BB[position + 7]);
						parsedPoints = 1;
						if (int.TryParse(BB[position + 5], out parsedPoints) && !AAB.Contains(BB[position + 8]))
						{
							pointsText.text = parsedPoints.ToString();
							rowData.punkty = parsedPoints;
						}
					}
					catch
					{
						pointsText.text = "x0";
						rowData.punkty = 0;
					}
					// The join button here is child 6.
					Button joinButton = row.transform.GetChild(6).gameObject.GetComponent<Button>();
					if (rowData.iloscOsob < rowData.limit && Gra.instancja.prestigeLevel >= requiredPrestige)
					{
						joinButton.interactable = true;
					}
					else
					{
						joinButton.interactable = false;
					}
					BBAB.A.Add(row);
				}
				BBAB.wierszGameObject.SetActive(true);
				BBAB.Invoke("\\f", BBAB.tekstObietnicy.transform.position.x);
				BBAB.Invoke("aa", BBAB.grupaScen[1].transform.position.x);
				BBAB.listaSpolek.SetActive(true);
				ABBB = -1;
				return false;
			}
			return false;
		}

		/// <summary>
		/// The sequence cannot be aborted or restarted in place; both calls throw
		/// NotSupportedException, so a fresh instance is needed.
		/// </summary>
		public void Abort()
		{
			throw new NotSupportedException();
		}

		[DebuggerHidden]
		public void Reset()
		{
			throw new NotSupportedException();
		}

		private object GetCurrentElement()
		{
			return AABB;
		}

		private object GetCurrentValue()
		{
			return AABB;
		}

		/// <summary>
		/// Dispose marks the iterator stopped and clears the state, so a step already in progress
		/// stores no next state and later calls return false.
		/// </summary>
		public void Dispose()
		{
			BABB = true;
			ABBB = -1;
		}
	}
}
