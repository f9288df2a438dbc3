/*
 * Builds the fan-war ranking table from two server responses, tallies weekly podium places from
 * fan records and plays a timed reveal for the results window. WczytajWojneFanow removes
 * previously built rows, fetches the standings and then a code-to-name country list, and clones
 * the hidden template row into the panel once per accepted entry, highlighting the player's
 * country. PobierzIloscFanowGraczyFabryka refills three shared place-count dictionaries and shows
 * last week's results only when the PlayerPrefs key for the last Monday is not yet set.
 * PokazWynikiPojedynku adjusts layout and scroll settings over several short waits before opening
 * the window.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class Wojna : MonoBehaviour
{
    IEnumerator WczytajWojneFanow()
    {
        // Created on first use and emptied on later calls, so rows from an earlier load are
        // destroyed rather than stacked under the new ones.
        if (ListaWierszy == null)
        {
            ListaWierszy = new List<GameObject>();
        }
        if (ListaWierszy.Count > 0)
        {
            foreach (GameObject staryWiersz in ListaWierszy)
            {
                Destroy(staryWiersz);
            }
            ListaWierszy.Clear();
        }
        string adresWojny = Gra.instancja.adres + "WojnaFanow.php";
        WWW zapytanieWojny = new WWW(adresWojny);

        yield return zapytanieWojny;
        // An empty response counts as no connection: the no-internet notice is shown, tlo is
        // hidden and nothing is built.
        if (zapytanieWojny.text.Length == 0)
        {
            BrakInternetu.instancja.NieMaInternetu();
            tlo.SetActive(false);
        }
        else
        {
            // The 1000-unit shift is added to the current position, not assigned.
            wojna.transform.GetChild(1).transform.localPosition += new Vector3(0f, 1000f, 0f);
            string adresKrajow = Gra.instancja.adres + "/PobierzKraje.php";
            WWW zapytanieKrajow = new WWW(adresKrajow);
            yield return zapytanieKrajow;
            // Produces alternating code and name entries after removing "Republic of ", e.g.
            // "XX<br/>Republic of Y<br/>" gives ["XX", "Y", ""].
            List<string> kraje = zapytanieKrajow.text.Replace("Republic of ", string.Empty).Split(new string[]
            {
                   "<br/>"
            }, System.StringSplitOptions.None).ToList<string>();
            Dictionary<string, string> nazwyKrajow = new Dictionary<string, string>();
            // Steps by two over code/name pairs; header, "OT" and blank codes are skipped, and Add
            // throws if the same code appears twice.
            for (int i = 0; i < kraje.Count; i += 2)
            {
                if (kraje[i] == "CountryCode" || kraje[i] == "OT" || kraje[i] == string.Empty)
                {
                    continue;
                }
                nazwyKrajow.Add(kraje[i], kraje[i + 1]);
            }
            wojnaMenuAnimator.enabled = false;
            string tekst = zapytanieWojny.text.Replace("<br/>", "\n");
            // Standings come in threes: a first field, the country code and an amount; an empty
            // first field ends the list.
            string[] linie = tekst.Split(new string[]
            {
                   "\n"
            }, System.StringSplitOptions.None);
            // The template is active only while cloning so the copies start active; it is hidden
            // again after the loop.
            wiersz.SetActive(true);
            int miejsce = 0;
            for (int j = 0; j < linie.Length; j += 3)
            {
                if (linie[j] == string.Empty)
                {
                    break;
                }
                if (linie[j + 1] == "CountryCode" || linie[j + 1] == string.Empty || linie[j + 1] == "OT")
                {
                    continue;
                }
                bool czyKrajGracza = false;
                try
                {
                    // A code absent from nazwyKrajow throws here and the catch skips that entry;
                    // "RU" is skipped after the comparison.
                    czyKrajGracza = (Gra.instancja.pelnaNazwaKraju == nazwyKrajow[linie[j + 1]]);
                    
                    if (linie[j + 1] == "RU")
                        continue;
                }
                catch
                {
                    continue;
                }
                GameObject nowyWiersz = Instantiate(this.wiersz);
                nowyWiersz.transform.SetParent(this.panel.transform, false);
                if (czyKrajGracza)
                {
                    this.wierszKrajuGracza = nowyWiersz;
                    // Child 0 is a marker shown only on the player's row, which is also kept in
                    // wierszKrajuGracza.
                    nowyWiersz.transform.GetChild(0).gameObject.SetActive(true);
                }
                else
                {
                    nowyWiersz.transform.GetChild(0).gameObject.SetActive(false);
                }
                // Counted only for rows actually built, so skipped entries leave no gaps in the
                // numbering.
                miejsce++;
                Text tekstMiejsca = nowyWiersz.transform.GetChild(1).GetComponent<Text>();
                tekstMiejsca.text = miejsce.ToString() + ".";
                if (czyKrajGracza)
                {
                    // The player's place, name and amount share this colour and each gets a
                    // Shadow.
                    tekstMiejsca.color = new Color(1f, 0.592f, 0f);
                    tekstMiejsca.gameObject.AddComponent<Shadow>();
                }
                Text tekstNazwy = nowyWiersz.transform.GetChild(2).GetComponent<Text>();
                tekstNazwy.text = nazwyKrajow[linie[j + 1]];
                if (czyKrajGracza)
                {
                    tekstNazwy.color = new Color(1f, 0.592f, 0f);
                    tekstNazwy.gameObject.AddComponent<Shadow>();
                }
                Image flaga = nowyWiersz.transform.GetChild(3).GetComponent<Image>();
                // The flag stays hidden unless a sprite in flagi is named exactly like the code;
                // the first match is used.
                flaga.enabled = false;
                string kodKraju = linie[j + 1];
                foreach (Sprite sprite in this.flagi)
                {
                    if (sprite.name == kodKraju)
                    {
                        flaga.enabled = true;
                        flaga.sprite = sprite;
                        flaga.preserveAspect = true;
                        break;
                    }
                }
                Text tekstCeny = nowyWiersz.transform.GetChild(4).GetComponent<Text>();
                // The third field must parse as Int64; non-numeric text throws here, outside the
                // try, ending the coroutine.
                tekstCeny.text = Gra.instancja.FormatujKwote(System.Convert.ToInt64(linie[j + 2])).ToString();
                if (czyKrajGracza)
                {
                    tekstCeny.color = new Color(1f, 0.592f, 0f);
                    tekstCeny.gameObject.AddComponent<Shadow>();
                }
                ListaWierszy.Add(nowyWiersz);
            }
            wiersz.SetActive(false);
            StartCoroutine(PoUlamkuSekundy());
            wojna.SetActive(true);
        }
    }
    /// <summary>
    /// Loads the fan records the game sends with ZapiszIloscFanowGraczyFabryka.php (nick, code,
    /// full name, fans, date), counts each country's podium places over the finished weeks for
    /// the trophies and shows last week's results once per week.
    /// </summary>
    IEnumerator PobierzIloscFanowGraczyFabryka()
    {
        WWW zapytanieFanow = new WWW(Gra.instancja.adres + "PobierzIloscFanowGraczyFabryka.php");
        yield return zapytanieFanow;
        if (zapytanieFanow.text.Length == 0)
        {
            BrakInternetu.instancja.NieMaInternetu();
            tlo.SetActive(false);
        }
        else
        {
            string[] linie = zapytanieFanow.text.Split(new string[] { "<br/>" }, System.StringSplitOptions.None);
            List<WynikiIloscFanowGracza> iloscFanow = new List<WynikiIloscFanowGracza>();
            najFaniWPelnejNazwieWGrupieProstownika = new Dictionary<string, string>();
            // Records come in fives; an empty first field ends the list.
            for (int j = 0; j < linie.Length && linie[j] != string.Empty; j += 5)
            {
                iloscFanow.Add(new WynikiIloscFanowGracza(linie[j], linie[j + 1], linie[j + 2], System.Convert.ToInt32(linie[j + 3]), Gra.instancja.ZamienStringNaDate(linie[j + 4])));
                // Maps full name to code; if a name repeats, the last record's code wins.
                najFaniWPelnejNazwieWGrupieProstownika[linie[j + 2]] = linie[j + 1];
            }
            najFaniWGrupieProstownika = new Dictionary<string, int>();
            najTansiPrototypWGrupie = new Dictionary<string, int>();
            najWiecejKliktaczyWGrupieProstownika = new Dictionary<string, int>();
            // Index is the place: 0 counts first places, 1 second, 2 third.
            Dictionary<string, int>[] miejsca = { najFaniWGrupieProstownika, najTansiPrototypWGrupie, najWiecejKliktaczyWGrupieProstownika };
            // Each finished week, back from the last Monday, gives its first three countries a place.
            for (System.DateTime data = OstatniPoniedzialek(); iloscFanow.Exists(f => f.data < data); data = data.AddDays(-7))
            {
                // Groups the week [data-7 days, data) by full name and sorts by summed fans, e.g.
                // A with 30+20 and B with 40 puts A first. A week with no records gives an empty
                // podium, and the loop still moves back while older records exist.
                List<string> podium = iloscFanow.Where(f => f.data >= data.AddDays(-7) && f.data < data).GroupBy(f => f.pelnaNazwaKraju)
                    .OrderByDescending(g => g.Sum(f => f.fani)).Select(g => g.Key).ToList();
                for (int m = 0; m < podium.Count && m < 3; m++)
                {
                    // Adds one to the country's count for that place, starting from zero if
                    // absent.
                    miejsca[m][podium[m]] = (miejsca[m].ContainsKey(podium[m]) ? miejsca[m][podium[m]] : 0) + 1;
                }
            }
            // The key includes the last Monday's date, so each week has its own flag.
            string wyswietlono = "Wyswietlono wyniki pojedynku fanow " + Gra.instancja.ZamienDateNaString(OstatniPoniedzialek());
            if (PlayerPrefs.GetString(wyswietlono) != "tak" && IstniejeWynikZPoprzedniegoTygodnia(OstatniPoniedzialek(), iloscFanow))
            {
                WyswietlWynikiZPoprzedniegoTygodnia(iloscFanow, OstatniPoniedzialek());
            }
            // Set even when nothing was shown, so results that appear later that same week are not
            // displayed.
            PlayerPrefs.SetString(wyswietlono, "tak");
            PlayerPrefs.Save();
        }
    }
    IEnumerator PokazWynikiPojedynku()
    {
        // The panel stays transparent while its position, offset and scroll mode are changed
        // across four 0.1-second waits, and becomes opaque only at the end.
        panelImageWyniki.color = new Color(1, 1, 1, 0);
        yield return new WaitForSeconds(0.1f);
        wynikiPojedynkuFanow.transform.localPosition -= new Vector3(0f, 1000f, 0f);
        yield return new WaitForSeconds(0.1f);
        var offsetMin = panelWyniki.GetComponent<RectTransform>();
        offsetMin.offsetMin = new Vector2(offsetMin.offsetMin.x, offsetMin.offsetMin.y - 10f);
        yield return new WaitForSeconds(0.1f);
        scrollRectWyniki.movementType = ScrollRect.MovementType.Elastic;
        yield return new WaitForSeconds(0.1f);
        scrollRectWyniki.movementType = ScrollRect.MovementType.Clamped;
        panelImageWyniki.color = new Color(1, 1, 1, 1);
        // Opens child 1 of the results object through AnimacjaOkien and plays the results sound
        // once the layout steps are done.
        StartCoroutine(AnimacjaOkien.instancja.Okno(wynikiPojedynkuFanow.transform.GetChild(1).GetComponent<RectTransform>(), true));
        SoundManager.Instance.PlayFansBattleResults();
    }
}
