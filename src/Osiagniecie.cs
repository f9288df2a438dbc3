/*
 * Runs a single achievement tile. Wyswietl loads the tile's level and progress from PlayerPrefs
 * under the given key and renders the translated description for the current level. ZwiekszIlosc
 * adds progress, caps it at the current threshold and saves it; a full bar unlocks and animates
 * the claim button. Odbierz pays the level's reward, advances the level and resets progress, then
 * either redraws the tile or hides it after the last level. Every method indexes x and nagrody by
 * poziom - 1, so Wyswietl must have filled them first.
 */
using System;
using System.Collections.Generic;
using ScottGarland;
using TMPro;
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.UI;

public class Osiagniecie : MonoBehaviour
{
	public Image zdjecieImage;

	public Text iloscNagrodyText;

	public TextMeshProUGUI opisText;

	public Text opisZwyklyText;

	public Slider pasekSlider;

	public Text postep;

	public GameObject prawaKoncowka;

	public Button odbierzButton;

	[HideInInspector]
	public string opis;

	/// <summary>
	/// Progress target per level; the entry at poziom - 1 is the current one, and the list length
	/// is the number of levels.
	/// </summary>
	[HideInInspector]
	public List<long> x;

	/// <summary>
	/// Reward amount per level, indexed like x.
	/// </summary>
	[HideInInspector]
	public List<int> nagrody;

	/// <summary>
	/// One-based current level, defaulting to 1 when nothing is saved.
	/// </summary>
	[HideInInspector]
	public int poziom;

	[HideInInspector]
	private long ilosc;

	[HideInInspector]
	public string opisWyswietlany;

	public Animator odbierzAnimator;

	private bool animacjaUruchomiona;

	public Image imageInText;

	public Image imageInTextSecondLineRU;

	public Image imageInTextSecondLineTK;

	public Sprite waluta;

	public Sprite fani;

	private void Update()
	{
	}

	private void WylaczKafelek()
	{
		base.gameObject.SetActive(value: false);
	}

	public void Wyswietl(Sprite zdjecie, string klucz, List<long> progi, List<int> nagrodyPoziomow, string tekstOpisu)
	{
		x = progi;
		nagrody = nagrodyPoziomow;
		opis = klucz;
		zdjecieImage.sprite = zdjecie;
		poziom = PlayerPrefs.GetInt(opis, 1);
		// Progress is stored as a string under the key plus "ilosc" so that a full long value can
		// be saved.
		ilosc = Convert.ToInt64(PlayerPrefs.GetString(opis + "ilosc", "0"));
		// The replaced form is kept in opisWyswietlany and passed back in when Odbierz redraws the
		// tile.
		opisWyswietlany = ((!tekstOpisu.Contains(" A ")) ? tekstOpisu : tekstOpisu.Replace(" A ", " /1/ "));
		// Keys containing "poziomie", other than parking or magazyn ones, show the next level
		// number poziom + 1. All other keys show the threshold, which goes through FormatujKwote
		// from 1000 up; 999 prints as plain digits.
		if (!opis.Contains("poziomie") || opis.Contains("parking") || opis.Contains("magazyn"))
		{
			if (x[poziom - 1] >= 1000)
			{
				opisText.text = Tlumaczenia.instancja.Tlumaczenie(opisWyswietlany, new List<string> { Gra.instancja.FormatujKwote((BigInteger)x[poziom - 1]) });
			}
			else
			{
				opisText.text = Tlumaczenia.instancja.Tlumaczenie(opisWyswietlany, new List<string> { x[poziom - 1].ToString() });
			}
		}
		else
		{
			opisText.text = Tlumaczenia.instancja.Tlumaczenie(opisWyswietlany, new List<string> { (poziom + 1).ToString() });
		}
		if (opisWyswietlany.Contains("Wydaj na pensję"))
		{
			opisText.fontSizeMax = 17f;
		}
		if (opisText.text.Contains("Récupérer la récompense quotidienne") || opisText.text.Contains("Nimm die Tagesbelohnung") || opisText.text.Contains("Fördere den hervorragenden Arbeiter") || opisText.text.Contains("der Gesellschaft teil"))
		{
			RectTransform component = opisText.gameObject.GetComponent<RectTransform>();
			component.sizeDelta = new Vector2(315f, 65f);
			component.localScale = new Vector3(0.68f, 0.68f, 1f);
		}
		SystemLanguage systemLanguage = Opcje.instnacja.Jezyk();
		// For Russian and Turkish a plain Text replaces the TextMeshPro one. Each graphic tag
		// becomes a run of spaces: half the tag-free length minus 2, so 30 characters give 13
		// spaces. A separate Image then shows the currency or fans sprite.
		if (systemLanguage == SystemLanguage.Russian || systemLanguage == SystemLanguage.Turkish)
		{
			opisText.gameObject.SetActive(value: false);
			opisZwyklyText.gameObject.SetActive(value: true);
			string text = string.Empty;
			for (int i = 0; i < opisText.text.Replace(Gra.instancja.banknotGrafika, string.Empty).Replace(Gra.instancja.walutaGrafika, string.Empty).Replace(Gra.instancja.faniGrafika, string.Empty)
				.Length / 2 - 2; i++)
			{
				text += " ";
			}
			opisZwyklyText.text = opisText.text.Replace(Gra.instancja.banknotGrafika, text).Replace(Gra.instancja.walutaGrafika, text).Replace(Gra.instancja.faniGrafika, text);
			if (opisText.text.Contains("sprite"))
			{
				Image image = imageInText;
				if (opisText.text.Contains("Выдать на зарплату"))
				{
					image = imageInTextSecondLineRU;
				}
				else if (opisText.text.Contains("Ücretler için"))
				{
					image = imageInTextSecondLineTK;
				}
				image.enabled = true;
				// Text that does not end in a period gets the same run of spaces appended as
				// padding.
				if (opisText.text[opisText.text.Length - 1] != '.' && opisText.text.Contains("sprite"))
				{
					opisZwyklyText.text += text;
				}
				if (opisText.text.Contains(Gra.instancja.walutaGrafika))
				{
					image.sprite = waluta;
				}
				else if (opisText.text.Contains(Gra.instancja.faniGrafika))
				{
					image.sprite = fani;
				}
				image.preserveAspect = true;
			}
		}
		iloscNagrodyText.text = nagrody[poziom - 1] + "x";
	}

