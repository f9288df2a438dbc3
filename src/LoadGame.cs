/*
 * Chooses the first scene to load from saved player preferences. Start waits 0.1 s, then Load
 * opens the game scene when a nickname is stored and the nickname scene otherwise. The other
 * private methods follow two patterns. Invoke1 to Invoke15 and Invoke17 to Invoke19 each read one
 * PlayerPrefs key and load one of two scenes, depending on whether its value is non-empty.
 * Invoke16 and Invoke20 to Invoke46 only schedule a method by name after a delay in seconds.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadGame : MonoBehaviour {

	void Start () {
		// Deferring with Invoke lets this scene run its first frames before the switch. Load is
		// found by its name as a string, so renaming the method also needs this string changed.
		Invoke ("Load", 0.1f);
	}
	void Load() { 
		// A missing key returns the given default, so a first launch with no saved nickname goes
		// to the Nick scene.
		if (PlayerPrefs.GetString ("Nick", string.Empty) != string.Empty) {
			// LoadScene in its default single mode unloads the current scene, this object
			// included, and loading by name needs the scene listed in the build settings.
			SceneManager.LoadScene ("Gra");
		} else {
			SceneManager.LoadScene ("Nick");
		}
	}
	private void Invoke1(){
		// GetString without a default returns an empty string for a missing key. A missing key and
		// an empty stored value therefore both take the else branch.
		if (PlayerPrefs.GetString ("DataDolaczeniaDoSpolki") != string.Empty) {
			SceneManager.LoadScene ("!");
		} else {
			SceneManager.LoadScene (" ");
		}
	}
	private void Invoke2 (){
		if (PlayerPrefs.GetString ("value") != string.Empty) {
			SceneManager.LoadScene ("Samouczek ");
		} else {
			SceneManager.LoadScene ("\n");
		}
	}
	private void Invoke3(){
		if (PlayerPrefs.GetString ("+") != string.Empty) {
			SceneManager.LoadScene ("Dummy ");
		} else {
			SceneManager.LoadScene ("ab");
		}
	}
	private void Invoke4(){
		if (PlayerPrefs.GetString ("Выдать на зарплату") != string.Empty) {
			SceneManager.LoadScene ("Spolka");
		} else {
			SceneManager.LoadScene ("Ulepszenie magazynu permanentne");
		}
	}
	private void Invoke5(){
		if (PlayerPrefs.GetString ("getAPKExpansionZipFile") != string.Empty) {
			SceneManager.LoadScene (": [");
		} else {
			SceneManager.LoadScene ("leftSide");
		}
	}
	private void Invoke6(){
		if (PlayerPrefs.GetString ("zadaniaDoWybrania") != string.Empty) {
			SceneManager.LoadScene (" ");
		} else {
			SceneManager.LoadScene ("Dummy ");
		}
	}
	private void Invoke7(){
		// Invoke7 and Invoke8 read the same key, so they always take the same branch and differ
		// only in the scenes they load.
		if (PlayerPrefs.GetString (" ") != string.Empty) {
			SceneManager.LoadScene ("com.unity3d.player.UnityPlayer");
		} else {
			SceneManager.LoadScene (" ");
		}
	}
	private void Invoke8(){
		if (PlayerPrefs.GetString (" ") != string.Empty) {
			SceneManager.LoadScene ("-KoniecBadania");
		} else {
			SceneManager.LoadScene ("zdobytepieniadze");
		}
	}
	private void Invoke9(){
		if (PlayerPrefs.GetString ("ANA Music: isPlaying(") != string.Empty) {
			SceneManager.LoadScene ("<br/>");
		} else {
			SceneManager.LoadScene (" ");
		}
	}
	private void Invoke10(){
		if (PlayerPrefs.GetString ("<color=green>") != string.Empty) {
			SceneManager.LoadScene ("Wyprodukuj idealny samochód");
		} else {
			SceneManager.LoadScene (" ");
		}
	}
	private void Invoke11(){
		if (PlayerPrefs.GetString ("PierwszeUruchomienieScenyGra") != string.Empty) {
			SceneManager.LoadScene (".");
		} else {
			SceneManager.LoadScene ("class");
		}
	}
	private void Invoke12(){
		if (PlayerPrefs.GetString ("OtworzylemOknoDzisiaj") != string.Empty) {
			SceneManager.LoadScene ("Wyprodukowane auta będą trafiać na parking. Modernizuj go, aby zwiększać jego pojemność.");
		} else {
			SceneManager.LoadScene ("totalCoinsCurrentPrestige");
		}
	}
	private void Invoke13(){
		if (PlayerPrefs.GetString ("underground_turn_7") != string.Empty) {
			SceneManager.LoadScene ("BuildNativeExpressAdClient");
		} else {
			SceneManager.LoadScene ("WykonaniePracy");
		}
	}
	private void Invoke14(){
		if (PlayerPrefs.GetString ("-Szkolenie") != string.Empty) {
			SceneManager.LoadScene ("putString");
		} else {
			SceneManager.LoadScene ("Zbuduj x samochodów");
		}
	}
	private void Invoke15(){
		if (PlayerPrefs.GetString ("nie") != string.Empty) {
			SceneManager.LoadScene ("Prestiż");
		} else {
			SceneManager.LoadScene ("Mouse Y");
		}
	}
	private void Invoke16(){
		// Nothing is loaded here. The named method is scheduled 48 seconds later on this object,
		// and it never runs if the object is destroyed first, as any scene load from this class
		// would do.
		Invoke ("-entrance", 48f);
	}
	private void Invoke17(){
		if (PlayerPrefs.GetString ("Produkuj") != string.Empty) {
			SceneManager.LoadScene ("{0:X}");
		} else {
			SceneManager.LoadScene ("Play In Background: False");
		}
	}
	private void Invoke18(){
		if (PlayerPrefs.GetString ("NieOdkryty") != string.Empty) {
			SceneManager.LoadScene (" czas");
		} else {
			SceneManager.LoadScene ("numerZadania");
		}
	}
	private void Invoke19(){
		if (PlayerPrefs.GetString ("Crashlytics") != string.Empty) {
			SceneManager.LoadScene ("away");
		} else {
			SceneManager.LoadScene ("Roads/Road_storehouse (");
		}
	}
	private void Invoke20(){
		// Invoke20 to Invoke46 work like Invoke16, each with its own name and delay; 428f here
		// means 428 seconds, about seven minutes.
		Invoke ("11", 428f);
	}
	private void Invoke21(){
		Invoke ("Dummy ", 1038f);
	}
	private void Invoke22(){
		Invoke ("Odświeżenie zadań ogólnych", 1446f);
	}
	private void Invoke23(){
		Invoke (" ", 133f);
	}
	private void Invoke24(){
		Invoke ("Weź udział w x wojnach", 203f);
	}
	private void Invoke25(){
		Invoke ("dataZakonczeniaProfit8", 758f);
	}
	private void Invoke26(){
		Invoke (" ", 371f);
	}
	private void Invoke27(){
		Invoke ("Pierwsza Wyplata ", 988f);
	}
	private void Invoke28(){
		Invoke ("&Nick=", 255f);
	}
	private void Invoke29(){
		Invoke ("m]", 1243f);
	}
	private void Invoke30(){
		Invoke ("logPurchase", 1276f);
	}
	private void Invoke31(){
		Invoke ("value", 1057f);
	}
	private void Invoke32(){
		Invoke ("ParkingCar:isReady", 1511f);
	}
	private void Invoke33(){
		Invoke ("currentActivity", 798f);
	}
	private void Invoke34(){
		Invoke ("K", 211f);
	}
	private void Invoke35(){
		Invoke ("Zbuduj x samochodów", 256f);
	}
	private void Invoke36(){
		Invoke ("DevelopmentLevel", 147f);
	}
	private void Invoke37(){
		Invoke (": [", 1907f);
	}
	private void Invoke38(){
		Invoke ("Czas modernizacji:", 1841f);
	}
	private void Invoke39(){
		Invoke ("loadAd", 1346f);
	}
	private void Invoke40(){
		Invoke ("s", 789f);
	}
	private void Invoke41(){
		// This uses the same method name as Invoke28 but with 926 seconds instead of 255. If both
		// are called, the method is scheduled twice and runs twice.
		Invoke ("&Nick=", 926f);
	}
	private void Invoke42(){
		Invoke ("underground_turn_5", 1980f);
	}
	private void Invoke43(){
		Invoke ("kraj", 539f);
	}
	private void Invoke44(){
		Invoke ("PobierzBankrutow.php?Spolka=", 1899f);
	}
	private void Invoke45(){
		Invoke ("PobierzRankingGraczy.php?currentPlayerNick=", 248f);
	}
	private void Invoke46(){
		Invoke ("Przejrzyj ofertę", 1861f);
	}
}
