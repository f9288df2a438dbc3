/*
 * Builds the weekly fan-contest results board, flag placement and trophy counts for the Wojna
 * screen. WyswietlWynikiZPoprzedniegoTygodnia sums fan records per country over the seven days
 * before a given date, sorts them and fills one row per country, reusing three fixed rows and
 * cloning a template for the rest. IstniejeWynikZPoprzedniegoTygodnia tests the same seven-day
 * window, so both agree on which records count. The cloned rows are kept in ListaWierszyWyniki so
 * the next showing can destroy them. The trophy view reads per-country counts from three
 * dictionaries and shows "x0" when a country has no entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using ScottGarland;

public partial class Wojna : MonoBehaviour
{
    /// <summary>
    /// Returns the date from KolejnyPoczatekWTygodniu when it is already before now; otherwise it
    /// returns the date one week earlier.
    /// </summary>
    public System.DateTime OstatniPoniedzialek()
    {
        System.DateTime pon = KolejnyPoczatekWTygodniu((System.DateTime)System.DateTime.UtcNow
            , System.DayOfWeek.Monday);
        if (pon < System.DateTime.UtcNow)
        {
            // Adding seven days here and then removing seven days on the next step leaves a past
            // date unchanged.
            pon = pon.AddDays(7);
        }
        pon = pon.AddDays(-7);
        return pon;
    }
    
    private void WyswietlWynikiZPoprzedniegoTygodnia(System.Collections.Generic.List<WynikiIloscFanowGracza> iloscFanow, System.DateTime data)
    {
        wojnaMenuRectTransform.localScale = new Vector3(1, 1, 1);
        // This adds to the position each time it runs, so repeated calls keep moving the panel
        // upward by 1000 each time.
        wynikiPojedynkuFanow.transform.localPosition += new Vector3(0, +1000, 0);

        //dodatkowe wiersze
        if (ListaWierszyWyniki == null)
        {
            ListaWierszyWyniki = new List<GameObject>();
        }
        // Only cloned rows are in this list, so the three fixed rows survive and get new contents.
        if (ListaWierszyWyniki.Count > 0)
        {
            foreach (GameObject wiersz in ListaWierszyWyniki)
            {
                Destroy(wiersz);
            }
            ListaWierszyWyniki.Clear();
        }


        Dictionary<string, int> zliczWyniki = new Dictionary<string, int>();
        Dictionary<string, string> krajePilkarzy = new Dictionary<string, string>();
        // The window is half-open. With data on a Monday at 00:00, records from the previous
        // Monday at 00:00 through Sunday count, but a record at data itself does not.
        System.DateTime laterDate = data.AddDays(-7);
        foreach (WynikiIloscFanowGracza fani in iloscFanow)
        {
            if (fani.data >= laterDate && fani.data < data)
            {
                if (!zliczWyniki.ContainsKey(fani.pelnaNazwaKraju))
                {
                    zliczWyniki.Add(fani.pelnaNazwaKraju, fani.fani);
                    // The short country code comes from the first record seen for each full name,
                    // and it is later used to find the flag sprite.
                    krajePilkarzy.Add(fani.pelnaNazwaKraju, fani.kraj);
                }
                else
                {
                    zliczWyniki[fani.pelnaNazwaKraju] += fani.fani;
                }
            }
        }

        List<KeyValuePair<string, int>> najlepszeWyniki = zliczWyniki.ToList();
        // Sorts by total fans, highest first. List.Sort is not stable, so countries with equal
        // totals may appear in any order.
        najlepszeWyniki.Sort((pair1, pair2) => pair2.Value.CompareTo(pair1.Value));
        // The template is turned on before cloning so the clones start active, and it is turned
        // off again after the loop.
        wierszWyniki.SetActive(true);
        int i = 0;

        foreach (KeyValuePair<string, int> wynik in najlepszeWyniki)
        {
            i++;
            GameObject wiersz = null;
            if (i <= 3)
            {
                wiersz = panelWyniki.transform.GetChild(i - 1).gameObject;
            }
            else
            {
                wiersz = Instantiate(wierszWyniki);
                wiersz.transform.SetParent(panelWyniki.transform, false);
            }
            
            bool txtCzarny = false;
            // Child 0 is a highlight that is shown only on the row of the player's own country,
            // which also gets orange text with a shadow.
            if (Gra.instancja.pelnaNazwaKraju == wynik.Key)
            {
                wiersz.transform.GetChild(0).gameObject.SetActive(true);
                txtCzarny = true;
            }
            else
            {
                wiersz.transform.GetChild(0).gameObject.SetActive(false);
            }

           
            
            Text msc = wiersz.transform.GetChild(1).GetComponent<Text>();
            msc.text = i.ToString() + ".";
            if (txtCzarny)
            {
                msc.color = new UnityEngine.Color(255f / 255f, 151f / 255f, 0f / 255f);
                msc.gameObject.AddComponent<Shadow>();
            }

            Image flaga = wiersz.transform.GetChild(2).GetComponent<Image>();
            string drownloadName = krajePilkarzy[wynik.Key];
            // If no sprite name matches the country code, the row keeps the sprite it already had.
            foreach (Sprite fl in flagi)
            {
                if (fl.name == drownloadName)
                {
                    flaga.sprite = fl;
                    flaga.preserveAspect = true;
                    break;
                }
            }

            Text NazwaKraju = wiersz.transform.GetChild(3).GetComponent<Text>();
            NazwaKraju.text = wynik.Key;
            if (txtCzarny)
            {
                NazwaKraju.color = new UnityEngine.Color(255f / 255f, 151f / 255f, 0f / 255f);
                NazwaKraju.gameObject.AddComponent<Shadow>();
            }

            Text ilosc = wiersz.transform.GetChild(4).GetComponent<Text>();
            // The int total is converted to BigInteger so it goes through the shared amount
            // formatter.
            ilosc.text = Gra.instancja.FormatujKwote((BigInteger)wynik.Value).ToString();
            if (txtCzarny)
            {
                ilosc.color = new UnityEngine.Color(255f / 255f, 151f / 255f, 0f / 255f);
                ilosc.gameObject.AddComponent<Shadow>();
            }

            if (i > 3)
            {
                ListaWierszyWyniki.Add(wiersz);
            }
            
        }
        // With one or two countries, the unused fixed place rows are hidden. With zero countries,
        // neither row is hidden.
        if(i == 1)
        {
            miejsce2Wyniki.SetActive(false);
            miejsce3Wyniki.SetActive(false);
        }
        else if (i == 2)
        {
            miejsce3Wyniki.SetActive(false);
        }
        wierszWyniki.SetActive(false);
        StartCoroutine(PokazWynikiPojedynku());

        wynikiPojedynkuFanow.SetActive(true);
    }
    
    /// <summary>
    /// Finds the flag sprite named after the player's country and shifts it left by (2 −
    /// width/height) × 9.3. A 3:2 flag moves 4.65 units, a 2:1 flag does not move, and a wider flag
    /// moves right. The shift adds to the current position.
    /// </summary>
    public void WyswietlFlage()
    {
        foreach (Sprite flaga in flagi)
        {
            if (flaga.name == Gra.instancja.kraj)
            {
                flagaImage.sprite = flaga;
                float szerokosc = flaga.bounds.size.x;
                float wysokosc = flaga.bounds.size.y;
                float wartoscPrzesuniecia = 2f - szerokosc / wysokosc;
                flagaRectTransform.localPosition -= new Vector3(wartoscPrzesuniecia * 9.3f, 0, 0);
                break;
            }
        }
    }

    /// <summary>
    /// Uses the same [dataZmiany − 7 days, dataZmiany) window as the results board and returns on
    /// the first matching record.
    /// </summary>
    private bool IstniejeWynikZPoprzedniegoTygodnia(System.DateTime dataZmiany, System.Collections.Generic.List<WynikiIloscFanowGracza> iloscFanow)
    {
        System.DateTime laterDate = dataZmiany.AddDays(-7);
        foreach (WynikiIloscFanowGracza wygrana in iloscFanow)
        {
            if (laterDate <= wygrana.data && wygrana.data < dataZmiany)
            {
                return true;
            }
        }
        return false;
    }
    
    private void ZmienScrollBar(GameObject wskazywanyPrzycisk, RectTransform pojemnikNaWszystkie)
    {
        // Forces the layout to update so both world positions reflect the current layout before
        // they are converted.
        Canvas.ForceUpdateCanvases();
        wskazywanyPrzycisk.GetComponent<RectTransform>().anchoredPosition =
            (Vector2)scrollRect.transform.InverseTransformPoint(wskazywanyPrzycisk.GetComponent<RectTransform>().position)
            - (Vector2)scrollRect.transform.InverseTransformPoint(pojemnikNaWszystkie.position + new Vector3(0, 20, 0));
    }

    public void ZamknijPojedynekFanow()
    {
        wojna.SetActive(false);
        // Moves the second child back to (1200, 20), so the next opening starts from that
        // position.
        wojna.transform.GetChild(1).GetComponent<RectTransform>().anchoredPosition = new Vector2(1200, 20);
    }

    public void ZamknijWynikiZPoprzedniegoTygodnia()
    {
        wynikiPojedynkuFanow.SetActive(false);
        wynikiPojedynkuFanow.transform.GetChild(1).GetComponent<RectTransform>().anchoredPosition = new Vector2(1200, 20);
    }

    public void WyswietlTrofea()
    {
        // Reads the country name from the Text on the third child of the clicked object's parent.
        string kraj = EventSystem.current.currentSelectedGameObject.transform.parent.GetChild(2).gameObject.GetComponent<Text>().text;
        WyswietlTrofea(kraj);
    }

    public void WyswietlTrofea(string kraj)
    {
        nazwaKrajuText.text = kraj;
        if (najFaniWGrupieProstownika.ContainsKey(kraj))
        {
            miejsce1.text = "x" + najFaniWGrupieProstownika[kraj];
        }
        else
        {
            miejsce1.text = "x0";
        }
        if (najTansiPrototypWGrupie.ContainsKey(kraj))
        {
            miejsce2.text = "x" + najTansiPrototypWGrupie[kraj];
        }
        else
        {
            miejsce2.text = "x0";
        }
        if (najWiecejKliktaczyWGrupieProstownika.ContainsKey(kraj))
        {
            miejsce3.text = "x" + najWiecejKliktaczyWGrupieProstownika[kraj];
        }
        else
        {
            miejsce3.text = "x0";
        }
        // This lookup has no key check, so kraj must be a key of
        // najFaniWPelnejNazwieWGrupieProstownika, or a KeyNotFoundException is thrown.
        WyswietlFlage(najFaniWPelnejNazwieWGrupieProstownika[kraj]);
    }
}