	public void Odbierz()
	{
		Osiagniecia.instancja.DodajIlosc("Zdobądź x osiągnięć", 1);
		StartCoroutine(CodzienneLogowanie.instancja.Animacja("waluta", AnimacjaPlatnosci.instancja.AnchoredPosition(), nagrody[poziom - 1], false, 70f, true, false));
		// The reward above must use nagrody[poziom - 1] before the level is incremented.
		poziom++;
		PlayerPrefs.SetInt(opis, poziom);
		ilosc = 0L;
		PlayerPrefs.SetString(opis + "ilosc", ilosc.ToString());
		bool flag = false;
		// After the last level, x[poziom - 1] would be out of range, so the tile is hidden and the
		// progress check is skipped.
		if (poziom > x.Count)
		{
			WylaczKafelek();
			flag = true;
		}
		else
		{
			Wyswietl(zdjecieImage.sprite, opis, x, nagrody, opisWyswietlany);
		}
		PlayerPrefsManager.Save();
		SoundManager.Instance.PlayProductionLineCompleted();
		if (FunkcjeUnityAnalytics.instancja.WybudowanoOstatnieStanowisko())
		{
			Analytics.CustomEvent("Osiągnięcie");
		}
		odbierzAnimator.enabled = false;
		odbierzButton.gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
		animacjaUruchomiona = false;
		if (!flag)
		{
			SprawdzProcentPostepu(true);
		}
	}

	private void Start()
	{
		if (opis != string.Empty)
		{
			SprawdzProcentPostepu(false);
		}
	}

	public void ZwiekszIlosc(long ile)
	{
		ilosc += ile;
		// Capping at the threshold lets the bar reach exactly 1, which is the only value that
		// unlocks the claim button.
		if (ilosc > x[poziom - 1])
		{
			ilosc = x[poziom - 1];
		}
		PlayerPrefs.SetString(opis + "ilosc", ilosc.ToString());
		PlayerPrefsManager.Save();
		SprawdzProcentPostepu();
	}

	private void SprawdzProcentPostepu(bool pokazAnimacje = true)
	{
		float num = (float)ilosc / (float)x[poziom - 1];
		postep.text = Gra.instancja.FormatujKwote((BigInteger)ilosc) + "/" + Gra.instancja.FormatujKwote((BigInteger)x[poziom - 1]);
		pasekSlider.value = num;
		if (pasekSlider.value == 1f)
		{
			prawaKoncowka.SetActive(value: true);
			odbierzButton.interactable = true;
			odbierzAnimator.enabled = true;
			// Start passes false, so loading only restores the button state and does not trigger
			// the shared animation or the exclamation mark.
			if (!pokazAnimacje)
			{
				return;
			}
			if (!Osiagniecia.instancja.osiagnieciaAnimator.enabled && !animacjaUruchomiona)
			{
				animacjaUruchomiona = true;
				StartCoroutine(Osiagniecia.instancja.Animacja());
			}
			if (!Osiagniecia.instancja.oknoJestWlaczone && !Osiagniecia.instancja.osiagnieciaAnimator.enabled)
			{
				Osiagniecia.instancja.WlaczWykrzyknik();
			}
		}
		else
		{
			prawaKoncowka.SetActive(value: false);
			odbierzButton.interactable = false;
			odbierzAnimator.enabled = false;
		}
	}
}
