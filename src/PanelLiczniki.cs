/*
 * Drives the top counters panel: it shows coins, crystals and fans, and runs the in-game clock.
 * Each frame Update advances the clock, re-derives the work shift from the hour and reacts when
 * the shift changes by refreshing staff, fading the time-of-day icon and showing a tutorial hint.
 * It also credits game-day and war achievements through PlayerPrefs marks. Start must run first,
 * since it sets the static instance and loads the saved clock.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.Advertisements;
using ScottGarland;

public class PanelLiczniki : MonoBehaviour {

	public Text monety;
	public Text waluta;
	public Image poraDnia;
	public Image poprzedniaPoraDnia;
	public Text dataIGodzina;
	/// <summary>
	/// Set in Start, so other objects can reach the panel only after that.
	/// </summary>
	public static PanelLiczniki instancja;
	public Sprite slonce;
	public Sprite slonceChmury;
	public Sprite ksiezyc;
	public Button dodanieGodzinPrzycisk;

	public DateTime czasWGrze;
	/// <summary>
	/// Game seconds per real second; the clock in Update multiplies this by przyspieszenieCalejGry.
	/// </summary>
	public float normalnePrzyspieszenieCzasuGry;
	public float przyspieszenieCalejGry;
	/// <summary>
	/// The shift seen in the previous Update, compared with zmiana to detect a shift change.
	/// </summary>
	public int poprzedniaZmiana;
	public int zmiana;

	public Text faniText;
	public DateTime czasWGrzeLiczonyDlaOsiagniecia;

	[HideInInspector]
	public bool trwaAnimacjaPieniadze;
	[HideInInspector]
	public bool trwaAnimacjaKrysztaly;
	[HideInInspector]
	public bool trwaAnimacjaFani;

	public RectTransform przyciskKrysztaly;

	// Use this for initialization


	void Start () {

		instancja = this;

		Zmiana ();
		if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.Android) {
			Advertisement.Initialize ("ANDROID_GAME_ID");
		} else if (Application.platform == RuntimePlatform.IPhonePlayer) {
			Advertisement.Initialize ("IOS_GAME_ID");
		}


		normalnePrzyspieszenieCzasuGry = 4.0f;
		if (Application.platform == RuntimePlatform.Android) {
			normalnePrzyspieszenieCzasuGry = 4.0f;
		}

		przyspieszenieCalejGry = 1f;
		czasWGrze = GameDataStore.Instance.gameTime;

	}

	public void WyswietlIloscWaluty(){
		// The old length is measured before the text is overwritten, so the difference is old
		// minus new length.
		int RoznicaDlugosci = waluta.text.Length - Gra.instancja.FormatujKwote (Gra.instancja.Waluta).ToString ().Length;
		waluta.text = Gra.instancja.FormatujKwote (Gra.instancja.Waluta);
		if (waluta.text.Length <= 5) {
			// Moves the button 13 units per character of change; a text growing from "999" to
			// "1000" gives -1 * -13, a 13-unit shift right.
			przyciskKrysztaly.localPosition += new Vector3 (RoznicaDlugosci * -13, 0, 0);
		}
	}




	// Update is called once per frame
	void Update () {

		// With speeds 4 and 1, one real second adds 4 game seconds.
		czasWGrze = czasWGrze.AddSeconds(Time.deltaTime*normalnePrzyspieszenieCzasuGry*przyspieszenieCalejGry);
		Zmiana ();
		//						   :00  :00  :00
		dataIGodzina.text  = czasWGrze.ToShortTimeString()+ "\n" + czasWGrze.ToShortDateString();

		if (poprzedniaZmiana != zmiana) {
			// Skipped in the first second after load, so the hint and the fade do not run on the
			// initial shift.
			if (Time.timeSinceLevelLoad > 1) { // testy, bo samouczek nie dziala jak wszystko jest ladujace za wolno
				Samouczek.instancja.WlaczSamouczek ("Pamiętaj, że podczas zmian na których nie ma przypisanych pracowników linia produkcyjna nie będzie pracowała automatycznie.", 10);
			}
			DzialPersonalny.instancja.ZmienPracownikowNaStanowiskach (); // Niezbedna, bo gdy wychodzi z listy jest spowrotem widoczny pracownik!
			if (Time.timeSinceLevelLoad > 1) {
				StartCoroutine (ZmianaPoryDnia (poprzedniaZmiana, zmiana));
			}
		}
		poprzedniaZmiana = zmiana;

		// On first run only the mark is stored; later runs count one achievement day when game
		// time is a full day past the mark, then move the mark forward.
		if (!PlayerPrefs.HasKey ("czasWGrzeLiczonyDlaOsiagniecia")) {
			PlayerPrefs.SetString ("czasWGrzeLiczonyDlaOsiagniecia", Gra.instancja.ZamienDateNaString (czasWGrze));
			PlayerPrefsManager.Save ();
        } else {
			czasWGrzeLiczonyDlaOsiagniecia = Gra.instancja.ZamienStringNaDate (PlayerPrefs.GetString ("czasWGrzeLiczonyDlaOsiagniecia"));
			if ((czasWGrze - czasWGrzeLiczonyDlaOsiagniecia).TotalDays >= 1) {
				PlayerPrefs.SetString ("czasWGrzeLiczonyDlaOsiagniecia", Gra.instancja.ZamienDateNaString (czasWGrze));
				PlayerPrefsManager.Save ();
				Osiagniecia.instancja.DodajIlosc ("Graj x dni (czasu w grze)", 1);
			}
        }
			
	}

	private void AdCallbackhandler (ShowResult result) {
		// Runs for any ShowResult, so every finished ad callback adds the hours.
		DodajGodziny ();
	}

	private IEnumerator ZmianaPoryDnia(int poprzednia, int zmiana){
		
		poraDnia.color = new Color(1f, 1f, 1f, 0f);
		poprzedniaPoraDnia.color = new Color(1f, 1f, 1f, 1f);

		if (poprzednia == 0) {
			poprzedniaPoraDnia.sprite = slonce;
		} else if (poprzednia == 1) {
			poprzedniaPoraDnia.sprite = slonceChmury;
		} else {
			poprzedniaPoraDnia.sprite = ksiezyc;
		}

		// 100 steps of 0.01, one per frame, cross-fade the old icon out and the new one in.
		for (float jasnoscWyblakniecia = 0; jasnoscWyblakniecia < 1; jasnoscWyblakniecia += 0.01f) {
			poprzedniaPoraDnia.color = new Color(1f, 1f, 1f, 1 - jasnoscWyblakniecia);
			poraDnia.color = new Color(1f, 1f, 1f, jasnoscWyblakniecia);

			yield return null;
		}

	}


	public void Zmiana () {

		// Hours 22 to 5 are shift 2, 6 to 13 shift 0 and 14 to 21 shift 1; 14:00 gives shift 1.
		if (czasWGrze.Hour >= 22 || czasWGrze.Hour < 6) {
			poraDnia.sprite = ksiezyc;
			zmiana = 2;
		} else if (czasWGrze.Hour >= 6 && czasWGrze.Hour < 14) {
			poraDnia.sprite = slonce;
			zmiana = 0;
		} else {
			poraDnia.sprite = slonceChmury;
			zmiana = 1;
		}       
			
	}


	public void UpdateCoinsAmount(){
		BigInteger amount = Gra.instancja.Monety;
		string coinsString = Gra.instancja.FormatujKwote (amount);
		monety.text = coinsString;
	}

	public void UpdateCrystals () {
		WyswietlIloscWaluty ();
	}

	public void DodajFanow(long ilosc = 0) {
		Osiagniecia.instancja.DodajIlosc ("Zbierz x fanów", ilosc);
		Gra.instancja.fani += ilosc;
		faniText.text = Gra.instancja.FormatujKwote(Gra.instancja.fani);
		PlayerPrefs.SetString ("FaniString", Gra.instancja.fani.ToString());
		// Appends the new total to a space-separated history string.
		PlayerPrefs.SetString ("WszyscyFani", PlayerPrefs.GetString ("WszyscyFani") + " " + Gra.instancja.fani.ToString());
		PlayerPrefsManager.Save ();

		StartCoroutine (Gra.instancja.WyslijDaneGracza());
		StartCoroutine (Spolka.instancja.ZapiszIloscFanowGracza(ilosc));


		// Counts war participation once: only when there is no stored date, or it is on or before
		// the date from Wojna.OstatniPoniedzialek. The stored date uses real UTC time, not game
		// time.
		if (!PlayerPrefs.HasKey ("Data udziału w wojnie") || Gra.instancja.ZamienStringNaDate (PlayerPrefs.GetString ("Data udziału w wojnie")) <= Wojna.instancja.OstatniPoniedzialek()) {
			PlayerPrefs.SetString ("Data udziału w wojnie", Gra.instancja.ZamienDateNaString (System.DateTime.UtcNow));
			PlayerPrefsManager.Save ();
			Osiagniecia.instancja.DodajIlosc ("Weź udział w x wojnach", 1);
		}
		StartCoroutine (RozpocznijPulsowanieText (2, faniText.GetComponent<RectTransform> (), instancja.trwaAnimacjaFani));
	}

	public void DodajGodziny() {
		// Adds six hours of game time and notifies listeners of "GameTime:changed".
		czasWGrze = czasWGrze.AddHours (6);
		EventManager.TriggerEvent ("GameTime:changed");
	}
	public void DodajGodzinyPrzycisk() {
		DodajGodziny ();
	}

	public void GameTimeJumpForward (float seconds) {
		// Rounded once, so both events get whole seconds.
		int _seconds = Mathf.RoundToInt (seconds);
		czasWGrze = czasWGrze.AddSeconds (_seconds);
		EventManager.TriggerEvent ("GameTime:jumpForward", _seconds);
		// Converts back to real seconds at normal speed; 600 game seconds at speed 4 gives 150.
		EventManager.TriggerEvent ("GameTime:fixedJumpForward", Mathf.RoundToInt(_seconds/normalnePrzyspieszenieCzasuGry));
	}
	public void GameTimeJumpForward (TimeSpan time) {
		GameTimeJumpForward ((float) time.TotalSeconds);
	}

	public System.Collections.IEnumerator RozpocznijPulsowanieText(int x, RectTransform component, bool booleanUzyty) {

		if (!booleanUzyty) {
			booleanUzyty = true;
			int i = x;

			bool czyZmniejsza = false;

			// Scale grows by 0.025 per frame until x passes 1.4, then shrinks until it falls below
			// 1; each bound crossed uses up one of x, so x = 2 gives one grow and one shrink.
			while (i > 0) {


				if (czyZmniejsza) {
					component.localScale -= new Vector3 (0.025f, 0.025f, 0);
				} else {
					component.localScale += new Vector3 (0.025f, 0.025f, 0);
				}
				yield return null;


				Vector3 scale = component.localScale;
				if (scale.x > 1.4f) {
					i--;
					czyZmniejsza = true;
				} else if (component.localScale.x < 1) {
					i--;
					czyZmniejsza = false;
				}
			}

			booleanUzyty = false;
		}
	}

}
