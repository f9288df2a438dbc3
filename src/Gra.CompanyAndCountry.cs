using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Networking;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System;
using UnityEngine.Advertisements;
using TMPro;
using Newtonsoft.Json;
using Random = UnityEngine.Random;
using UnityEngine.Audio;

public partial class Gra : MonoBehaviour
{
    /// <summary>
    /// Coroutine; run with StartCoroutine. Each record from the server takes three fields; the first
    /// holds the nick and the second the role.
    /// </summary>
    public IEnumerator SprawdzZadaniaSkoro()
    {
        string url = instancja.adres + "skorowidz" + WWW.EscapeURL(spolka, System.Text.Encoding.UTF8);
        WWW www = new WWW(url);
        yield return www;
        string tekst = www.text.Replace("\n", " ");
        tekst = tekst.Remove(0, 0);
        string[] dane = tekst.Split('Ŕ');
        List<string> daneLista = dane.ToList<string>();
        // The reply ends with a separator, so the last split piece is empty and is dropped. An
        // empty reply still gives one piece, so this never removes from an empty list.
        daneLista.RemoveAt(daneLista.Count - 1);
        for (int i = 0; i < daneLista.Count; i += 3)
        {
            if (daneLista[i] == nick)
            {
                // Scanning stops at the player's own nick, so only entries listed before it can
                // raise mail.
                break;
            }
            else if (daneLista[i + 1] == "ZastepcaPrezesa")
            {
                string temp = daneLista[i] + "Loop" + Gra.instancja.spolka;
                // The key is per trainee and company, so the mail is sent once, not on every
                // check.
                if (!PlayerPrefs.HasKey(temp))
                {
                    Poczta.instancja.DodajWiadomosc("Trwa szkolenie:", false, true, daneLista[i], "", "", "");
                    PlayerPrefs.SetString(temp, "7");
                    PlayerPrefsManager.Save();
                }
            }
        }
    }
    public IEnumerator RozwiazSpolke()
    {
        string url = instancja.adres + "SpolkaZostalaRozwiazana.php?spolka=" + WWW.EscapeURL(spolka, System.Text.Encoding.UTF8);
        WWW www = new WWW(url);
        yield return www;
        // Only the exact reply "tak" counts; anything else, including a failed request, changes
        // nothing.
        if (www.text == "tak")
        {
            // The mail is added before spolka is cleared, so it still carries the company name.
            Poczta.instancja.DodajWiadomosc("Spółka /1/ została rozwiązana.", true, false, spolka, "", "", "");
            spolka = "";
            PlayerPrefs.SetString("Spolka", "");
            PlayerPrefsManager.Save();
            if (spolkaZakladki.activeInHierarchy == true)
            {
                spolkaZakladki.SetActive(false);
                dolneMenu.SetActive(true);
            }
        }
    }
    public IEnumerator PonowPobierzNazweKraju()
    {
        // Waits one frame before restarting the lookup.
        yield return null;
        StartCoroutine("PobierzNazweKraju");
    }

    /// <summary>
    /// Coroutine: loads the country list (code and full name in turn, one per "<br/>"), puts the
    /// full names into the dropdown, asks the server for the country of the player's address and
    /// preselects it, then opens the country choice. The choice is saved by WybranoKraj.
    /// </summary>
    public IEnumerator PobierzIP()
    {
        WWW kraje = new WWW(adres + "PobierzKraje.php");
        yield return kraje;
        // Placeholder codes and repeated codes are skipped, as in the fan war country list.
        listaKrajow = new Dictionary<string, string>();
        string[] wpisy = kraje.text.Split(new string[] { "<br/>" }, StringSplitOptions.None);
        for (int i = 0; i + 1 < wpisy.Length; i += 2)
        {
            if (wpisy[i] == "CountryCode" || wpisy[i] == "OT" || wpisy[i] == string.Empty || listaKrajow.ContainsKey(wpisy[i]))
            {
                continue;
            }
            listaKrajow.Add(wpisy[i], wpisy[i + 1]);
        }
        dropdown.options.Clear();
        foreach (string nazwa in listaKrajow.Values)
        {
            dropdown.options.Add(new Dropdown.OptionData() { text = nazwa });
        }
        WWW ip = new WWW(adres + "PobierzIP.php");
        yield return ip;
        List<string> kody = listaKrajow.Keys.ToList();
        if (kody.Contains(ip.text))
        {
            dropdown.value = kody.IndexOf(ip.text);
        }
        label.text = Tlumaczenia.instancja.Tlumaczenie("Wybierz Kraj...", null);
        wybierzKraj.interactable = false;
        wybierzKrajOkno.SetActive(true);
    }
}
