/*
 * Sends a chat message as a GET request with the company, nick, passed-through message and UTC
 * time, waits for it to finish, then reloads messages, clears the input and counts an achievement
 * step.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public partial class SpolkaCzat : MonoBehaviour {

	public IEnumerator DodajWiadomosc2(string wiadomosc) {
		// An empty argument falls back to the input field's text.
		if (wiadomosc == string.Empty)
			wiadomosc = wiadomoscInputField.text;
		if (wiadomosc == string.Empty)
			yield break;
		// The send button is disabled before the request starts.
		wyslij.GetComponent<Button>().interactable = false;
		string adres = Gra.instancja.adres + "ZapiszWiadomosc.php?spolka=" + WWW.EscapeURL(Gra.instancja.spolka, System.Text.Encoding.UTF8) + "&Nick=" + WWW.EscapeURL(Gra.instancja.nick, System.Text.Encoding.UTF8) + "&Wiadomosc=" + WWW.EscapeURL(Enkrypcja(wiadomosc), System.Text.Encoding.UTF8) + "&Data=" + WWW.EscapeURL(Gra.instancja.ZamienDateNaString(DateTime.UtcNow), System.Text.Encoding.UTF8);
		
		WWW www = new WWW(adres);
		yield return www;
		// Reloading starts only after the request completes, so the list can include the new
		// message.
		StartCoroutine(PobierzWiadomosci(true));
		wiadomoscInputField.text = "";
		Osiagniecia.instancja.DodajIlosc("Napisz coś na czacie", 1);
	}
}
