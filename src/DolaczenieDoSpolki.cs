/*
 * Shows a join dialog for the company row the player clicked and, once joined, records that
 * company for the player. Opening the dialog fetches the company's description and password hash
 * from the server and caches them on the row. Dolacz then either sends the join request at once
 * or, if a hash exists, asks for a password first. The join only goes ahead when the SHA-512 of
 * the typed text matches that hash.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public partial class DolaczenieDoSpolki : MonoBehaviour {

    #region okno dołączenia do spółki
    public GameObject dolaczenieDoSpolki;
    public Text nazwaSpolki;
    public Text opisSpolki;
    public Text ilosc;
    public Text punkty;
    /// <summary>
    /// Set when the dialog opens; Dolacz and HasloJestPrawidlowe read it, so the dialog must be
    /// opened first.
    /// </summary>
    private WierszSpolki wiersz;
    #endregion
    #region hasło
    public GameObject pytanieOHaslo;
    public GameObject nieprawidloweHaslo;
    public InputField hasloInputField;
    #endregion

    public void Dolacz()
    {
        // An empty hash means the company has no password, so the join request is sent straight
        // away.
        if(wiersz.hashHasla==string.Empty)
            StartCoroutine(DolaczDoSpolki(wiersz.nazwaSpolki));
        else
            Haslo();
    }

    public void WlaczDolaczenieDoSpolki()
    {
        StartCoroutine(WlaczDolaczenieDoSpolkiWWW());
    }

    IEnumerator WlaczDolaczenieDoSpolkiWWW()
    {
        // Nothing happens if the player already belongs to a company.
        if (Gra.instancja.spolka == string.Empty)
        {
            nieprawidloweHaslo.SetActive(false);
            dolaczenieDoSpolki.SetActive(true);
            // The row is taken from the parent of the selected UI object, so this must be
            // triggered by a button inside a WierszSpolki row.
            wiersz = EventSystem.current.currentSelectedGameObject.transform.parent.gameObject.GetComponent<WierszSpolki>();
            nazwaSpolki.text = Tlumaczenia.instancja.Tlumaczenie("Czy chcesz dołączyć do /1/",new List<string>() { wiersz.nazwaSpolki }) + "?";
            WWW aktualny = new WWW(Gra.instancja.adres + "PobierzOpis.php?spolka=" + WWW.EscapeURL(wiersz.nazwaSpolki, System.Text.Encoding.UTF8));
            yield return aktualny;
            wiersz.opis = aktualny.text.Replace("<Opis>", string.Empty).Replace("</Opis>", string.Empty);
            opisSpolki.text = wiersz.opis;
            ilosc.text = wiersz.iloscOsob + "/" + wiersz.limit;
            punkty.text = wiersz.punkty + "";

            WWW adres = new WWW(Gra.instancja.adres + "PobierzHaslo.php?spolka=" + WWW.EscapeURL(wiersz.nazwaSpolki, System.Text.Encoding.UTF8));
            yield return adres;
            string hasloSpolki = adres.text;
            // The hash is only available once this second request finishes.
            wiersz.hashHasla = hasloSpolki;
        }
    }

    void Haslo()
    {
        pytanieOHaslo.SetActive(true);
    }

    public void HasloJestPrawidlowe()
    {
        if (WymaganiaSpolki.instacja.WygenerujSHA512(hasloInputField.text) == wiersz.hashHasla)
        {
            ZamknijHaslo();
            StartCoroutine(DolaczDoSpolki(wiersz.nazwaSpolki));
        }
        else
            OtworzNieprawidloweHaslo();
    }

    public void ZamknijHaslo()
    {
        pytanieOHaslo.SetActive(false);
    }

    public void OtworzNieprawidloweHaslo()
    {
        pytanieOHaslo.SetActive(false);
        nieprawidloweHaslo.SetActive(true);
    }

    /// <summary>
    /// Leaves the error panel and reopens the password prompt so the player can try again.
    /// </summary>
    public void ZamknijNieprawidloweHaslo()
    {
        pytanieOHaslo.SetActive(true);
        nieprawidloweHaslo.SetActive(false);
    }

    public void ZamknijDolaczenieDoSpolki()
    {
        dolaczenieDoSpolki.SetActive(false);
    }

    IEnumerator DolaczDoSpolki(string spolka)
    {
        // The player's company is checked again when the request is actually sent.
        if (Gra.instancja.spolka == string.Empty)
        {
            WWW adres = new WWW(Gra.instancja.adres + "Company:removeOwner" + WWW.EscapeURL(spolka, System.Text.Encoding.UTF8) + "&haslo=" + Gra.instancja.haslo + (Gra.instancja.idKontaGoogle == string.Empty ? string.Empty : "&IdKG=" + Gra.instancja.idKontaGoogle) + (Gra.instancja.idProfiluFB == string.Empty ? string.Empty : "&IdFB=" + Gra.instancja.idProfiluFB));
            yield return adres;
            string dialog = adres.text;
            // Success is judged by "ok" appearing anywhere in the reply.
            if (dialog.Contains("ok"))
            {
                Gra.instancja.spolka = spolka;
                // Saving the company in PlayerPrefs keeps it across sessions.
                PlayerPrefs.SetString("Spolka", spolka); PlayerPrefsManager.Save();
                dolaczenieDoSpolki.SetActive(false);
                Gra.instancja.OstatnieDzialania();
            }
        }
    }
}
