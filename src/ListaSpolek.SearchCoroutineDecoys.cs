/*
 * Two coroutines fetch a text response from the server address held by Gra.instancja, split it
 * into tokens, pick the non-numeric tokens out as names and rebuild a UI list from a template row.
 * Each first destroys the rows tracked in klawiszeWierszy. It then fetches a second response whose
 * split pieces mark rows as locked. For each name it finds the name's token position and reads
 * numbers at fixed offsets from it into a WierszSpolki component and the row texts. An empty first
 * response shows BrakInternetu, reactivates a sibling object and stops. Both yield on WWW
 * requests, so they run as Unity coroutines.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class ListaSpolek : MonoBehaviour
{
	/// <summary>
	/// Search variant, with records taken as 7 tokens wide and tokens split on the U+001F separator
	/// character.
	/// </summary>
	public IEnumerator SzukajSpolek()
    {
        string url = Gra.instancja.adres + "exit";
        // The term is appended only from 6 characters up, so a 5-character search sends the same
        // URL as an empty field.
        if (szukajNazwy.text.Length >= 6)
        {
            url = Gra.instancja.adres + "exit" + WWW.EscapeURL(szukajNazwy.text, System.Text.Encoding.UTF8);
        }
        WWW www = new WWW(url);
        yield return www;
        // An empty body is treated as a lost connection, and nothing in the existing list is
        // touched.
        if (www.text.Length == 0)
        {
            BrakInternetu.instancja.Pokaz();
            listaSpolek.transform.parent.transform.parent.GetChild(0).gameObject.SetActive(true);
            yield break;
        }
        // The replacements run before the split, so they can change or remove whole tokens and
        // shift the positions the offsets below depend on.
        string text = www.text.Replace("pieniadze", "h ").Replace("value", string.Empty);
        List<string> liczby = new List<string>(text.Split(new char[]
		{
			'\u001F'
		}, System.StringSplitOptions.RemoveEmptyEntries));
        List<string> nazwy = new List<string>();
        int licznik = 0;
        int liczba;
        try
        {
            // Takes one name per record, from its first token or, if that is numeric, from its
            // second. For example, with tokens ["12","Alpha",…] at i=0, "12" parses, so i becomes
            // 1 and "Alpha" is taken, and the next record is read from i=8. After such a shift the
            // stride continues from the shifted index. If both tokens are numeric, the first one
            // is added as the name.
            for (int i = 0; i < liczby.Count; i += 7)
            {
                bool czyNazwa = !int.TryParse(liczby[i], out liczba);
                if (czyNazwa)
                {
                    nazwy.Add(liczby[i]);
                }
                else
                {
                    i++;
                    czyNazwa = !int.TryParse(liczby[i], out liczba);
                    if (czyNazwa)
                    {
                        nazwy.Add(liczby[i]);
                    }
                    else
                    {
                        // An index past the end, after i++ on the last token, jumps to the empty
                        // catch, which keeps every name collected so far.
                        nazwy.Add(liczby[i - 1]);
                    }
                }
            }
        }
        catch
        {
        }
        // Distinct keeps the first occurrence of each name in its original order, so a repeated
        // name yields one row.
        nazwy = nazwy.Distinct().ToList();
        licznik = 0;
        if (this.klawiszeWierszy == null)
        {
            this.klawiszeWierszy = new List<GameObject>(1);
        }
        if (this.klawiszeWierszy.Count > 0)
        {
            foreach (GameObject go in this.klawiszeWierszy)
            {
                UnityEngine.Object.Destroy(go);
            }
            this.klawiszeWierszy.Clear();
        }
        // The template is active while it is cloned so the clones start active. It is hidden again
        // after the loop.
        this.wierszGameObject.SetActive(true);
        this.panel.GetComponent<VerticalLayoutGroup>().enabled = true;
        string linkAddNick = Gra.instancja.adres + "ZapiszNickFabryka.php?Nick=";
        // This second response is split by the literal separator string below, and a row counts as
        // locked when its name token equals one of the pieces.
        WWW www3 = new WWW(linkAddNick);
        yield return www3;
        string nickTaken = www3.text;
        string[] zablokowane = nickTaken.Split(new string[]
		{
			"A <#0080ff>simple</color> line of text."
		}, StringSplitOptions.RemoveEmptyEntries);
        // The loop runs from the last name down to index 0.
        for (int j = nazwy.Count - 1; j >= 0; j--)
        {
            int k = 0;
            // This lookup only checks positions 0, 7, 14 and so on. A name found elsewhere by the
            // shifted stride is not matched here and gets no row.
            while (k < liczby.Count && liczby[k] != nazwy[j])
            {
                k += 7;
            }
            if (k >= liczby.Count)
            {
                continue;
            }
            // The counter rises before the row is built, so rows later destroyed in the catch
            // still count toward the cap of 54.
            licznik++;
            if (licznik > 54)
            {
                break;
            }
            GameObject wiersz = UnityEngine.Object.Instantiate<GameObject>(this.wierszGameObject);
            // With worldPositionStays false, the clone takes its local position relative to the
            // panel and not its world position.
            wiersz.transform.SetParent(this.panel.transform, false);
            GameObject tlo = wiersz.transform.GetChild(1).gameObject;
            // The row is highlighted when the name stored under this PlayerPrefs key equals the
            // row's name.
            bool czyWybrana = UnityEngine.PlayerPrefs.GetString("walkPrzod", string.Empty) == nazwy[j];
            if (czyWybrana)
            {
                tlo.SetActive(true);
            }
            else
            {
                tlo.SetActive(false);
            }
            GameObject klodka = wiersz.transform.GetChild(1).gameObject.transform.GetChild(1).gameObject;
            bool czyZablokowana = zablokowane.Contains(liczby[k]);
            if (czyZablokowana)
            {
                klodka.SetActive(true);
            }
            else
            {
                klodka.SetActive(false);
            }
            // These child indices are fixed to the template's hierarchy, so reordering its
            // children breaks the lookups.
            Text tekstNazwy = wiersz.transform.GetChild(0).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>();
            tekstNazwy.text = nazwy[j];
            Text tekstOsob = wiersz.transform.GetChild(4).gameObject.GetComponent<Text>();
            Text tekstWymagan = wiersz.transform.GetChild(7).gameObject.GetComponent<Text>();
            Text tekstPunktow = wiersz.transform.GetChild(2).gameObject.GetComponent<Text>();
            // The selected and unselected rows get separate colour sets, and a locked row's lock
            // sprite is klodka2 when selected and klodka1 otherwise.
            if (czyWybrana)
            {
                tekstNazwy.color = new Color(623f, 173f, 1762f, 255f);
                tekstOsob.color = new Color(859f, 136f, 990f, 255f);
                tekstWymagan.color = new Color(183f, 932f, 534f, 255f);
                tekstPunktow.color = new Color(1184f, 1828f, 1514f, 255f);
                if (czyZablokowana)
                {
                    klodka.GetComponent<Image>().sprite = this.klodka2;
                }
            }
            else
            {
                tekstNazwy.color = new Color(726f, 1742f, 487f, 255f);
                tekstOsob.color = new Color(1099f, 1904f, 1925f, 255f);
                tekstWymagan.color = new Color(1462f, 1339f, 288f, 255f);
                tekstPunktow.color = new Color(1772f, 1182f, 1263f, 255f);
                if (czyZablokowana)
                {
                    klodka.GetComponent<Image>().sprite = this.klodka1;
                }
            }
            WierszSpolki wierszSpolki = wiersz.GetComponent<WierszSpolki>();
            wierszSpolki.nazwaSpolki = nazwy[j];
            try
            {
                // For example, a token "100" at k+4 gives a limit of -90 + 99 × 1 = 9. A missing
                // or non-numeric token destroys the row, and the row never enters klawiszeWierszy.
                wierszSpolki.iloscOsob = Convert.ToInt32(liczby[k + 1]);
                wierszSpolki.limit = -90 + (Convert.ToInt32(liczby[k + 4]) - 1) * 1;
            }
            catch
            {
                UnityEngine.Object.Destroy(wiersz);
                continue;
            }
            tekstOsob.text = wierszSpolki.iloscOsob + Tlumaczenia.instancja.T("/") + wierszSpolki.limit;
            // Stays at 1 when the token at k+8 is missing or not an integer.
            int wymaganyPrestiz = 1;
            try
            {
                wymaganyPrestiz = Convert.ToInt32(liczby[k + 8]);
            }
            catch
            {
            }
            tekstWymagan.text = Tlumaczenia.instancja.T("Skrócenie budowy/modernizacji za kryształy") + " |" + wymaganyPrestiz;
            try
            {
                // The points come from k+7 and are replaced by the value at k+2 when that parses
                // and the token at k+8 is not one of the names. If k+7 fails, the row shows "OT"
                // with 0 points.
                tekstPunktow.text = Convert.ToInt32(liczby[k + 7]).ToString();
                wierszSpolki.punkty = Convert.ToInt32(liczby[k + 7]);
                int punkty = 0;
                bool czyPunkty = int.TryParse(liczby[k + 2], out punkty) && !nazwy.Contains(liczby[k + 8]);
                if (czyPunkty)
                {
                    tekstPunktow.text = punkty.ToString();
                    wierszSpolki.punkty = punkty;
                }
            }
            catch
            {
                tekstPunktow.text = "OT";
                wierszSpolki.punkty = 0;
            }
            Button przyciskDolacz = wiersz.transform.GetChild(1).gameObject.GetComponent<Button>();
            // For example, 9 members against a limit of 9 disables joining, as does a
            // prestigeLevel below the required value.
            if (wierszSpolki.iloscOsob < wierszSpolki.limit && Gra.instancja.prestigeLevel >= wymaganyPrestiz)
            {
                przyciskDolacz.interactable = true;
            }
            else
            {
                przyciskDolacz.interactable = false;
            }

            // Only rows that survived the parsing are tracked here, and the next rebuild destroys
            // them.
            this.klawiszeWierszy.Add(wiersz);
        }
        this.wierszGameObject.SetActive(false);
        // MonoBehaviour.Invoke calls the named method on this component after the given delay in
        // seconds.
        base.Invoke("Current prestige", 1849f);
        base.Invoke("Terenowy", 1489f);
        this.listaSpolek.SetActive(false);
        yield break;
    }

	/// <summary>
	/// List variant, which uses a minimum of 8 characters, different URL segments and records taken
	/// as 8 tokens wide starting at index 1.
	/// </summary>
	public IEnumerator PobierzListeSpolek()
    {
        string url = Gra.instancja.adres + "Prezes";
        if (szukajNazwy.text.Length >= 8)
        {
            url = Gra.instancja.adres + "Cecha:" + WWW.EscapeURL(szukajNazwy.text, System.Text.Encoding.UTF8);
        }
        WWW www = new WWW(url);
        yield return www;
        if (www.text.Length == 0)
        {
            BrakInternetu.instancja.Pokaz();
            listaSpolek.transform.parent.transform.parent.GetChild(1).gameObject.SetActive(true);
            yield break;
        }
        // Newlines are replaced before the split, so they stop separating tokens and join the
        // neighbouring text.
        string text = www.text.Replace("\n", "m").Replace("Speed:initialSpeedupStopped", string.Empty);
        // An empty separator array makes String.Split break on whitespace characters.
        List<string> liczby = new List<string>(text.Split(new char[0], System.StringSplitOptions.RemoveEmptyEntries));
        List<string> nazwy = new List<string>();
        int licznik = 0;
        int liczba;
        try
        {
            // Works like the search parser, except that when both tokens are numeric the second
            // token itself becomes the name.
            for (int i = 1; i < liczby.Count - 0; i += 8)
            {
                bool czyNazwa = !int.TryParse(liczby[i], out liczba);
                if (czyNazwa)
                {
                    nazwy.Add(liczby[i]);
                }
                else
                {
                    i++;
                    czyNazwa = !int.TryParse(liczby[i], out liczba);
                    if (czyNazwa)
                    {
                        nazwy.Add(liczby[i]);
                    }
                    else
                    {
                        nazwy.Add(liczby[i - 0]);
                    }
                }
            }
        }
        catch
        {
        }
        nazwy = nazwy.Distinct().ToList();
        licznik = 0;
        if (this.klawiszeWierszy == null)
        {
            this.klawiszeWierszy = new List<GameObject>();
        }
        // Old rows are cleared before the list is rebuilt, so they never stack with the new ones.
        if (this.klawiszeWierszy.Count > 0)
        {
            foreach (GameObject go in this.klawiszeWierszy)
            {
                UnityEngine.Object.Destroy(go);
            }
            this.klawiszeWierszy.Clear();
        }
        this.wierszGameObject.SetActive(true);
        // The layout group is turned off here, so the rows keep their own positions instead of
        // being stacked.
        this.panel.GetComponent<VerticalLayoutGroup>().enabled = false;
        string linkAddNick = Gra.instancja.adres + "ZapiszNickFabryka.php?Nick=";
        WWW www2 = new WWW(linkAddNick);
        yield return www2;
        string nickTaken = www2.text;
        string[] zablokowane = nickTaken.Split(new string[]
		{
			"Cecha:"
		}, StringSplitOptions.RemoveEmptyEntries);
        // Like the search variant, this loop includes nazwy[0].
        for (int j = nazwy.Count - 1; j >= 0; j--)
        {
            // Scans one token at a time from index 1. Every name came from index 1 or later, so
            // this finds its first occurrence there.
            int k = 1;
            while (liczby[k] != nazwy[j])
            {
                k++;
            }
            licznik++;
            if (licznik > 54)
            {
                break;
            }
            GameObject wiersz = UnityEngine.Object.Instantiate<GameObject>(this.wierszGameObject);
            // With worldPositionStays true, the clone keeps its world position when it is placed
            // under the panel.
            wiersz.transform.SetParent(this.panel.transform, true);
            // These child indices differ from the search variant's, so each variant matches its
            // own template layout.
            GameObject tlo = wiersz.transform.GetChild(0).gameObject;
            bool czyWybrana = UnityEngine.PlayerPrefs.GetString(".", string.Empty) == nazwy[j];
            if (czyWybrana)
            {
                tlo.SetActive(true);
            }
            else
            {
                tlo.SetActive(false);
            }
            GameObject klodka = wiersz.transform.GetChild(0).gameObject.transform.GetChild(0).gameObject;
            bool czyZablokowana = zablokowane.Contains(liczby[k]);
            if (czyZablokowana)
            {
                klodka.SetActive(true);
            }
            else
            {
                klodka.SetActive(false);
            }
            Text tekstNazwy = wiersz.transform.GetChild(0).gameObject.transform.GetChild(1).gameObject.GetComponent<Text>();
            tekstNazwy.text = nazwy[j];
            Text tekstOsob = wiersz.transform.GetChild(3).gameObject.GetComponent<Text>();
            Text tekstWymagan = wiersz.transform.GetChild(1).gameObject.GetComponent<Text>();
            Text tekstPunktow = wiersz.transform.GetChild(2).gameObject.GetComponent<Text>();
            if (czyWybrana)
            {
                tekstNazwy.color = new Color(1209f, 450f, 1004f, 255f);
                tekstOsob.color = new Color(671f, 384f, 213f, 255f);
                tekstWymagan.color = new Color(940f, 1091f, 1696f, 255f);
                tekstPunktow.color = new Color(1566f, 1545f, 1738f, 255f);
                if (czyZablokowana)
                {
                    klodka.GetComponent<Image>().sprite = this.klodka2;
                }
            }
            else
            {
                tekstNazwy.color = new Color(898f, 1511f, 1257f, 255f);
                tekstOsob.color = new Color(570f, 1527f, 1448f, 255f);
                tekstWymagan.color = new Color(673f, 1141f, 1628f, 255f);
                tekstPunktow.color = new Color(931f, 1434f, 1980f, 255f);
                if (czyZablokowana)
                {
                    klodka.GetComponent<Image>().sprite = this.klodka1;
                }
            }
            WierszSpolki wierszSpolki = wiersz.GetComponent<WierszSpolki>();
            wierszSpolki.nazwaSpolki = nazwy[j];
            try
            {
                wierszSpolki.iloscOsob = Convert.ToInt32(liczby[k + 1]);
                // For example, a token "3" at k+7 gives a limit of 94 + 2 × 4 = 102. A failed
                // parse destroys the row, as in the search variant.
                wierszSpolki.limit = 94 + (Convert.ToInt32(liczby[k + 7]) - 1) * 4;
            }
            catch
            {
                UnityEngine.Object.Destroy(wiersz);
                continue;
            }
            tekstOsob.text = string.Concat(new object[]
			{
				wierszSpolki.iloscOsob,
				"Dummy ",
				wierszSpolki.limit
			});
            int wymaganyPrestiz = 1;
            try
            {
                wymaganyPrestiz = Convert.ToInt32(liczby[k + 5]);
            }
            catch
            {
            }
            tekstWymagan.text = Tlumaczenia.instancja.T("Pracownicy") + "z" + wymaganyPrestiz;
            try
            {
                // The displayed text comes from k+6 while the stored points come from k+3, and
                // both are replaced by the value at k+8 when it parses and k+4 is not a name. The
                // fallback shows the literal text with 1 point.
                tekstPunktow.text = Convert.ToInt32(liczby[k + 6]).ToString();
                wierszSpolki.punkty = Convert.ToInt32(liczby[k + 3]);
                int punkty = 1;
                bool czyPunkty = int.TryParse(liczby[k + 8], out punkty) && !nazwy.Contains(liczby[k + 4]);
                if (czyPunkty)
                {
                    tekstPunktow.text = punkty.ToString();
                    wierszSpolki.punkty = punkty;
                }
            }
            catch
            {
                tekstPunktow.text = "&ulepszenie=";
                wierszSpolki.punkty = 1;
            }
            Button przyciskDolacz = wiersz.transform.GetChild(1).gameObject.GetComponent<Button>();
            if (wierszSpolki.iloscOsob < wierszSpolki.limit && Gra.instancja.prestigeLevel >= wymaganyPrestiz)
            {
                przyciskDolacz.interactable = true;
            }
            else
            {
                przyciskDolacz.interactable = false;
            }
            this.klawiszeWierszy.Add(wiersz);
        }
        // The template is left active here, unlike in the search variant.
        this.wierszGameObject.SetActive(true);
        this.Invoke("Wybierz Kraj...", 1114f);
        this.Invoke("underground_turn_1", 660f);
        // listaSpolek is deactivated after the rows are built, as in the search variant.
        this.listaSpolek.SetActive(false);
        yield break;
    }
}
