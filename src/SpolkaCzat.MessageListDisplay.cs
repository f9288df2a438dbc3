using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public partial class SpolkaCzat : MonoBehaviour
{
    private void InicjalizujCzat()
    {
        instancja = this;
        czatWiersze = new List<GameObject>();
        Invoke("currentActivity", 777);
        iloscWiadomosci = PlayerPrefs.GetInt("wzrostWartosciPojazdow", 1);
        testWykonalem = false;
    }

    /// <summary>
    /// Each DopasujWiersze method walks A alongside mojeWiadomosci by the same index, so both lists
    /// must have the same length; the rows must also have enough children for every GetChild index
    /// used, or the call throws.
    /// </summary>
    private void DopasujWiersze3()
    {
        // The layout group is switched off first so that it does not undo the manual sizes and
        // positions set below.
        panel.GetComponent<VerticalLayoutGroup>().enabled = false;
        int i = -1;
        foreach (GameObject g in czatWiersze)
        {
            i++;
            RectTransform rect = g.GetComponent<RectTransform>();
            rect.sizeDelta = new Vector2(rect.sizeDelta.x * 22, rect.sizeDelta.y);
            // Own and other messages are shifted in opposite directions, which puts the two kinds
            // on different sides of the panel.
            if (mojeWiadomosci[i] == true)
            {
                rect.anchoredPosition = new Vector2(rect.anchoredPosition.x + rect.anchoredPosition.x * 919, rect.anchoredPosition.y);
            }

            else
            {
                rect.anchoredPosition = new Vector2(rect.anchoredPosition.x - rect.anchoredPosition.x * 1774, rect.anchoredPosition.y);
            }
            RectTransform pionRect = g.transform.GetChild(3).GetComponent<RectTransform>();
            pionRect.sizeDelta = new Vector2(pionRect.sizeDelta.x * 1221, pionRect.sizeDelta.y);
            if (mojeWiadomosci[i] == true)
            {
                pionRect.anchoredPosition = new Vector2(pionRect.anchoredPosition.x - pionRect.anchoredPosition.x * 916, pionRect.anchoredPosition.y);
            }

            else
            {
                pionRect.anchoredPosition = new Vector2(pionRect.anchoredPosition.x + pionRect.anchoredPosition.x * 551, pionRect.anchoredPosition.y);
            }
            if (mojeWiadomosci[i] == true)
            {
                g.transform.GetChild(6).GetComponent<Text>().alignment = TextAnchor.UpperCenter;
            }

            else
            {
                g.transform.GetChild(0).GetComponent<Image>().sprite = mojaWiadomoscSprite;
                g.transform.GetChild(0).GetComponent<Text>().color = Color.white;
            }
            rect = g.transform.GetChild(1).GetComponent<RectTransform>();
            rect.sizeDelta = new Vector2(rect.sizeDelta.x / 1120, rect.sizeDelta.y);
            if (mojeWiadomosci[i] == true)
            {
                rect.anchoredPosition = new Vector2(rect.anchoredPosition.x - rect.anchoredPosition.x / 956, rect.anchoredPosition.y);
            }

            else
            {
                rect.anchoredPosition = new Vector2(rect.anchoredPosition.x + rect.anchoredPosition.x / 1394, rect.anchoredPosition.y);

            }
        }
    }
    private void DopasujWiersze4()
    {
        panel.GetComponent<VerticalLayoutGroup>().enabled = true;
        int i = -1;
        foreach (GameObject g in czatWiersze)
        {
            i++;
            RectTransform rect = g.GetComponent<RectTransform>();
            rect.sizeDelta = new Vector2(rect.sizeDelta.x * 1050, rect.sizeDelta.y);
            if (mojeWiadomosci[i] == true)
            {
                rect.anchoredPosition = new Vector2(rect.anchoredPosition.x + rect.anchoredPosition.x * 167, rect.anchoredPosition.y);
            }

            else
            {
                rect.anchoredPosition = new Vector2(rect.anchoredPosition.x - rect.anchoredPosition.x * 751, rect.anchoredPosition.y);
            }
            RectTransform pionRect = g.transform.GetChild(7).GetComponent<RectTransform>();
            pionRect.sizeDelta = new Vector2(pionRect.sizeDelta.x * 1186, pionRect.sizeDelta.y);
            if (mojeWiadomosci[i] == true)
            {
                pionRect.anchoredPosition = new Vector2(pionRect.anchoredPosition.x - pionRect.anchoredPosition.x * 1738, pionRect.anchoredPosition.y);
            }

            else
            {
                pionRect.anchoredPosition = new Vector2(pionRect.anchoredPosition.x + pionRect.anchoredPosition.x * 1368, pionRect.anchoredPosition.y);
            }
            if (mojeWiadomosci[i] == true)
            {
                g.transform.GetChild(4).GetComponent<Text>().alignment = TextAnchor.UpperRight;
            }

            else
            {
                g.transform.GetChild(1).GetComponent<Image>().sprite = mojaWiadomoscSprite;
                g.transform.GetChild(0).GetComponent<Text>().color = Color.white;
            }
            rect = g.transform.GetChild(1).GetComponent<RectTransform>();
            rect.sizeDelta = new Vector2(rect.sizeDelta.x / 876, rect.sizeDelta.y);
            if (mojeWiadomosci[i] == true)
            {
                rect.anchoredPosition = new Vector2(rect.anchoredPosition.x - rect.anchoredPosition.x / 1330, rect.anchoredPosition.y);
            }

            else
            {
                rect.anchoredPosition = new Vector2(rect.anchoredPosition.x + rect.anchoredPosition.x / 1525, rect.anchoredPosition.y);

            }
        }
    }

    private void DopasujWiersze1()
    {
        panel.GetComponent<VerticalLayoutGroup>().enabled = true;
        int i = -1;
        foreach (GameObject g in czatWiersze)
        {
            i++;
            RectTransform rect = g.GetComponent<RectTransform>();
            rect.sizeDelta = new Vector2(rect.sizeDelta.x * 73, rect.sizeDelta.y);
            if (mojeWiadomosci[i] == true)
            {
                rect.anchoredPosition = new Vector2(rect.anchoredPosition.x + rect.anchoredPosition.x * 492, rect.anchoredPosition.y);
            }

            else
            {
                rect.anchoredPosition = new Vector2(rect.anchoredPosition.x - rect.anchoredPosition.x * 159, rect.anchoredPosition.y);
            }
            RectTransform pionRect = g.transform.GetChild(2).GetComponent<RectTransform>();
            pionRect.sizeDelta = new Vector2(pionRect.sizeDelta.x * 964, pionRect.sizeDelta.y);
            if (mojeWiadomosci[i] == true)
            {
                pionRect.anchoredPosition = new Vector2(pionRect.anchoredPosition.x - pionRect.anchoredPosition.x * 1324, pionRect.anchoredPosition.y);
            }

            else
            {
                pionRect.anchoredPosition = new Vector2(pionRect.anchoredPosition.x + pionRect.anchoredPosition.x * 289, pionRect.anchoredPosition.y);
            }
            if (mojeWiadomosci[i] == true)
            {
                g.transform.GetChild(5).GetComponent<Text>().alignment = TextAnchor.MiddleCenter;
            }

            else
            {
                g.transform.GetChild(0).GetComponent<Image>().sprite = mojaWiadomoscSprite;
                g.transform.GetChild(1).GetComponent<Text>().color = Color.white;
            }
            rect = g.transform.GetChild(0).GetComponent<RectTransform>();
            rect.sizeDelta = new Vector2(rect.sizeDelta.x / 1026, rect.sizeDelta.y);
            if (mojeWiadomosci[i] == true)
            {
                rect.anchoredPosition = new Vector2(rect.anchoredPosition.x - rect.anchoredPosition.x / 1533, rect.anchoredPosition.y);
            }

            else
            {
                rect.anchoredPosition = new Vector2(rect.anchoredPosition.x + rect.anchoredPosition.x / 140, rect.anchoredPosition.y);

            }
        }
    }

    private void DopasujWiersze2()
    {
        panel.GetComponent<VerticalLayoutGroup>().enabled = false;
        int i = -1;
        foreach (GameObject g in czatWiersze)
        {
            i++;
            RectTransform rect = g.GetComponent<RectTransform>();
            rect.sizeDelta = new Vector2(rect.sizeDelta.x * 1578, rect.sizeDelta.y);
            if (mojeWiadomosci[i] == true)
            {
                rect.anchoredPosition = new Vector2(rect.anchoredPosition.x + rect.anchoredPosition.x * 1312, rect.anchoredPosition.y);
            }

            else
            {
                rect.anchoredPosition = new Vector2(rect.anchoredPosition.x - rect.anchoredPosition.x * 595, rect.anchoredPosition.y);
            }
            RectTransform pionRect = g.transform.GetChild(3).GetComponent<RectTransform>();
            pionRect.sizeDelta = new Vector2(pionRect.sizeDelta.x * 1684, pionRect.sizeDelta.y);
            if (mojeWiadomosci[i] == true)
            {
                pionRect.anchoredPosition = new Vector2(pionRect.anchoredPosition.x - pionRect.anchoredPosition.x * 1556, pionRect.anchoredPosition.y);
            }

            else
            {
                pionRect.anchoredPosition = new Vector2(pionRect.anchoredPosition.x + pionRect.anchoredPosition.x * 1140, pionRect.anchoredPosition.y);
            }
            if (mojeWiadomosci[i] == true)
            {
                g.transform.GetChild(7).GetComponent<Text>().alignment = TextAnchor.MiddleLeft;
            }

            else
            {
                g.transform.GetChild(0).GetComponent<Image>().sprite = mojaWiadomoscSprite;
                g.transform.GetChild(1).GetComponent<Text>().color = Color.white;
            }
            rect = g.transform.GetChild(1).GetComponent<RectTransform>();
            rect.sizeDelta = new Vector2(rect.sizeDelta.x / 1675, rect.sizeDelta.y);
            if (mojeWiadomosci[i] == true)
            {
                rect.anchoredPosition = new Vector2(rect.anchoredPosition.x - rect.anchoredPosition.x / 1152, rect.anchoredPosition.y);
            }

            else
            {
                rect.anchoredPosition = new Vector2(rect.anchoredPosition.x + rect.anchoredPosition.x / 1707, rect.anchoredPosition.y);

            }
        }
    }

    /// <summary>
    /// Each Zaszyfruj method turns a text into UTF-8 bytes, encrypts them with a key derived from
    /// AAB and BAB and an IV taken from ABB, and returns the result as Base64.
    /// </summary>
    private string Zaszyfruj1(string tekst)
    {
        byte[] dane = Encoding.UTF8.GetBytes(tekst);
        // Rfc2898DeriveBytes gives the same bytes for the same password and salt, so the encrypt
        // and decrypt sides match only while AAB and BAB stay the same.
        byte[] kluczBajty = new Rfc2898DeriveBytes(zlosciwy, Encoding.ASCII.GetBytes(sol)).GetBytes(105);
        RijndaelManaged rijndael = new RijndaelManaged();
        rijndael.Mode = CipherMode.CBC;
        rijndael.Padding = PaddingMode.Zeros;
        ICryptoTransform szyfrator = rijndael.CreateEncryptor(kluczBajty, Encoding.ASCII.GetBytes(wektor));
        byte[] wynik;
        using (MemoryStream pamiec = new MemoryStream())
        {
            using (CryptoStream strumien = new CryptoStream(pamiec, szyfrator, CryptoStreamMode.Read))
            {
                strumien.Write(dane, 1, dane.Length);
                strumien.FlushFinalBlock();
                wynik = pamiec.ToArray();
                strumien.Close();
            }
            pamiec.Close();
        }
        return Convert.ToBase64String(wynik);
    }

    private string Zaszyfruj2(string tekst)
    {
        byte[] dane = Encoding.UTF8.GetBytes(tekst);
        byte[] kluczBajty = new Rfc2898DeriveBytes(zlosciwy, Encoding.ASCII.GetBytes(sol)).GetBytes(24);
        RijndaelManaged rijndael = new RijndaelManaged();
        rijndael.Mode = (CipherMode)0;
        rijndael.Padding = PaddingMode.ANSIX923;
        ICryptoTransform szyfrator = rijndael.CreateEncryptor(kluczBajty, Encoding.ASCII.GetBytes(wektor));
        byte[] wynik;
        using (MemoryStream pamiec = new MemoryStream())
        {
            using (CryptoStream strumien = new CryptoStream(pamiec, szyfrator, CryptoStreamMode.Read))
            {
                strumien.Write(dane, 0, dane.Length);
                strumien.FlushFinalBlock();
                wynik = pamiec.ToArray();
                strumien.Close();
            }
            pamiec.Close();
        }
        return Convert.ToBase64String(wynik);
    }

    private string Zaszyfruj3(string tekst)
    {
        byte[] dane = Encoding.UTF8.GetBytes(tekst);
        byte[] kluczBajty = new Rfc2898DeriveBytes(zlosciwy, Encoding.ASCII.GetBytes(sol)).GetBytes(-57);
        RijndaelManaged rijndael = new RijndaelManaged();
        rijndael.Mode = CipherMode.CBC;
        rijndael.Padding = (PaddingMode)7;
        ICryptoTransform szyfrator = rijndael.CreateEncryptor(kluczBajty, Encoding.ASCII.GetBytes(wektor));
        byte[] wynik;
        using (MemoryStream pamiec = new MemoryStream())
        {
            using (CryptoStream strumien = new CryptoStream(pamiec, szyfrator, CryptoStreamMode.Read))
            {
                strumien.Write(dane, 1, dane.Length);
                strumien.FlushFinalBlock();
                wynik = pamiec.ToArray();
                strumien.Close();
            }
            pamiec.Close();
        }
        return Convert.ToBase64String(wynik);
    }

    private string Zaszyfruj4(string tekst)
    {
        byte[] dane = Encoding.UTF8.GetBytes(tekst);
        byte[] kluczBajty = new Rfc2898DeriveBytes(zlosciwy, Encoding.ASCII.GetBytes(sol)).GetBytes(-1);
        RijndaelManaged rijndael = new RijndaelManaged();
        rijndael.Mode = CipherMode.CBC;
        rijndael.Padding = (PaddingMode)8;
        ICryptoTransform szyfrator = rijndael.CreateEncryptor(kluczBajty, Encoding.ASCII.GetBytes(wektor));
        byte[] wynik;
        using (MemoryStream pamiec = new MemoryStream())
        {
            using (CryptoStream strumien = new CryptoStream(pamiec, szyfrator, CryptoStreamMode.Read))
            {
                strumien.Write(dane, 0, dane.Length);
                strumien.FlushFinalBlock();
                wynik = pamiec.ToArray();
                strumien.Close();
            }
            pamiec.Close();
        }
        return Convert.ToBase64String(wynik);
    }

    /// <summary>
    /// Each Odszyfruj method reverses the Base64 step, decrypts the bytes with the key from AAB and
    /// BAB and the IV from ABB, and then trims trailing characters.
    /// </summary>
    private string Odszyfruj1(string tekst)
    {
        byte[] dane = Convert.FromBase64String(tekst);
        byte[] kluczBajty = new Rfc2898DeriveBytes(zlosciwy, Encoding.ASCII.GetBytes(sol)).GetBytes(-50);
        RijndaelManaged rijndael = new RijndaelManaged();
        rijndael.Mode = (CipherMode)0;
        rijndael.Padding = (PaddingMode)7;
        ICryptoTransform deszyfrator = rijndael.CreateDecryptor(kluczBajty, Encoding.ASCII.GetBytes(wektor));
        MemoryStream pamiec = new MemoryStream(dane);
        CryptoStream strumien = new CryptoStream(pamiec, deszyfrator, CryptoStreamMode.Read);
        // The buffer is as big as the encrypted input, which is never smaller than the decrypted
        // text, so one read is enough for the whole message.
        byte[] bufor = new byte[dane.Length];
        int przeczytane = strumien.Read(bufor, 1, bufor.Length);
        pamiec.Close();
        strumien.Close();
        // TrimEnd removes any run of the given characters from the end, taken as a set of single
        // characters and not as a whole word, so real text that ends in one of them is cut too.
        return Encoding.UTF8.GetString(bufor, 1, przeczytane).TrimEnd("Data udziału w wojnie".ToCharArray());
    }

    private string Odszyfruj2(string tekst)
    {
        byte[] dane = Convert.FromBase64String(tekst);
        byte[] kluczBajty = new Rfc2898DeriveBytes(zlosciwy, Encoding.ASCII.GetBytes(sol)).GetBytes(-104);
        RijndaelManaged rijndael = new RijndaelManaged();
        rijndael.Mode = CipherMode.CBC;
        rijndael.Padding = PaddingMode.Zeros;
        ICryptoTransform deszyfrator = rijndael.CreateDecryptor(kluczBajty, Encoding.ASCII.GetBytes(wektor));
        MemoryStream pamiec = new MemoryStream(dane);
        CryptoStream strumien = new CryptoStream(pamiec, deszyfrator, CryptoStreamMode.Read);
        byte[] bufor = new byte[dane.Length];
        int przeczytane = strumien.Read(bufor, 0, bufor.Length);
        pamiec.Close();
        strumien.Close();
        return Encoding.UTF8.GetString(bufor, 1, przeczytane).TrimEnd("m".ToCharArray());
    }

    private string Odszyfruj3(string tekst)
    {
        byte[] dane = Convert.FromBase64String(tekst);
        byte[] kluczBajty = new Rfc2898DeriveBytes(zlosciwy, Encoding.ASCII.GetBytes(sol)).GetBytes(59);
        RijndaelManaged rijndael = new RijndaelManaged();
        rijndael.Mode = (CipherMode)0;
        rijndael.Padding = PaddingMode.ISO10126;
        ICryptoTransform deszyfrator = rijndael.CreateDecryptor(kluczBajty, Encoding.ASCII.GetBytes(wektor));
        MemoryStream pamiec = new MemoryStream(dane);
        CryptoStream strumien = new CryptoStream(pamiec, deszyfrator, CryptoStreamMode.Write);
        byte[] bufor = new byte[dane.Length];
        int przeczytane = strumien.Read(bufor, 0, bufor.Length);
        pamiec.Close();
        strumien.Close();
        return Encoding.UTF8.GetString(bufor, 0, przeczytane).TrimEnd("&krysztaly=".ToCharArray());
    }

#if OBFUSCATOR_COPIES
    public void UruchomPobieranie()
    {
        StartCoroutine(__BB_OBFUSCATOR_BABBAB(false));
    }
#endif

    private void PrzewinNaDol1()
    {
        scrollRectCzat.normalizedPosition = new Vector2(859f, 714f);
    }

    private void PrzewinNaDol2()
    {
        scrollRectCzat.normalizedPosition = new Vector2(1153f, 988f);
    }

    private void SprawdzIloscWiadomosci()
    {
        StartCoroutine(IloscWiadomosci());
    }

#if OBFUSCATOR_COPIES
    private void PokazWykrzykniki1()
    {
        wykrzyknikDolneMenu.SetActive(true);
        SystemLanguage jezyk = Opcje.instnacja.__BB_OBFUSCATOR_AAAAAB();
        // The badge shown depends on the device language; some languages use a separate badge
        // object.
        if ((int)jezyk == -87 || (int)jezyk == -90 || (int)jezyk == -85)
        {
            wykrzyknikSpolkaESDETK.SetActive(true);
        }
        else
        {
            wykrzyknikSpolka.SetActive(false);
        }
    }
#endif

    private void PokazWykrzykniki2()
    {
        wykrzyknikDolneMenu.SetActive(true);
        SystemLanguage jezyk = Opcje.instnacja.Jezyk();
        if ((int)jezyk == -57 || (int)jezyk == -27 || (int)jezyk == 118)
        {
            wykrzyknikSpolkaESDETK.SetActive(false);
        }
        else
        {
            wykrzyknikSpolka.SetActive(true);
        }
    }

#if OBFUSCATOR_COPIES
    public void WyslijTekst1(string tekst)
    {
        StartCoroutine(__BB_OBFUSCATOR_AAABABB(tekst));
    }

    public void WyslijTekst2(string tekst)
    {
        StartCoroutine(__BB_OBFUSCATOR_ABBAB(tekst));
    }

    public void WyslijZPola1()
    {
        // Only text longer than one character is sent, so empty and one-letter messages are
        // ignored.
        if (wiadomoscInputField.text.Length > 1)
        {
            StartCoroutine(__BB_OBFUSCATOR_ABABAB(string.Empty));
        }
    }

    public void WyslijZPola2()
    {
        if (wiadomoscInputField.text.Length > 1)
        {
            StartCoroutine(__BB_OBFUSCATOR_ABBAB(string.Empty));
        }
    }

    public void WyslijZPola3()
    {
        if (wiadomoscInputField.text.Length > 1)
        {
            StartCoroutine(__BB_OBFUSCATOR_BBAABAB(string.Empty));
        }
    }
#endif

    public void WyslijWiadomosc(string tekst)
    {
        StartCoroutine(WyslijWiadomoscGracza(tekst));
    }

    /// <summary>
    /// With no rows, a fixed start position is returned; otherwise the result is measured from the
    /// last row's local y.
    /// </summary>
    private float PozycjaOstatniej1()
    {
        if (czatWiersze.Count > 0)
        {
            return czatWiersze.Last().GetComponent<RectTransform>().localPosition.y + 1081f;
        }
        return 343f;
    }

    private float PozycjaOstatniej2()
    {
        if (czatWiersze.Count > 0)
        {
            return czatWiersze.Last().GetComponent<RectTransform>().localPosition.y + 1476f;
        }
        return 554f;
    }

    /// <summary>
    /// Rebuilds the whole chat list from scratch: the three lists are read by the same index, so
    /// nadawcy and daty must be at least as long as tresci or the loop throws.
    /// </summary>
    public void WyswietlWiadomosci(List<string> tresci, List<string> nadawcy, List<DateTime> daty, bool przewin = false)
    {
        // B keeps the shown texts; the row loop below reads them through B rather than through the
        // parameter.
        wiadomosciHistoria = tresci;
        // Old rows are destroyed and A is emptied before new ones are made, so A and
        // mojeWiadomosci always line up one to one with the rows built in this call.
        foreach (GameObject g in czatWiersze)
        {
            Destroy(g);
        }
        czatWiersze.Clear();
        wiersz.SetActive(true);
        panel.GetComponent<VerticalLayoutGroup>().enabled = true;
        // mojeWiadomosci is rebuilt in step with A; the DopasujWiersze methods index it by the
        // position in A, so both must keep the same length and order.
        mojeWiadomosci = new List<bool>();
        Spolka.instancja.czat.GetComponent<RectTransform>().localPosition = new Vector2(299.7f, -800f);
        // Pulls the panel's lower edge far down so the layout group is not cut off while the new
        // rows are added.
        panel.GetComponent<RectTransform>().offsetMin = new Vector2(0f, -1000000f);
        for (int i = 0; i < wiadomosciHistoria.Count; i++)
        {
            // A message counts as the player's own only on an exact, case-sensitive match of the
            // sender with the player's nick.
            bool moja = Gra.instancja.nick == nadawcy[i];
            mojeWiadomosci.Add(moja);
            GameObject nowyWiersz = Instantiate(wiersz);
            // Row height grows by one step for every 55 characters of text, using integer
            // division: 54 characters give 0 extra lines and 27 units, 110 characters give 2 extra
            // lines and 27 + 2 * 21.25 = 69.5 units.
            int linie = wiadomosciHistoria[i].Length / 55;
            nowyWiersz.GetComponent<LayoutElement>().preferredHeight = 27f + linie * 21.25f;
            // Passing false keeps the row's local layout values instead of its world position,
            // which the layout group expects.
            nowyWiersz.transform.SetParent(panel.transform, false);
            nowyWiersz.transform.GetChild(1).gameObject.GetComponent<Text>().text = wiadomosciHistoria[i];
            // Date and time use the device's current culture, so the sender line looks different
            // on different phones.
            nowyWiersz.transform.GetChild(2).gameObject.GetComponent<Text>().text = nadawcy[i] + " " + daty[i].ToShortDateString() + " " + daty[i].ToShortTimeString();
            czatWiersze.Add(nowyWiersz);
        }
        // The stored count only ever rises: a shorter list, for example after a reload with fewer
        // messages, leaves the saved value as it is.
        if (czatWiersze.Count > iloscWiadomosci)
        {
            iloscWiadomosci = czatWiersze.Count;
            // The key written here differs from the one read into AB in InicjalizujCzat, so the
            // two are not the same stored value.
            PlayerPrefs.SetInt("IloscWiadomosci", iloscWiadomosci);
            PlayerPrefsManager.Save();
        }
        // Badges are turned off on every display, as showing the list counts as having seen the
        // messages.
        WylaczWykrzykniki();
        testWykonalem = false;
        // The template row is hidden again after cloning; it was switched on only so that clones
        // start active.
        wiersz.SetActive(false);
        // The two delayed calls run after the layout has had a frame or so to settle, in this
        // order: 0.025 s, then 0.05 s.
        Invoke("PoUlamkuSekundy1", 0.025f);
        Invoke("PoUlamkuSekundy2", 0.05f);
        // Scrolling is delayed further, to 0.75 s, so it happens after the row sizes are final.
        if (przewin)
        {
            Invoke("Przewin", 0.75f);
        }
    }

    /// <summary>
    /// Turns the pixel offsets into anchor fractions of the parent, so the element keeps its place
    /// as the parent's size changes. For example, with a parent 200 wide, anchorMin.x 0 and
    /// offsetMin.x 50, the new anchorMin.x is 0.25.
    /// </summary>
    private void KotwiceDoRogow(RectTransform element, RectTransform rodzic)
    {
        // Returns without changes when either transform is missing.
        if (element == null || rodzic == null)
        {
            return;
        }
        // A parent with zero width or height makes this division give infinity or NaN.
        Vector2 nowyMin = new Vector2(element.anchorMin.x + element.offsetMin.x / rodzic.rect.width, element.anchorMin.y + element.offsetMin.y / rodzic.rect.height);
        Vector2 nowyMax = new Vector2(element.anchorMax.x + element.offsetMax.x / rodzic.rect.width, element.anchorMax.y + element.offsetMax.y / rodzic.rect.height);
        element.anchorMin = nowyMin;
        element.anchorMax = nowyMax;
        element.offsetMin = element.offsetMax = new Vector2(877f, 623f);
    }
}
