/*
 * Runs a panel for kicking a member out of the player's company. Opening it fetches the company's
 * member list from the server and fills a dropdown with the members the player may kick. Update
 * watches the dropdown open and close before it enables the kick button. Kicking stores a rank
 * flag and a local preference entry, then closes the panel.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Security.Cryptography;
using System.Collections.Generic;
using System.Linq;


public class WyrzucanieGracza : MonoBehaviour {

    public static WyrzucanieGracza instancja;
    public GameObject wyrzucanieGracza;
    public  Dropdown dropdown;
    /// <summary>
    /// Tracks the dropdown's open-then-close cycle. Each opening of the panel resets it to
    /// Nierozwiniety.
    /// </summary>
    DropdownRozwinicie stan = DropdownRozwinicie.Nierozwiniety;
    public Text labelDropdown;
    public Button wyrzuc;
    /// <summary>
    /// The translated placeholder label. Update compares the label with it to detect that no member
    /// has been chosen yet.
    /// </summary>
    string napis;

    public void WyrzucGracza()
    {
        // Acts on the option at dropdown.value, so the dropdown must already be filled.
        RangaGracza.instancja.ZapiszRange(dropdown.options[dropdown.value].text, "Wyrzucony");  //zapisuje flage za co dostanie range
        string gracz = dropdown.options[dropdown.value].text + " zostal wyrzucony ze spolki " + Gra.instancja.spolka;
        // The kick is recorded locally under a key built from the nick and the company name.
        PlayerPrefs.SetString(gracz, "tak");
        PlayerPrefsManager.Save();
        ZamknijWyrzucanieGracza();
		SoundManager.Instance.PlayKickedOutFromCompany();
    }

	void Update(){
		
		// Opened means four children with the placeholder still shown. Closed means three children
		// again. After that the label shows the chosen nick and the kick button is enabled.
		if (stan == DropdownRozwinicie.Nierozwiniety){
			if(dropdown.gameObject.transform.childCount == 4 && labelDropdown.text.Equals(napis)){
				stan = DropdownRozwinicie.Rozwiniety;
			}
		}
		
		if(stan == DropdownRozwinicie.Rozwiniety){
			if(dropdown.gameObject.transform.childCount == 3 && labelDropdown.text.Equals(napis)){
				stan = DropdownRozwinicie.Zamkniety;
			}
		}
		
		if(stan == DropdownRozwinicie.Zamkniety){
			if(dropdown.gameObject.activeInHierarchy && dropdown.options.Count > 0){
				labelDropdown.text = dropdown.options[dropdown.value].text;
				if (!wyrzuc.interactable){
					wyrzuc.interactable = true;
				}
			}
		}
	}

		public void OtworzWyrzucanieGracza()
	    {
	        StartCoroutine(WyrzucanieGraczaWWW());
	        stan = DropdownRozwinicie.Nierozwiniety;
	        wyrzuc.interactable = false;
	        napis = Tlumaczenia.instancja.Tlumaczenie("Wybierz gracza...", null);
	        labelDropdown.text = napis;
	
	    }

		IEnumerator WyrzucanieGraczaWWW()
		{
		    dropdown.options.Clear();
		    string adres = Gra.instancja.adres + "ListaCzlonkowSpolki.php?spolka=" + WWW.EscapeURL(Gra.instancja.spolka);
		    WWW www = new WWW(adres);
		    yield return www;
		    
		    string s = www.text.Replace("<br/>", "\n");
		    // Drops the first character of the response before splitting.
		    s = s.Remove(0, 1);
		    List<string> lista = s.Split('\n').ToList();
		    List<string> uzupelnionaLista = new List<string>();
		
		    // Discards the last split element. The rest is read as four-line records with the nick
		    // first and the status second, so eight lines give members at indexes 0 and 4.
		    lista.RemoveAt(lista.Count - 1);
		    for (int i = 0; i < lista.Count; i += 4)
		    {
		        if (lista[i] != Gra.instancja.nick)  //jezeli to nie obecny gracz
		        {
		            // A Prezes sees every other active member. Any other rank sees only Zwykla
		            // members.
		            if (Gra.instancja.ranga == Ranga.Prezes || lista[i + 1] == Ranga.Zwykla.ToString())
		            {
		                if (lista[i + 1] != "Wyszedl" && lista[i + 1] != "Wyrzucony")
		                {
		                    uzupelnionaLista.Add(lista[i]);
		                }
		            }
		        }
		    }
		    uzupelnionaLista.Sort();
		    foreach (var item in uzupelnionaLista)  //uzupelnia dropdown nickami
		    {
		        dropdown.options.Add(new Dropdown.OptionData() { text = item });
		    }
			
		    wyrzucanieGracza.SetActive(true);
		    if (dropdown.options.Count == 0)  //jezeli dropdown jest pusty
		    {
		        // An empty list disables the dropdown, so it cannot be opened.
		        dropdown.interactable = false;
		    }
		    else
		    {
		        dropdown.interactable = true;
		    }
		}

	public void ZamknijWyrzucanieGracza()
	{
	    wyrzucanieGracza.SetActive(false);
	}

	public void WybranoGracza()
	{
	    // Enables the kick button as soon as a selection is made, in addition to the path through
	    // Update.
	    if (!wyrzuc.interactable)
	    {
	        wyrzuc.interactable = true;
	    }
	}

}
