/*
 * Runs a chat panel on a Unity UI. On Start it sets itself as the static instance, schedules
 * SprawdzIloscWiadomosci after one second and reads the stored message count from PlayerPrefs. The
 * public entry points start the PobierzWiadomosci and DodajWiadomosc2 coroutines to fetch and send
 * messages. Chat rows in czatWiersze are paired by index with the flags in mojeWiadomosci, and
 * PoUlamkuSekundy1 uses that pairing to narrow each row and shift it to one side.
 */
using UnityEngine;
using UnityEngine.UI;

using System.Linq;
using System.Collections.Generic;
using System.Security.Cryptography;
using UnityEngine.Networking;
using TMPro;

public partial class SpolkaCzat : MonoBehaviour 
{
	public GameObject wiersz;
	public GameObject panel;
	public Sprite mojaWiadomoscSprite;


	public static SpolkaCzat instancja;

	public InputField wiadomoscInputField;

	/// <summary>
	/// Read by the same index as czatWiersze, so it needs at least as many entries as there are
	/// rows.
	/// </summary>
	public List<bool> mojeWiadomosci;
	List<GameObject> czatWiersze = new List<GameObject>();
	List<string> wiadomosciHistoria;

	int iloscWiadomosci;

	public GameObject wykrzyknikDolneMenu;
	public GameObject wykrzyknikSpolka;
	public GameObject wykrzyknikSpolkaESDETK;

	public ScrollRect scrollRectCzat;
	public Button wyslij;

	bool testWykonalem;



	private string zlosciwy = "PASSWORD_PLACEHOLDER";

	private string sol = "SALT_PLACEHOLDER"; // Must be at least 8 characters long.

	private string wektor = "IV_PLACEHOLDER16"; // Must be exactly 16 chars








	void Start()
	{
		instancja = this;
		czatWiersze = new List<GameObject>();
		// Invoke finds the method by its string name, so renaming that method without changing
		// this string breaks the call silently.
		Invoke("SprawdzIloscWiadomosci", 1);
		// GetInt returns 0 when the key has never been saved.
		iloscWiadomosci = PlayerPrefs.GetInt("IloscWiadomosci"); ;
		testWykonalem = false;
		
	}

	/// <summary>
	/// The y position of the last row plus 475; for example, a last row at y = -1200 gives -725.
	/// With no rows it returns 400.
	/// </summary>
	private float Wysokosc()
	{
		if (czatWiersze.Count > 0)
		{
			return czatWiersze.Last().GetComponent<RectTransform>().localPosition.y + 475;
		}
		else
		{
			return 400;
		}
	}

	void PoUlamkuSekundy1()
	{
		// The layout group is turned off first so it does not overwrite the sizes and positions
		// set by hand below.
		panel.GetComponent<VerticalLayoutGroup>().enabled = false;

		int indeks = -1;
		foreach (GameObject item in czatWiersze)
		{
			indeks++;

			RectTransform wierszRect = item.GetComponent<RectTransform>();
			// The row keeps 58.5% of its width. An own row's x is multiplied by 1.415 (100 becomes
			// 141.5) and any other row's by 0.585 (100 becomes 58.5).
			wierszRect.sizeDelta = new Vector2(wierszRect.sizeDelta.x * 0.585f, wierszRect.sizeDelta.y);
			if (mojeWiadomosci[indeks])
			{
				wierszRect.anchoredPosition = new Vector2(wierszRect.anchoredPosition.x + wierszRect.anchoredPosition.x * 0.415f, wierszRect.anchoredPosition.y);
			}
			else
			{
				wierszRect.anchoredPosition = new Vector2(wierszRect.anchoredPosition.x - wierszRect.anchoredPosition.x * 0.415f, wierszRect.anchoredPosition.y);
			}

			// Child 2 is scaled the same way but shifted in the opposite direction from its row.
			RectTransform dataRect = item.transform.GetChild(2).GetComponent<RectTransform>();
			dataRect.sizeDelta = new Vector2(dataRect.sizeDelta.x * 0.585f, dataRect.sizeDelta.y);
			if (mojeWiadomosci[indeks])
			{
				dataRect.anchoredPosition = new Vector2(dataRect.anchoredPosition.x - dataRect.anchoredPosition.x * 0.415f, dataRect.anchoredPosition.y);
			}
			else
			{
				dataRect.anchoredPosition = new Vector2(dataRect.anchoredPosition.x + dataRect.anchoredPosition.x * 0.415f, dataRect.anchoredPosition.y);
			}

			// Only own rows get a right-aligned child 2, the mojaWiadomoscSprite background and
			// white text; other rows keep the prefab's look.
			if (mojeWiadomosci[indeks])
			{
				item.transform.GetChild(2).GetComponent<Text>().alignment = TextAnchor.LowerRight;
				item.transform.GetChild(0).GetComponent<Image>().sprite = mojaWiadomoscSprite;
				item.transform.GetChild(1).GetComponent<Text>().color = Color.white;
			}

			RectTransform tekstRect = item.transform.GetChild(1).GetComponent<RectTransform>();
			// Child 1 is halved in width. Its x is halved for own rows (100 becomes 50) and scaled
			// by 1.5 for other rows (100 becomes 150).
			tekstRect.sizeDelta = new Vector2(tekstRect.sizeDelta.x / 2f, tekstRect.sizeDelta.y);
			if (mojeWiadomosci[indeks])
			{
				tekstRect.anchoredPosition = new Vector2(tekstRect.anchoredPosition.x - tekstRect.anchoredPosition.x / 2f, tekstRect.anchoredPosition.y);
			}
			else
			{
				tekstRect.anchoredPosition = new Vector2(tekstRect.anchoredPosition.x + tekstRect.anchoredPosition.x / 2f, tekstRect.anchoredPosition.y);
			}
		}
	}

