/*
 * Runs a two-step dialog for leaving the group stored in Gra.instancja.spolka. Opening shows a
 * translated confirmation naming that group. Confirming swaps to a declaration panel showing the
 * nick, the group and the in-game date. The final action sends the removal to the server, then
 * clears the group locally and restores the menus.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Text;
using UnityEngine.Analytics;

public class RozwiazywanieSpolki : MonoBehaviour {


	/// <summary>
	/// Set in Start, so other scripts can use it only after this component's Start has run.
	/// </summary>
	public static RozwiazywanieSpolki instancja;
	public GameObject rozwiazSpolke;
	public GameObject oswiadczenie;
	public Text komunikatRozwiazywanieSpolki;
	public Text oswiadczenieText;
	public GameObject dolneMenu;
	public GameObject tloSpolka;

	void Start(){
		instancja = this;
	}

	public void ZamknijRozwiazywanieSpolki(){
		rozwiazSpolke.SetActive(false);
	}
	
	public void ZamknijOswiadczenie(){
		oswiadczenie.SetActive(false);
	}
	
	public void OtworzRozwiazywanieSpolki(){
		rozwiazSpolke.SetActive(true);
		// The /1/ placeholder is filled from the list, here with the current spolka.
		komunikatRozwiazywanieSpolki.text = Tlumaczenia.instancja.Tlumaczenie("Czy jesteś pewien, że chcesz rozwiązać spółkę /1/? \n Zostanie ona na stałe usunięta, a bonusy z ulepszeń przestaną oddziałowywać na członków.", new System.Collections.Generic.List<string>(){Gra.instancja.spolka});
	}
	
	public void OtworzOswiadczenie(){
		rozwiazSpolke.SetActive(false);
		oswiadczenie.SetActive(true);
		oswiadczenieText.text = Tlumaczenia.instancja.Tlumaczenie("Ja, /1/ rozwiązuję spółkę /2/ z dniem /3/", new System.Collections.Generic.List<string>(){Gra.instancja.nick, Gra.instancja.spolka, PanelLiczniki.instancja.czasWGrze.ToShortDateString()});
	}

	IEnumerator RozwiazSpolkeWWW (){
		string adres = Gra.instancja.adres + "ZapiszRozwiazanaSpolke2.php?spolka=" + WWW.EscapeURL(Gra.instancja.spolka,Encoding.UTF8) + "&Nick=" + WWW.EscapeURL(Gra.instancja.nick,Encoding.UTF8);
		WWW www = new WWW(adres);
		// The clearing below runs once the request completes, whatever the server returned.
		yield return www;
		
		Gra.instancja.spolka = string.Empty;
		// The stored value is emptied too, so the group stays cleared after a restart.
		PlayerPrefs.SetString("Spolka",string.Empty);
		PlayerPrefsManager.Save();
		Spolka.instancja.zakladki.SetActive(false);
		ZamknijOswiadczenie();
		dolneMenu.SetActive(true);
		tloSpolka.SetActive(false);
		
		// The analytics event is sent only when this check passes.
		if(FunkcjeUnityAnalytics.instancja.WybudowanoOstatnieStanowisko()){
			Analytics.CustomEvent("Rozwiązanie spółki");		
		} 
	}

	public void RozwiazSpolke(){
		// The sound plays at once, before the request finishes.
		StartCoroutine(RozwiazSpolkeWWW());
		SoundManager.Instance.PlayDismissCompany();
	}
}
