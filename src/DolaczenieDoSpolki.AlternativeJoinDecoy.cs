/*
 * Coroutine that asks the server to add the current player to the company named by its argument,
 * sending the nick, an ordinary rank and the coin, fan, prestige and crystal counts. Only a reply
 * of exactly "." counts as success. On success the company and rank are stored locally and on the
 * game object, and both dialogs close. After one second the member list and upgrade levels reload.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
using UnityEngine.Purchasing;

public partial class DolaczenieDoSpolki : MonoBehaviour {
    IEnumerator ZapiszSpolke(string A)
    {
        // Each value is URL-escaped as UTF-8, so names with spaces or non-ASCII letters survive
        // the query string.
        string AA = "ZapiszGracza.php?Nick=" + UnityEngine.WWW.EscapeURL (Gra.instancja.nick, System.Text.Encoding.UTF8) + "&nazwaSpolki=" + UnityEngine.WWW.EscapeURL (A, System.Text.Encoding.UTF8)
                    + "&ranga=" + UnityEngine.WWW.EscapeURL ("Zwykla", System.Text.Encoding.UTF8)
                    + "&pieniadze=" + UnityEngine.WWW.EscapeURL (Gra.instancja.coins.ToString(), System.Text.Encoding.UTF8)
                    + "&zdobytePieniadze=" + UnityEngine.WWW.EscapeURL (Gra.instancja.totalCoins.ToString(), System.Text.Encoding.UTF8)
                    + "&fani=" + UnityEngine.WWW.EscapeURL (Gra.instancja.fani.ToString(), System.Text.Encoding.UTF8)
                    + "&prestiz=" + UnityEngine.WWW.EscapeURL (Gra.instancja.prestigeLevel.ToString(), System.Text.Encoding.UTF8)
                    + "&krysztaly=" + UnityEngine.WWW.EscapeURL (Gra.instancja.krysztaly.ToString (), System.Text.Encoding.UTF8);

        WWW www = new WWW(Gra.instancja.adres + AA);

        // Any reply other than "." leaves all state unchanged.
        yield return www;

        if (www.text == ".")
        {
            Osiagniecia.instancja.DodajIlosc("Dołącz do spółki", 1);
            PlayerPrefs.SetString("Spolka", A);
            PlayerPrefsManager.Save();
            Gra.instancja.spolka = A;

            ZamknijDolaczenieDoSpolki();
            ListaSpolek.instancja.ZamknijListeSpolek();                 
            RangaGracza.instancja.ZapiszRange(Gra.instancja.nick, Ranga.Zwykla.ToString());
            Gra.instancja.ranga = Ranga.Zwykla;

            yield return new WaitForSeconds(1f);
            SpolkaListaCzlonkow.instancja.Spolka();
            StartCoroutine(SpolkaUlepszenia.instancja.PobierzPoziomyUlepszen());

            // The join time is stored in UTC using the game's date-to-string helper.
            PlayerPrefs.SetString("DataDolaczeniaDoSpolki", Gra.instancja.ZamienDateNaString(System.DateTime.UtcNow));
        }
    }
}
