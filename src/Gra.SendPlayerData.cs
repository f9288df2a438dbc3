/*
 * Sends the player's stats to a server as a coroutine. When the no-internet flag is clear, it
 * builds a GET query from nick, company, rank, coins, total coins, fans, prestige and crystals and
 * waits for the request. Otherwise it appends coins, total coins and fans to a PlayerPrefs string
 * and saves it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public partial class Gra : MonoBehaviour
{
    public IEnumerator WyslijDaneGracza()
    {
        if (!BrakInternetu.instancja.brakInternetu)
        {
            string str = string.Empty;
            // Any other rank leaves str empty, so ranga is sent blank.
            if (this.ranga == Ranga.Zwykla)
            {
                str = "Zwykla";
            }
            else if (this.ranga == Ranga.ZastepcaPrezesa)
            {
                str = "ZastepcaPrezesa";
            }
            else if (this.ranga == Ranga.Prezes)
            {
                str = "Prezes";
            }
            string url = string.Concat(new string[]
            {
                Gra.instancja.adres,
                "ZapiszGracza.php?Nick=",
                WWW.EscapeURL(Gra.instancja.nick, System.Text.Encoding.UTF8),
                "&nazwaSpolki=",
                WWW.EscapeURL(Gra.instancja.spolka, System.Text.Encoding.UTF8),
                "&ranga=",
                WWW.EscapeURL(str, System.Text.Encoding.UTF8),
                "&pieniadze=",
                WWW.EscapeURL(Gra.instancja.Monety.ToString(), System.Text.Encoding.UTF8),
                "&zdobytePieniadze=",
                WWW.EscapeURL(Gra.instancja.totalCoins.ToString(), System.Text.Encoding.UTF8),
                "&fani=",
                WWW.EscapeURL(Gra.instancja.fani.ToString(), System.Text.Encoding.UTF8),
                "&prestiz=",
                WWW.EscapeURL(PlayerPrefs.GetInt("PrestigeLevel", 0).ToString(), System.Text.Encoding.UTF8),
                "&krysztaly=",
                WWW.EscapeURL(Gra.instancja.Waluta.ToString(), System.Text.Encoding.UTF8)
            });
            WWW www = new WWW(url);
            // Waits until the request completes; the response is never read.
            yield return www;
            yield break;
        }
        // Each offline call appends three space-terminated numbers, e.g. "100 500 7 ", so entries
        // build up across calls.
        PlayerPrefs.SetString("ZapiszGracza", string.Concat(new string[]
        {
            PlayerPrefs.GetString("ZapiszGracza", string.Empty),
            this.Monety.ToString(),
            " ",
            this.totalCoins.ToString(),
            " ",
            this.fani.ToString(),
            " "
        }));
        // Writes PlayerPrefs to disk so the appended values survive a quit.
        PlayerPrefs.Save();
        yield break;
    }
}
