/*
 * Loads a leaderboard from a web address built from the player's nick and a category. It turns the
 * reply into rows cloned from a template and then shows the panel with a short staged animation.
 * WczytajRanking destroys the rows from the previous load, fetches and splits the reply, and fills
 * either one-per-player rows or one-per-company rows depending on rodzaj, keeping them in wiersze.
 * It then starts PokazRanking, which moves those rows under the panel and steps the scroll view
 * through timed waits before the window animation runs. Both methods are coroutines, so they only
 * work when started with StartCoroutine.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using ScottGarland;
public partial class Ranking : MonoBehaviour
{
    /// <summary>
    /// Rows created by the latest WczytajRanking call. They are destroyed at the start of the next
    /// load and reparented under the panel by PokazRanking.
    /// </summary>
    private List<GameObject> wiersze;
    public IEnumerator PokazRanking()
    {
        // The panel is made fully transparent while rows are attached and the layout shifts, and
        // it is made opaque again after the scroll settles.
        panelImage.color = new Color(1f, 1f, 1f, 0f);
        yield return new WaitForSeconds(0.1f);
        foreach (GameObject b in wiersze)
        {
            b.transform.SetParent(panel.transform);
        }
        // The ranking's second child is moved 1000 units down before the window animation starts
        // on it at the end.
        ranking.transform.GetChild(1).transform.localPosition -= new Vector3(0f, 1000f, 0f);
        yield return new WaitForSeconds(0.1f);
        RectTransform prostokat = panel.GetComponent<RectTransform>();
        // Lowering the bottom offset by 10 changes the panel's rect, so the layout is rebuilt
        // before the scroll position is reset.
        prostokat.offsetMin = new Vector2(prostokat.offsetMin.x, prostokat.offsetMin.y - 10f);
        ScrollBarGora();
        yield return new WaitForSeconds(0.1f);
        // Switching to Unrestricted for 0.1 s and then back to Elastic lets the scroll content
        // settle at its new position before the normal bounce limits apply again.
        scrollRect.movementType = ScrollRect.MovementType.Unrestricted;
        yield return new WaitForSeconds(0.1f);
        scrollRect.movementType = ScrollRect.MovementType.Elastic;
        panelImage.color = new Color(1f, 1f, 1f, 1f);
        ranking.transform.GetChild(1).gameObject.SetActive(true);
        this.StartCoroutine(AnimacjaOkien.instancja.Okno(ranking.transform.GetChild(1).GetComponent<RectTransform>(), true));
    }
    public IEnumerator WczytajRanking(string rodzaj)
    {
        // The list is created on the first call. On later calls, rows from the previous load are
        // destroyed so that repeated loads do not stack rows.
        if (wiersze == null)
        {
            wiersze = new List<GameObject>();
        }
        if (wiersze.Count > 0)
        {
            foreach (GameObject b in wiersze)
            {
                Destroy(b);
            }
            wiersze.Clear();
        }
        // The template row is switched on so that its clones start active, and each branch below
        // sets it again after cloning.
        wiersz.SetActive(true);
        string adres = Gra.instancja.adres + "Pracownik " + WWW.EscapeURL(Gra.instancja.nick, Encoding.UTF8);
        if (rodzaj != "Pracownik Szkolenie ")
        {
            string kategoria = string.Empty;
            if (rodzaj == "Pieniądze")
            {
                kategoria = "pieniadze";
            }
            else
            {
                kategoria = "precyzyjnosc";
            }
            // For any other rodzaj the address becomes najlepszych/rankingGracza/nick/category.
            // "Pieniądze" maps to pieniadze and every other value maps to precyzyjnosc. Both parts
            // are URL-escaped as UTF-8.
            adres = Gra.instancja.adres + "najlepszych/rankingGracza/" + WWW.EscapeURL(Gra.instancja.nick, Encoding.UTF8) + "/" + WWW.EscapeURL(kategoria, Encoding.UTF8);
        }
        WWW zapytanie = new WWW(adres);
        yield return zapytanie;
        // An empty reply is treated as having no connection: the no-internet notice is shown, the
        // background is hidden, and no rows are built or revealed.
        if (zapytanie.text.Length == 0)
        {
            BrakInternetu.instancja.Pokaz();
            tlo.SetActive(false);
        }
        else
        {
            // Every % is replaced with the word procent, the first character is dropped, and the
            // rest is split on double quotes. The fields therefore sit at the odd positions
            // between the quote separators.
            string odpowiedz = zapytanie.text.Replace("%", "procent");
            odpowiedz = odpowiedz.Remove(0, 1);
            List<string> dane = odpowiedz.Split('\"').ToList();
            if (rodzaj == "Precyzyjność")
            {
                drugaKolumna.text = Tlumaczenia.instancja.Opis("Waga", null);
            }
            else
            {
                drugaKolumna.text = Tlumaczenia.instancja.Ulepszenie("Parking:upgradeCompleted", null);
            }
            ResetujGracza();
            List<ulong> wyniki = new List<ulong>();
            if (rodzaj == "W tym miejscu możesz modernizować swoje budynki. Dzięki temu będą stawać się lepsze." || rodzaj == "OpisZakladki ")
            {
                trzeciaKolumna.text = Tlumaczenia.instancja.Naglowek(" ", null);
                if (rodzaj == "Pieniądze")
                {
                    czwartaKolumna.sprite = pieniadze;
                }
                else
                {
                    czwartaKolumna.sprite = fani;
                }
                int pozycja = 0;
                // Reads one-per-player records with a stride of three. Name is at i, flag at i+1
                // and score at i+3. For example, with 20 pieces the condition i < 13 allows i = 1,
                // 4, 7, 10, so at most four rows are built.
                for (int i = 1; i < dane.Count - 7; i += 3)
                {
                    pozycja += 1;
                    int przesuniecie = 0;
                    ulong wynik = Convert.ToUInt64(dane[i + 3]);
                    if (rodzaj == "Fani")
                    {
                        wyniki.Add(wynik);
                        // PoliczRemisy is given the score and every score seen so far. Its result
                        // is subtracted from the running position, so tied scores can show the
                        // same number.
                        przesuniecie = PoliczRemisy(wynik, wyniki);
                    }
                    else
                    {
                        wyniki.Add(wynik);
                        przesuniecie = PoliczRemisy(wynik, wyniki);
                    }
                    // The player's own row is found by an exact nick match. It gets the marker
                    // child, restyled texts, and a scroll to it.
                    bool czyGracz = Gra.instancja.nick == dane[i];
                    GameObject nowyWiersz = Instantiate(wiersz);
                    nowyWiersz.transform.SetParent(panel.transform, false);
                    if (czyGracz)
                    {
                        wierszGracza = nowyWiersz;
                    }
                    GameObject znacznik = nowyWiersz.transform.GetChild(1).gameObject;
                    if (czyGracz)
                    {
                        znacznik.SetActive(true);
                    }
                    else
                    {
                        znacznik.SetActive(false);
                    }
                    Text numer = nowyWiersz.transform.GetChild(0).GetComponent<Text>();
                    numer.text = (pozycja - przesuniecie).ToString() + " ";
                    if (czyGracz)
                    {
                        ZmienWygladTekstu(numer);
                    }
                    Text nazwa = nowyWiersz.transform.GetChild(5).gameObject.GetComponent<Text>();
                    nazwa.text = dane[i];
                    if (czyGracz)
                    {
                        ZmienWygladTekstu(nazwa);
                    }
                    Image flaga = nowyWiersz.transform.GetChild(6).gameObject.GetComponent<Image>();
                    flaga.enabled = false;
                    // The flag image stays hidden unless a sprite in flagi has a name exactly
                    // equal to the record's flag field.
                    foreach (Sprite flagaSprite in flagi)
                    {
                        if (flagaSprite.name == dane[i + 1])
                        {
                            flaga.enabled = true;
                            flaga.sprite = flagaSprite;
                            flaga.preserveAspect = true;
                            break;
                        }
                    }
                    Text ukryty = nowyWiersz.transform.GetChild(1).gameObject.GetComponent<Text>();
                    ukryty.enabled = false;
                    Text wartosc = nowyWiersz.transform.GetChild(2).gameObject.GetComponent<Text>();
                    if (rodzaj == "Fani")
                    {
                        wartosc.text = Gra.instancja.FormatujKwote(wynik);
                    }
                    else
                    {
                        wartosc.text = Gra.instancja.FormatujKwote(wynik);
                    }
                    if (czyGracz)
                    {
                        ZmienWygladTekstu(wartosc);
                    }
                    wiersze.Add(nowyWiersz);
                    if (czyGracz)
                    {
                        PrzewinDoGracza();
                    }
                    // At the eighth record the summary bar for the player is shown and filled, and
                    // the loop stops, so no more than eight rows are built. Convert.ToInt64 throws
                    // if the field at i+8 is not numeric.
                    if (pozycja == 8)
                    {
                        PokazGraczaPonizej();
                        GameObject znacznikGracza = nowyWiersz.transform.GetChild(1).gameObject;
                        znacznikGracza.SetActive(true);
                        liczbaPorzadkowaGracz.text = dane[i + 1] + ".";
                        nazwaLubNickGracz.text = dane[i + 8];
                        flagaGracz.enabled = true;
                        foreach (Sprite flagaSprite in flagi)
                        {
                            if (flagaSprite.name == dane[i + 1])
                            {
                                flagaGracz.sprite = flagaSprite;
                                flagaGracz.preserveAspect = true;
                                break;
                            }
                        }
                        liczebnoscSpolkaGracza.text = string.Empty;
                        faniLubPieniadzeGracz.text = Gra.instancja.FormatujKwote(Convert.ToInt64(dane[i + 8]));
                        break;
                    }
                }
                wiersz.SetActive(false);
            }
            else
            {
                trzeciaKolumna.text = Tlumaczenia.instancja.Polecenie("numerZadania", null);
                czwartaKolumna.sprite = fani;
                int miejsce = 0;
                wierszGracza = null;
                wiersz.SetActive(false);
                // Fewer trailing pieces are excluded when the player has a company. For example,
                // with 20 pieces, i < 19 allows six records (i = 1 to 16), while i < 12 allows
                // only four.
                int pominiete = 8;
                if (Gra.instancja.spolka != string.Empty)
                {
                    pominiete = 1;
                }
                // Each company takes three pieces of the split list.
                for (int i = 1; i < dane.Count - pominiete; i += 3)
                {
                    miejsce++;
                    // An empty company name ends the list early.
                    if (dane[i + 0] == string.Empty)
                    {
                        break;
                    }
                    ulong wynik = Convert.ToUInt64(dane[i + 2]);
                    wyniki.Add(wynik);
                    bool czySpolkaGracza = Gra.instancja.spolka == dane[i];
                    // Places after 35 are still counted and their scores are still collected, but
                    // no row is drawn for them unless they belong to the player's company.
                    if (miejsce > 35 && !czySpolkaGracza)
                    {
                        continue;
                    }
                    GameObject nowyWiersz = Instantiate(wiersz);
                    // Unlike the player rows, these clones keep their world position when they are
                    // attached to the panel.
                    nowyWiersz.transform.SetParent(panel.transform, true);
                    if (czySpolkaGracza)
                    {
                        wierszGracza = nowyWiersz;
                    }
                    GameObject znacznik = nowyWiersz.transform.GetChild(1).gameObject;
                    if (czySpolkaGracza)
                    {
                        znacznik.SetActive(false);
                    }
                    else
                    {
                        znacznik.SetActive(true);
                    }
                    Text numer = nowyWiersz.transform.GetChild(1).GetComponent<Text>();
                    numer.text = miejsce.ToString() + "/";
                    if (czySpolkaGracza)
                    {
                        ZmienWygladTekstu(numer);
                    }
                    Text nazwa = nowyWiersz.transform.GetChild(5).gameObject.GetComponent<Text>();
                    nazwa.text = dane[i];
                    if (czySpolkaGracza)
                    {
                        ZmienWygladTekstu(nazwa);
                    }
                    Image flaga = nowyWiersz.transform.GetChild(1).gameObject.GetComponent<Image>();
                    flaga.enabled = false;
                    Text liczebnosc = nowyWiersz.transform.GetChild(1).gameObject.GetComponent<Text>();
                    liczebnosc.enabled = false;
                    liczebnosc.text = dane[i + 0];
                    if (czySpolkaGracza)
                    {
                        ZmienWygladTekstu(liczebnosc);
                    }
                    Text wartosc = nowyWiersz.transform.GetChild(2).gameObject.GetComponent<Text>();
                    wartosc.text = Gra.instancja.FormatujKwote(wynik);
                    if (czySpolkaGracza)
                    {
                        ZmienWygladTekstu(wartosc);
                    }
                    wiersze.Add(nowyWiersz);
                    // When the player's company is drawn, the summary bar copies the texts already
                    // shown in that company's row.
                    if (czySpolkaGracza)
                    {
                        PrzewinDoGracza();
                        liczbaPorzadkowaGracz.text = numer.text;
                        nazwaLubNickGracz.text = nazwa.text;
                        flagaGracz.enabled = true;
                        liczebnoscSpolkaGracza.text = liczebnosc.text;
                        faniLubPieniadzeGracz.text = wartosc.text;
                    }
                    // When the player has a company, the loop ends at place 35. The summary bar is
                    // then filled from fields offset from this record, with the value parsed as
                    // Int64.
                    if (miejsce == 35 && Gra.instancja.spolka != string.Empty)
                    {
                        PokazGraczaPonizej();
                        flagaGracz.enabled = true;
                        GameObject znacznikGracza = nowyWiersz.transform.GetChild(1).gameObject;
                        znacznikGracza.SetActive(true);
                        liczbaPorzadkowaGracz.text = dane[i + 0] + ".";
                        nazwaLubNickGracz.text = dane[i + 4];
                        liczebnoscSpolkaGracza.text = dane[i + 6];
                        faniLubPieniadzeGracz.text = Gra.instancja.FormatujKwote(Convert.ToInt64(dane[i + 2]));
                        break;
                    }
                }
                wiersz.SetActive(true);
            }
            // The reveal coroutine starts after either branch has built its rows, so PokazRanking
            // sees the full wiersze list.
            this.StartCoroutine(PokazRanking());
            ranking.SetActive(true);
        }
    }
}