	/// <summary>
	/// Turns pixel offsets into anchor fractions of the parent's rect, then sets the offsets to
	/// zero. For example, a parent 200 wide with anchorMin.x 0 and offsetMin.x 50 gives anchorMin.x
	/// 0.25. A null argument leaves everything unchanged.
	/// </summary>
	private void AnchorsToCorners(RectTransform element, RectTransform rodzic)
	{
		if (element == null || rodzic == null)
		{
			return;
		}

		Vector2 noweMin = new Vector2(element.anchorMin.x + element.offsetMin.x / rodzic.rect.width,
			element.anchorMin.y + element.offsetMin.y / rodzic.rect.height);
		Vector2 noweMax = new Vector2(element.anchorMax.x + element.offsetMax.x / rodzic.rect.width,
			element.anchorMax.y + element.offsetMax.y / rodzic.rect.height);

		element.anchorMin = noweMin;
		element.anchorMax = noweMax;
		element.offsetMin = element.offsetMax = new Vector2(0, 0);
	}

	void Przewin()
	{
		// A normalized position of (0,0) is the bottom-left corner of the scroll content.
		scrollRectCzat.normalizedPosition = new Vector2(0, 0);
	}

	void WlaczWykrzykniki()
	{
		wykrzyknikDolneMenu.SetActive(true);
		SystemLanguage jezyk = Opcje.instnacja.Jezyk();
		// Spanish, German and Turkish use a separate badge object; every other language uses
		// wykrzyknikSpolka.
		if (jezyk == SystemLanguage.Spanish || jezyk == SystemLanguage.German || jezyk == SystemLanguage.Turkish)
		{
			wykrzyknikSpolkaESDETK.SetActive(true);
		}
		else
		{
			wykrzyknikSpolka.SetActive(true);
		}
	}

	void WylaczWykrzykniki()
	{
		wykrzyknikDolneMenu.SetActive(false);
		SystemLanguage jezyk = Opcje.instnacja.Jezyk();
		if (jezyk == SystemLanguage.Spanish || jezyk == SystemLanguage.German || jezyk == SystemLanguage.Turkish)
		{
			wykrzyknikSpolkaESDETK.SetActive(false);
		}
		else
		{
			wykrzyknikSpolka.SetActive(false);
		}
	}



	public void PobierzWiadomosci()
	{
		StartCoroutine(PobierzWiadomosci(true));
	}

	public void WyslijWiadomosc()
	{
		// Nothing is sent while the input field is empty.
		if (wiadomoscInputField.text.Length > 0)
		{
			StartCoroutine(DodajWiadomosc2(""));
		}
	}

	public void WyslijWiadomoscTekst(string tekst)
	{
		// Unlike WyslijWiadomosc, this path does not check the text's length.
		StartCoroutine(DodajWiadomosc2(tekst));
	}

	
}
