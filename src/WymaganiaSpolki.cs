/*
 * Runs a Unity panel for a company's requirements: a prestige number and an optional password,
 * both read and saved on a server through GET requests built from Gra.instancja.adres and the
 * escaped Gra.instancja.spolka. Opening the panel fetches prestige and then the stored password
 * hash, and that hash decides whether the toggle starts on and which inputs show. Saving sends
 * prestige and then clears the password, stores a new hash, or shows the message panel. A second
 * panel checks the old password against the held hash before sending a new one. Password text is
 * hashed to uppercase hex SHA-512 before it is sent or compared.
 */
using System;
using System.Collections;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;

public class WymaganiaSpolki : MonoBehaviour
{
    public GameObject wymagania;

    public GameObject zmianaHasla;

    public InputField prestizInputField;

    public Toggle hasloToogle;

    public GameObject haslo;

    public InputField hasloInputField;

    public InputField powtorzHasloInputField;

    public GameObject powtorzHaslo;

    public GameObject komunikat;

    /// <summary>
    /// Last password hash read from or saved to the server; an empty string means no password is
    /// set.
    /// </summary>
    string hash;

    public GameObject zmienHasloPrzycisk;

    public InputField stareHaslo;

    public InputField noweHaslo;

    public InputField powtorzNoweHaslo;

    /// <summary>
    /// Once true, Update stops switching the toggle on by itself; set when the server reports a
    /// hash or after Update has switched the toggle on once.
    /// </summary>
    bool hasloNaToogleByloWcisniete;

    /// <summary>
    /// Tells ZamknijKomunikat where to return: true reopens the requirements panel (error from
    /// ZapiszZmiany), false reopens the change-password panel.
    /// </summary>
    bool zmianaHaslaWymagania;

    public static WymaganiaSpolki instacja;

    public void OtworzZmienHaslo()
    {
        stareHaslo.text = string.Empty;
        noweHaslo.text = string.Empty;
        powtorzNoweHaslo.text = string.Empty;
        wymagania.SetActive(false);
        zmianaHasla.SetActive(true);
    }

    public void OtworzWymagania()
    {
        // Cleared before the fetch so Update may auto-enable the toggle unless the server reply
        // shows a password already exists.
        hasloNaToogleByloWcisniete = false;
        StartCoroutine(OtworzWymaganiaWWW());
    }

    public void ZmienHaslo()
    {
        StartCoroutine(ZmienHasloWWW());
    }

    public void ZamknijWymagania()
    {
        wymagania.SetActive(false);
    }

    public void ZamknijZmienHaslo()
    {
        zmianaHasla.SetActive(false);
        wymagania.SetActive(true);
    }

    public void ZamknijKomunikat()
    {
        komunikat.SetActive(false);
        if (zmianaHaslaWymagania)
        {
            wymagania.SetActive(true);
        }
        else
        {
            zmianaHasla.SetActive(true);
        }
    }

    IEnumerator OtworzWymaganiaWWW()
    {
        string adres = Gra.instancja.adres + "PobierzPrestiz.php?spolka=" + WWW.EscapeURL(Gra.instancja.spolka);
        WWW www = new WWW(adres);
        yield return www;

        string ilosc = "0";

        // A reply that is empty or not an integer makes Convert.ToInt32 throw and leaves "0"; a
        // reply of "12" yields "12".
        try
        {
            ilosc = Convert.ToInt32(www.text).ToString();
        }
        catch
        {

        }

        prestizInputField.text = ilosc;

        adres = Gra.instancja.adres + "PobierzHaslo.php?spolka=" + WWW.EscapeURL(Gra.instancja.spolka);
        www = new WWW(adres);
        yield return www;

        hash = www.text;
        // A non-empty reply means a password exists, so the new-password inputs are hidden and the
        // change button is shown instead.
        if (hash != string.Empty)
        {
            hasloNaToogleByloWcisniete = true;
            hasloToogle.isOn = true;
            haslo.SetActive(false);
            powtorzHaslo.SetActive(false);
            zmienHasloPrzycisk.SetActive(true);
        }
        else
        {
            hasloNaToogleByloWcisniete = false;
            hasloToogle.isOn = false;
            haslo.SetActive(true);
            powtorzHaslo.SetActive(true);
            zmienHasloPrzycisk.SetActive(false);
            hasloInputField.text = string.Empty;
            powtorzHasloInputField.text = string.Empty;
        }

        prestizInputField.text = ilosc;

        wymagania.SetActive(true);
        // Hides the change-password panel and reactivates the requirements panel.
        ZamknijZmienHaslo();
        komunikat.SetActive(false);
    }

    void Start ()
    {
        instacja = this;
    }

