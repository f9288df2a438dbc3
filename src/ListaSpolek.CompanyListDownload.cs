/*
 * Coroutine that downloads the company list (optionally filtered by a search term), parses it into
 * names and per-company numbers, and rebuilds the panel of row objects from the template row. A
 * second request supplies the names that get a lock icon. Rows stored in Wiersze are destroyed and
 * replaced on each run.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine.UI;
using UnityEngine.Networking;

public partial class ListaSpolek : MonoBehaviour
{
    IEnumerator PobierzNazwySpolekIOpis()
    {

        String url = Gra.instancja.adres + "WszystkieSpolkiFabryka3.php";
        // Searches shorter than three characters fall back to the unfiltered list.
        if (szukajNazwy.text.Length >= 3)
        {
            url = Gra.instancja.adres + "WszystkieSpolkiFabryka3.php?nazwa=" + UnityWebRequest.EscapeURL(szukajNazwy.text);
        }
        WWW www = new WWW(url);
        yield return www;
        // An empty body is treated as no connection, and the list is not rebuilt.
        if (www.text.Length == 0)
        {
            BrakInternetu.instancja.NieMaInternetu();
            listaSpolek.transform.parent.transform.parent.GetChild(0).gameObject.SetActive(false);
        }
        else
        {



            // Lines are separated by <br/> markers, and every dot is stripped from the whole
            // response, including names and numbers.
            String dane = www.text.Replace("<br/>", "\n").Replace(".", string.Empty);
            var tekst = dane.Split(new[] { '\n' }).ToList();

            List<string> nazwaSpolki = new List<string>();

            int liczba = 0;

            try
            {
                // Records are read six lines at a time, and the first non-numeric line of a record
                // is taken as its name. If both the first and second lines parse as integers, the
                // first one is used as the name. Because indeks++ moves the cursor, the next
                // record starts one line later.
                for (int indeks = 0; indeks < tekst.Count - 1; indeks += 6)
                {
                    bool wynik1 = int.TryParse(tekst[indeks], out liczba);

                    if (wynik1 == false)
                    {
                        nazwaSpolki.Add(tekst[indeks]);
                    }
                    else
                    {
                        indeks++;
                        wynik1 = int.TryParse(tekst[indeks], out liczba);
                        if (wynik1 == false)
                        {
                            nazwaSpolki.Add(tekst[indeks]);
                        }
                        else
                        {
                            nazwaSpolki.Add(tekst[indeks - 1]);
                        }
                    }
                }
            }
            catch { }


            // Duplicates are removed, and each name keeps its first position.
            nazwaSpolki = nazwaSpolki.Distinct().ToList();

            int iterator = 0;

            if (Wiersze == null)
            {
                Wiersze = new List<GameObject>();

            }
            if (Wiersze.Count > 0)
            {
                foreach(var a in Wiersze)
                {
                    Destroy(a);
                }
                Wiersze.Clear();
            }
            // The template is switched on so that its clones start active, and it is hidden again
            // after the loop.
            wierszGameObject.SetActive(true);
            panel.GetComponent<VerticalLayoutGroup>().enabled = true;

            string url2 = Gra.instancja.adres + "SpolkiHaslo.php";

            WWW www2 = new WWW(url2);

            yield return www2;

            string dane2 = www2.text;

            // The response of SpolkiHaslo.php is split into names. A row shows its lock only if
            // its name appears in this array.
            var daneList = dane2.Split(new[] { "<br/>" }, StringSplitOptions.RemoveEmptyEntries);



            // Names are walked from last to first, so the last-parsed company is placed at the top
            // of the panel.
            for (int i = nazwaSpolki.Count - 1; i >= 0; i--)
            {
                int licznik = 0;
                // licznik is the index of the first line equal to the name. The fields are read at
                // fixed offsets from it: +1 members, +2 the value used for the limit, +3 prestige,
                // +5 points, +6 an optional override of the points.
                while (tekst[licznik] != nazwaSpolki[i])
                {
                    licznik++;
                }
                iterator++;
                if (iterator > 20) { break; }

                var wiersz = Instantiate(wierszGameObject);
                wiersz.transform.SetParent(panel.transform, false);
                var przycisk = wiersz.transform.GetChild(0).gameObject;
                // The button child is shown only on the row whose name matches the stored "Spolka"
                // preference, and that row gets the highlight colours and the klodka2 sprite.
                if (PlayerPrefs.GetString("Spolka", string.Empty) == nazwaSpolki[i])
                {
                    przycisk.SetActive(true);
                }
                else
                {
                    przycisk.SetActive(false);
                }

                var klodka = wiersz.transform.GetChild(1).gameObject.transform.GetChild(1).gameObject;
                if (daneList.Contains(tekst[licznik]))
                {
                    klodka.SetActive(true);
                }
                else
                {
                    klodka.SetActive(false);
                }

                var napisNazwaFirmy = wiersz.transform.GetChild(1).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>();
                napisNazwaFirmy.text = nazwaSpolki[i];

                var napisPunkty = wiersz.transform.GetChild(2).gameObject.GetComponent<Text>();

                var napisPrestiz = wiersz.transform.GetChild(3).gameObject.GetComponent<Text>();

                var napisLimit = wiersz.transform.GetChild(4).gameObject.GetComponent<Text>();

                if (przycisk.activeSelf)
                {
                    napisNazwaFirmy.color = new Color(255.0f / 255.0f, 151.0f / 255.0f, 0.0f / 255.0f);
                    napisPunkty.color = new Color(255.0f / 255.0f, 151.0f / 255.0f, 0.0f / 255.0f);
                    napisPrestiz.color = new Color(255.0f / 255.0f, 151.0f / 255.0f, 0.0f / 255.0f);
                    napisLimit.color = new Color(255.0f / 255.0f, 151.0f / 255.0f, 0.0f / 255.0f);
                    if (klodka.activeSelf)
                    {
                        klodka.GetComponent<Image>().sprite = klodka2;
                    }
                }
                else
                {
                    napisNazwaFirmy.color = new Color(70.0f / 255.0f, 77.0f / 255.0f, 93.0f / 255.0f);
                    napisPunkty.color = new Color(70.0f / 255.0f, 77.0f / 255.0f, 93.0f / 255.0f);
                    napisPrestiz.color = new Color(70.0f / 255.0f, 77.0f / 255.0f, 93.0f / 255.0f);
                    napisLimit.color = new Color(70.0f / 255.0f, 77.0f / 255.0f, 93.0f / 255.0f);
                    if (klodka.activeSelf)
                    {
                        klodka.GetComponent<Image>().sprite = klodka1;
                    }
                }
                var adnotacjeWiersza = wiersz.GetComponent<WierszSpolki>();
                adnotacjeWiersza.nazwaSpolki = nazwaSpolki[i];
                try
                {
                    adnotacjeWiersza.iloscOsob = Convert.ToInt32(tekst[licznik + 1]);
                    // The limit grows by 2 per step, starting from 10. For example, a stored value
                    // of 3 gives 10 + (3 - 1) * 2 = 14.
                    adnotacjeWiersza.limit = 10 + (Convert.ToInt32(tekst[licznik + 2]) - 1) * 2;
                }
                catch { Destroy(wiersz);  continue;  }

                napisLimit.text = adnotacjeWiersza.iloscOsob + "/" + adnotacjeWiersza.limit;

                int prestizSpolki = 0;

                try
                {
                    prestizSpolki = Convert.ToInt32(tekst[licznik + 3]);
                }
                catch { }

                napisPrestiz.text = Tlumaczenia.instancja.Tlumaczenie("Prestiż:") + " " + prestizSpolki;

                try
                {
                    napisPunkty.text = Convert.ToInt32(tekst[licznik + 5]).ToString();
                    adnotacjeWiersza.punkty = Convert.ToInt32(tekst[licznik + 5]);
                    int a = 0;
                    // If the line after the points is an integer that is not itself a company
                    // name, it replaces the points. For example, lines "120" then "135" give 135.
                    if (int.TryParse(tekst[licznik + 6], out a))
                    {
                        if (!nazwaSpolki.Contains(tekst[licznik + 6]))
                        {
                            napisPunkty.text = a.ToString();
                            adnotacjeWiersza.punkty = a;
                        }
                    }
                }
                catch
                {
                    napisPunkty.text = "0";
                    adnotacjeWiersza.punkty = 0;
                }
                var przyciskDolacz = wiersz.transform.GetChild(5).gameObject.GetComponent<Button>();
                // Joining is allowed only while the company has free places and the player's
                // prestigeLevel is at least the company's prestige.
                if (adnotacjeWiersza.iloscOsob < adnotacjeWiersza.limit && Gra.instancja.prestigeLevel >= prestizSpolki)
                {
                    przyciskDolacz.interactable = true;
                }
                else
                {
                    przyciskDolacz.interactable = false;
                }




                Wiersze.Add(wiersz);
            }
            wierszGameObject.SetActive(false);
            // These two callbacks run 0.1 s and 0.2 s after the rows are built.
            Invoke("PoUlamkuSekundy", 0.1F);
            Invoke("PoUlamkuSekundy2", 0.2F);
            listaSpolek.SetActive(true);

        }
    }
}
