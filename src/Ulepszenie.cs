/*
 * Drives one car-upgrade row in a Unity UI for the car currently chosen in Ulepszenia. Levels live
 * in PlayerPrefs under the car type, "-" and nazwa, default 1, and the row treats 6 as the top
 * level. WyswietlBonus copies the stored level into the selected Samochod and fills the labels.
 * PrzyciskWlaczony prices the next level and sets the button state. Ulepsz raises the level, saves
 * it, charges the price and then refreshes every row, because spending coins changes what each row
 * can afford.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using ScottGarland;
using System.Collections.Generic;
using TMPro;

public class Ulepszenie : MonoBehaviour{

	private Samochod wybranySamochod;

	public Text bonus;
	public string nazwa;
	public Text nazwaText;
	public string opis;
	public int cena;
	public TextMeshProUGUI cenaText;
	public Button przycisk;
	public Text aktualnyBonus;
	// Use this for initialization
	void Start () {
		bonus.text = Tlumaczenia.instancja.Tlumaczenie( opis );
		WyswietlBonus();
		// Cached here for PulsowanieTekst, which only Ulepsz starts, so the cache is filled before
		// the first pulse.
		aktualnyBonusRectTransform = aktualnyBonus.gameObject.GetComponent<RectTransform>();
	}

	private bool wlaczonePulsowanie = false;
	private RectTransform aktualnyBonusRectTransform;

	/// <summary>
	/// Scales the bonus label up by 0.05 per frame from 1 towards 1.5, then back down, giving a
	/// short pulse after a purchase.
	/// </summary>
	IEnumerator PulsowanieTekst(){
		if(!wlaczonePulsowanie) {

				wlaczonePulsowanie = true;
				for (float i = 1f; i < 1.5f ; i+= 0.05f){
					aktualnyBonusRectTransform.localScale = new Vector3(i, i, 1f);
					yield return null;
				}
				for (float i = 1.5f; i >= 1f ; i-= 0.05f){
					aktualnyBonusRectTransform.localScale = new Vector3(i, i, 1f);
					yield return null;
				}
		}
		wlaczonePulsowanie = false;
	}

	public void WyswietlBonus(){
		wybranySamochod = Ulepszenia.instancja.wybranySamochod;
		// nazwa is both the translation key and the PlayerPrefs key suffix, so these exact strings
		// must match the names set on each row.
		if(nazwa == "Wartość samochodu poziom"){
			wybranySamochod.podniesienieWartościSamochodu = PlayerPrefs.GetInt(wybranySamochod.typ + "-" + nazwa, 1);
			// At level 6 the word "poziom" is stripped from the label, so no level number is shown
			// once the upgrade is maxed.
			if(wybranySamochod.podniesienieWartościSamochodu != 6){
				nazwaText.text = Tlumaczenia.instancja.Tlumaczenie(nazwa) + " " + wybranySamochod.podniesienieWartościSamochodu;
			}
			else{
				nazwaText.text = Tlumaczenia.instancja.Tlumaczenie(nazwa).Replace("poziom", string.Empty);
			}
			if(wybranySamochod.podniesienieWartościSamochodu == 1){
				aktualnyBonus.text = string.Empty;
			}
			else{
				// The bonus is 5% per level above 1, so level 4 shows "+15%".
				aktualnyBonus.text = "+" + ((wybranySamochod.podniesienieWartościSamochodu-1) * 5) + "%";
			}
		}
		else if(nazwa == "Dopracowanie projektu poziom"){
			wybranySamochod.dopracowanieProjektu = PlayerPrefs.GetInt(wybranySamochod.typ + "-" + nazwa, 1);
			if(wybranySamochod.dopracowanieProjektu != 6){
				nazwaText.text = Tlumaczenia.instancja.Tlumaczenie(nazwa) + " " + wybranySamochod.dopracowanieProjektu;
			}
			else{
				nazwaText.text = Tlumaczenia.instancja.Tlumaczenie(nazwa).Replace("poziom", string.Empty);
			}
			if(wybranySamochod.dopracowanieProjektu == 1){
				aktualnyBonus.text = string.Empty;
			}
			else{
				aktualnyBonus.text = "+" + ((wybranySamochod.dopracowanieProjektu-1) * 5) + "%";
			}
		}
		else if(nazwa == "Czas budowy samochodu poziom"){
			wybranySamochod.SkrocenieCzasuBudowySamochodu = PlayerPrefs.GetInt(wybranySamochod.typ + "-" + nazwa, 1);
			if(wybranySamochod.SkrocenieCzasuBudowySamochodu != 6){
				nazwaText.text = Tlumaczenia.instancja.Tlumaczenie(nazwa) + " " + wybranySamochod.SkrocenieCzasuBudowySamochodu;
			}
			else{
				nazwaText.text = Tlumaczenia.instancja.Tlumaczenie(nazwa).Replace("poziom", string.Empty);
			}
			if(wybranySamochod.SkrocenieCzasuBudowySamochodu == 1){
				aktualnyBonus.text = string.Empty;

			}
			else{
				// Build time is shown as a reduction, so level 3 reads "-10%".
				aktualnyBonus.text = "-" + ((wybranySamochod.SkrocenieCzasuBudowySamochodu-1) * 5) + "%";

			}
		}
	}

	public void PrzyciskWlaczony(){
		wybranySamochod = Ulepszenia.instancja.wybranySamochod;
		cena = ObliczCene();
		cenaText.text = Gra.instancja.FormatujKwote(cena) + " " + Gra.instancja.banknotGrafika;
		if(Gra.instancja.Monety >= cena){
			przycisk.interactable = true;
		}
		else{
			przycisk.interactable = false;
		}

		// A stored level above 5 means the upgrade is maxed, and this overrides the affordability
		// check above with a disabled button showing "MAX".
		if(PlayerPrefs.GetInt(wybranySamochod.typ + "-" + nazwa, 1) > 5){
			przycisk.interactable = false;
			cenaText.text = "MAX";
		}
		else{
			przycisk.gameObject.SetActive (true);
		}
	}

	/// <summary>
	/// Relies on PrzyciskWlaczony having set wybranySamochod and cena first, and increments the
	/// in-memory level loaded by WyswietlBonus. The literal keys written here equal typ + "-" +
	/// nazwa for each branch.
	/// </summary>
	public void Ulepsz(){
		if(nazwa == "Wartość samochodu poziom"){
			wybranySamochod.podniesienieWartościSamochodu++;
			PlayerPrefs.SetInt(wybranySamochod.typ + "-Wartość samochodu poziom", wybranySamochod.podniesienieWartościSamochodu);
			nazwaText.text = Tlumaczenia.instancja.Tlumaczenie(nazwa) + " " + wybranySamochod.podniesienieWartościSamochodu;
			wybranySamochod.ZmienStatystyki();
			aktualnyBonus.text = "+" + ((wybranySamochod.podniesienieWartościSamochodu-1) * 5) + "%";
		}
		else if(nazwa == "Dopracowanie projektu poziom"){
			wybranySamochod.dopracowanieProjektu++;
			PlayerPrefs.SetInt(wybranySamochod.typ + "-Dopracowanie projektu poziom", wybranySamochod.dopracowanieProjektu);
			nazwaText.text = Tlumaczenia.instancja.Tlumaczenie(nazwa) + " " + wybranySamochod.dopracowanieProjektu;
			wybranySamochod.ZmienStatystyki();
			aktualnyBonus.text = "+" + ((wybranySamochod.dopracowanieProjektu-1) * 5) + "%";
		}
		else if(nazwa == "Czas budowy samochodu poziom"){
			wybranySamochod.SkrocenieCzasuBudowySamochodu++;
			PlayerPrefs.SetInt(wybranySamochod.typ + "-Czas budowy samochodu poziom", wybranySamochod.SkrocenieCzasuBudowySamochodu);
			nazwaText.text = Tlumaczenia.instancja.Tlumaczenie(nazwa) + " " + wybranySamochod.SkrocenieCzasuBudowySamochodu;
			wybranySamochod.ZmienStatystyki();
			// When the build time has become too short for further reduction, this row hides
			// itself.
			if(Ulepszenia.instancja.wybranySamochod.BudowaTrwaZaKrotko(wybranySamochod)){
				WylaczUlepszenie();
			}
			Samochody.instancja.wybranySamochod.PoUlamkuSekundy ();
			aktualnyBonus.text = "-" + ((wybranySamochod.SkrocenieCzasuBudowySamochodu-1) * 5) + "%";
		}
		else{
			Debug.LogError("Unknown upgrade: " + nazwa);
		}
		// cena still holds the price of the level just bought, because it was computed before the
		// increment.
		Gra.instancja.Zaplac(cena, false);
		AnimacjaPlatnosci.instancja.WlaczAnimacje(Gra.instancja.FormatujKwote(cena), Color.red, true);
		// Coins have dropped, so every row's price and button state is recalculated.
		foreach (Ulepszenie ulepszenie in Ulepszenia.instancja.wszystkieUlepszenia) {
			ulepszenie.PrzyciskWlaczony ();
		}
		PrzyciskWlaczony ();
		// Flushes the new level to storage right away.
		PlayerPrefs.Save ();
		StartCoroutine (this.PulsowanieTekst ());
		SoundManager.Instance.PlayCarUpgradeBought();
	}

	void WylaczUlepszenie(){
		this.gameObject.SetActive(false);
	}

	/// <summary>
	/// Base cost is the sum of the car's starting material amounts times each material's price. The
	/// multiplier is the car's 1-based position in wszystkieSamochody. For example, base 100 and
	/// the second car at level 3 give 100*2*3*5 = 3000. The build-time upgrade doubles per level
	/// instead, giving 100*2*10*2*2 = 8000.
	/// </summary>
	int ObliczCene(){
		int mnoznikUlepszenia = 0;

		int iloscCeny = 0;

		int ileBylo = 1;

		foreach (Samochod sam in Samochody.instancja.wszystkieSamochody) {
			ileBylo++;
			if(sam.typ == wybranySamochod.typ){

				int iteracja=0;
				foreach(var cena in sam.iloscSurowcowStart){
					// The i-th starting amount is paired with the i-th raw material by index.
					iloscCeny += cena * Storehouse.Instance.rawMaterials[iteracja].GetPrice();
					iteracja++;
				}
				break;
			}
		}
		mnoznikUlepszenia = (ileBylo - 1);
		if(nazwa != "Czas budowy samochodu poziom"){
			return(iloscCeny * mnoznikUlepszenia * PlayerPrefs.GetInt(wybranySamochod.typ + "-" + nazwa, 1) * 5);
		}
		else{
			int poziomUlepszenia = PlayerPrefs.GetInt(wybranySamochod.typ + "-" + nazwa, 1);
			int ostatecznaCena = iloscCeny * mnoznikUlepszenia * 10;
			while(poziomUlepszenia>1){
				ostatecznaCena *= 2;
				poziomUlepszenia--;
			}
			return(ostatecznaCena);
		}
	}
}