    private void Update()
    {
        // Switches the toggle on once when both fields are non-empty and equal, such as "abc"
        // typed twice; the flag keeps it from turning back on after the user switches it off.
        if (!hasloNaToogleByloWcisniete && !hasloToogle.isOn && hasloInputField.text.Length > 0 && powtorzHasloInputField.text.Length > 0 && hasloInputField.text == powtorzHasloInputField.text)
        {
            hasloToogle.isOn = true;
            hasloNaToogleByloWcisniete = true;
        }
    }

    public void ZapiszZmiany()
    {
        string hasloHash = WygenerujSHA512(hasloInputField.text);
        string powtorzHasloHash = WygenerujSHA512(powtorzHasloInputField.text);

        if (prestizInputField.text.Length > 0)
        {
            StartCoroutine(ZapiszPrestiz());
        }

        // Toggle off with a stored hash clears the password; otherwise a new password is saved
        // only when it is non-empty and both fields hash the same.
        if (!hasloToogle.isOn && hash != string.Empty)
        {
            StartCoroutine(UsunHaslo());
        }
        else
        {
            if (hasloInputField.text.Length > 0 && hasloHash == powtorzHasloHash)
            {
                StartCoroutine(ZapiszNoweHaslo());
            }
            else
            {
                // The panel closes in this branch either way; the message appears only when the
                // fields were filled but differ.
                wymagania.SetActive(false);

                if (hasloInputField.text.Length > 0)
                {
                    zmianaHaslaWymagania = true;
                    WyswietlKomunikat();
                }
            }
        }
    }

    IEnumerator ZapiszPrestiz()
    {
        // Passing the text through Convert.ToInt32 sends "007" as "7".
        string adres = Gra.instancja.adres + "ZapiszPrestiz.php?spolka=" + WWW.EscapeURL(Gra.instancja.spolka) + "&prestiz=" + WWW.EscapeURL(Convert.ToInt32(prestizInputField.text).ToString());
        WWW www = new WWW(adres);
        yield return www;
    }

    IEnumerator UsunHaslo()
    {
        // Sends an empty hashHasla to the same endpoint used for saving a password.
        string adres = Gra.instancja.adres + "ZapiszHaslo.php?spolka=" + WWW.EscapeURL(Gra.instancja.spolka) + "&hashHasla=";
        WWW www = new WWW(adres);
        yield return www;
        
        wymagania.SetActive(false);
    }

    IEnumerator ZapiszNoweHaslo()
    {
        string hashHasla = WygenerujSHA512(hasloInputField.text);
        string adres = Gra.instancja.adres + "ZapiszHaslo.php?spolka=" + WWW.EscapeURL(Gra.instancja.spolka) + "&hashHasla=" + WWW.EscapeURL(hashHasla);
        WWW www = new WWW(adres);
        yield return www;

        // Only a reply of "." updates the held hash; any other reply keeps the old one, though the
        // panel still closes.
        if (www.text == ".")
        {
            hash = hashHasla;
        }

        wymagania.SetActive(false);
    }

    IEnumerator ZmienHasloWWW()
    {
        string nowyHash = WygenerujSHA512(noweHaslo.text);

        // The old password must hash to the held hash, and the new and repeated passwords must
        // hash alike.
        if (hash == WygenerujSHA512(stareHaslo.text) && nowyHash == WygenerujSHA512(powtorzNoweHaslo.text))
        {
            string adres = Gra.instancja.adres + "ZapiszHaslo.php?spolka=" + WWW.EscapeURL(Gra.instancja.spolka) + "&hashHasla=" + WWW.EscapeURL(nowyHash);
            WWW www = new WWW(adres);
            yield return www;

            hasloToogle.isOn = true;
            ZamknijZmienHaslo();
            hash = nowyHash;
        }
        else
        {
            zmianaHasla.SetActive(false);
            zmianaHaslaWymagania = false;
            WyswietlKomunikat();
        }
    }


    /// <summary>
    /// Encodes the text as UTF-8 before hashing; the 64-byte digest becomes 128 hex characters.
    /// </summary>
    public string WygenerujSHA512(string tekst)
    {
        SHA512 sha512Hash = SHA512.Create();
        byte[] bytes = Encoding.UTF8.GetBytes(tekst);
        byte[] hash = sha512Hash.ComputeHash(bytes);
        return StringNaPodstawieHash(hash);
    }

    private string StringNaPodstawieHash(byte[] hash)
    {
        var sb = new StringBuilder();
        for (var i = 0; i < hash.Length; i++)
        {
            // "X2" writes each byte as two uppercase hex digits, so 10 becomes "0A".
            sb.Append(hash[i].ToString("X2"));
        }
        return sb.ToString();
    }

    /// <summary>
    /// Callers set zmianaHaslaWymagania first so that closing the message returns to the right
    /// panel.
    /// </summary>
    private void WyswietlKomunikat()
    {
        komunikat.SetActive(true);
    }
}
