/*
 * Runs the company-takeover flow: coroutines send GET requests to server scripts under
 * Gra.instancja.adres, each carrying the company name, usually the nick, and the player's coin,
 * currency, fan, prestige and total-coin values. Some of these requests finish by reloading ranks
 * through Gra.instancja.PobierzRange, and one chains into fetching the vote. The UI half shows and
 * hides the voting and results panels and records in PlayerPrefs that they were seen. The field
 * rozwiniecie is shared state: WyswietlGlosowanie resets it, and Update then advances it as the
 * player dropdown opens and closes, which unlocks the vote button.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class PrzejmowanieSpolki : MonoBehaviour {

	/// <summary>
	/// Set in Start, so other objects can reach this component only after Start has run.
	/// </summary>
	public static PrzejmowanieSpolki instancja;

	public GameObject przejmowanieSpolki;

	public GameObject wynikiGlosowania;

	public Text miejsce1;
	public Text miejsce2;
	public Text miejsce3;
	public Dropdown osobyWSpolce;
	public Toggle testowanie;

	public Text komunikat;
	/// <summary>
	/// Tracks the player dropdown: not yet opened, then opened, then closed. Update moves it
	/// forward and WyswietlGlosowanie puts it back to the start.
	/// </summary>
	DropdownRozwinicie rozwiniecie = DropdownRozwinicie.Nierozwiniety;

	public Text labelGracz;
	public Button glosuj;

	void Start()
	{
		// Start also turns the testing toggle off.
		testowanie.isOn = false;
		instancja = this;
	}

	#region PobierajaPOST
	public void PrezesNieLogowalSiePrzezTydzien()
	{
		StartCoroutine(PrezesNieLogowalSiePrzezTydzienWWW());
	}

	public IEnumerator PrezesNieLogowalSiePrzezTydzienWWW()
	{
		string url = Gra.instancja.adres + "/PrezesNieLogowalSiePrzezTydzien.php?nazwa=" + WWW.EscapeURL(Gra.instancja.spolka, System.Text.Encoding.UTF8) +
			"&nick=" + WWW.EscapeURL(Gra.instancja.nick, System.Text.Encoding.UTF8) +
			"&A=" + WWW.EscapeURL(Gra.instancja.Monety.ToString(), System.Text.Encoding.UTF8) +
			"&B=" + WWW.EscapeURL("1279221", System.Text.Encoding.UTF8)  +
			"&fani=" + WWW.EscapeURL(Gra.instancja.fani.ToString(), System.Text.Encoding.UTF8) +
			"&prestigeLevel=" + WWW.EscapeURL(Gra.instancja.prestigeLevel.ToString(), System.Text.Encoding.UTF8) + 
			"&totalCoins=" + WWW.EscapeURL(Gra.instancja.totalCoins.ToString(), System.Text.Encoding.UTF8);
		WWW hs_post = new WWW(url);

		// Yielding the WWW object suspends the coroutine until the request finishes.
		yield return hs_post;

		// Ranks are refreshed after the request completes, whatever the server answered; then the
		// takeover vote is checked.
		Gra.instancja.PobierzRange(false);
		StartCoroutine(PobierzGlosy());
	}

	public void ZapiszGraczaJakoPrezesa()
	{
		StartCoroutine(ZapiszGraczaJakoPrezesaWWW());
	}

	IEnumerator ZapiszGraczaJakoPrezesaWWW()
	{
		string url = Gra.instancja.adres + "/ZapiszGraczaJakoPrezesa.php?nazwa=" + WWW.EscapeURL(Gra.instancja.spolka, System.Text.Encoding.UTF8) +
			"&nick=" + WWW.EscapeURL(Gra.instancja.nick, System.Text.Encoding.UTF8) +
			"&A=" + WWW.EscapeURL(Gra.instancja.Monety.ToString(), System.Text.Encoding.UTF8) +
			"&B=" + WWW.EscapeURL(Gra.instancja.Waluta.ToString(), System.Text.Encoding.UTF8) +
			"&fani=" + WWW.EscapeURL(Gra.instancja.fani.ToString(), System.Text.Encoding.UTF8) +
			"&prestigeLevel=" + WWW.EscapeURL(Gra.instancja.prestigeLevel.ToString(), System.Text.Encoding.UTF8) +
			"&totalCoins=" + WWW.EscapeURL(Gra.instancja.totalCoins.ToString(), System.Text.Encoding.UTF8);;
		WWW hs_post = new WWW(url);
		yield return hs_post; 

		// Here PobierzRange receives true, whereas the weekly-absence request passes false.
		Gra.instancja.PobierzRange(true);
	}

	public void ZapiszOddanyGlos()
    {
		StartCoroutine(Glosuj());
	}

	public IEnumerator RozstrzygnijGlosowanie(List<string> res , string data)
	{
		// The query is keyed by company and date rather than by nick.
		string url = Gra.instancja.adres + "/RozstrzygnijGlosowanie.php?nazwa=" + WWW.EscapeURL(Gra.instancja.spolka, System.Text.Encoding.UTF8) +
			"&data=" + WWW.EscapeURL(data, System.Text.Encoding.UTF8) +
			"&A=" + WWW.EscapeURL(Gra.instancja.Monety.ToString(), System.Text.Encoding.UTF8) +
			"&B=" + WWW.EscapeURL(Gra.instancja.Waluta.ToString(), System.Text.Encoding.UTF8) +
			"&fani=" + WWW.EscapeURL(Gra.instancja.fani.ToString(), System.Text.Encoding.UTF8) +
			"&prestigeLevel=" + WWW.EscapeURL(Gra.instancja.prestigeLevel.ToString(), System.Text.Encoding.UTF8)  +
			"&totalCoins=" + WWW.EscapeURL(Gra.instancja.totalCoins.ToString(), System.Text.Encoding.UTF8);;
		WWW hs_post = new WWW(url);
		yield return hs_post; 

		Gra.instancja.PobierzRange(true);
	}

	public IEnumerator CzyMinelaDobaOdPierwszegoGlosu()
    {
		string url = Gra.instancja.adres + "/CzyMinelaDobaOdPierwszegoGlosu.php?nazwa=" + WWW.EscapeURL(Gra.instancja.spolka, System.Text.Encoding.UTF8) +
		"&nick=" + WWW.EscapeURL(Gra.instancja.nick, System.Text.Encoding.UTF8) +
		"&A=" + WWW.EscapeURL(Gra.instancja.Monety.ToString(), System.Text.Encoding.UTF8) +
		"&B=" + WWW.EscapeURL(Gra.instancja.Waluta.ToString(), System.Text.Encoding.UTF8) +
		"&fani=" + WWW.EscapeURL(Gra.instancja.fani.ToString(), System.Text.Encoding.UTF8) +
		"&prestigeLevel=" + WWW.EscapeURL(Gra.instancja.prestigeLevel.ToString(), System.Text.Encoding.UTF8)  +
		"&totalCoins=" + WWW.EscapeURL(Gra.instancja.totalCoins.ToString(), System.Text.Encoding.UTF8);
		WWW hs_post = new WWW(url);
		yield return hs_post; 
	}

	public IEnumerator WynikiGlosowaniaDoWyswietlenia()
	{
		string url = Gra.instancja.adres + "/PobierzGlosy.php?spolka=" + WWW.EscapeURL(Gra.instancja.spolka, System.Text.Encoding.UTF8) +
		"&nick=" + WWW.EscapeURL(Gra.instancja.nick, System.Text.Encoding.UTF8) +
		"&A=" + WWW.EscapeURL(Gra.instancja.Monety.ToString(), System.Text.Encoding.UTF8) +
		"&B=" + WWW.EscapeURL(Gra.instancja.Waluta.ToString(), System.Text.Encoding.UTF8) +
		"&fani=" + WWW.EscapeURL(Gra.instancja.fani.ToString(), System.Text.Encoding.UTF8) +
		"&prestigeLevel=" + WWW.EscapeURL(Gra.instancja.prestigeLevel.ToString(), System.Text.Encoding.UTF8)  +
		"&totalCoins=" + WWW.EscapeURL(Gra.instancja.totalCoins.ToString(), System.Text.Encoding.UTF8);
		WWW hs_post = new WWW(url);
		yield return hs_post;
	}
	#endregion

	#region GlosowanieForm
	public void WyswietlGlosowanie()
	{
		// Resetting the state and disabling the button together means a vote needs a fresh
		// open-and-close of the dropdown every time the panel is shown.
		rozwiniecie = DropdownRozwinicie.Nierozwiniety;
		glosuj.interactable = false;
		StartCoroutine(ZmienManagera2());
	}

	public void WyswietlWynikiGlosowania(List<string> res, string data)
	{
		// Labels are cleared first, so with fewer than three results the remaining places show
		// blank. For example, with two entries, res[2] throws, the exception is swallowed and
		// miejsce3 stays empty.
		miejsce1.text = string.Empty;
		miejsce2.text = string.Empty;
		miejsce3.text = string.Empty;
		try
		{
			miejsce1.text = res[0];
			miejsce2.text = res[1];
			miejsce3.text = res[2];
		}
		catch (System.Exception exp)
		{
			exp.GetBaseException();
		}
		
		// The key includes the date, so each vote's results are marked as shown separately.
		PlayerPrefs.SetString("Wyniki głosowania " + data, "tak");
		PlayerPrefsManager.Save();
		wynikiGlosowania.SetActive(true);
	}

	public void ZamknijWynikiGlosowania()
	{
		wynikiGlosowania.SetActive(false);
	}
	#endregion

	#region PrzejmowanieSpolkiForm
	public void ZamknijGlosowanie()
	{
		przejmowanieSpolki.SetActive(false);
		// The flag records that the voting panel was dismissed.
		PlayerPrefs.SetString("Wyświetlono głosowanie", "tak");
		PlayerPrefsManager.Save();
	}
	#endregion

	#region DropDown
	private void Update()
	{
		// Opening the dropdown gives its object a fourth child. That count, while the label still
		// shows the translated placeholder, marks the list as opened.
		if (rozwiniecie == DropdownRozwinicie.Nierozwiniety && osobyWSpolce.gameObject.transform.childCount == 4 && labelGracz.text == Tlumaczenia.instancja.Tlumaczenie("Wybierz gracza...", null))
		{
			rozwiniecie = DropdownRozwinicie.Rozwiniety;
		}

		// Returning to three children while the placeholder is still showing marks the list as
		// closed.
		if (rozwiniecie == DropdownRozwinicie.Rozwiniety && osobyWSpolce.gameObject.transform.childCount == 3 && labelGracz.text == Tlumaczenia.instancja.Tlumaczenie("Wybierz gracza...", null))
		{
			rozwiniecie = DropdownRozwinicie.Zamkniety;
		}

		if (rozwiniecie == DropdownRozwinicie.Zamkniety)
		{
			// Once closed, the state stays Zamkniety, so each frame copies the selected option
			// into the label and keeps the button enabled until WyswietlGlosowanie resets it.
			labelGracz.text = osobyWSpolce.options[osobyWSpolce.value].text;
			WybranoGracza();
		}
	}

	public void WybranoGracza()
	{
		glosuj.interactable = true;
	}
	#endregion
}
