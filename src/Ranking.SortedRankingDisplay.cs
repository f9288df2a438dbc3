/*
 * Downloads a ranking from the game server and rebuilds the scrollable ranking list by cloning a
 * template row once per record. PokazRankingPosortowany runs as a coroutine: it destroys the rows
 * left in pola, picks the company or player endpoint from nazwaPliku, waits for the response, then
 * splits it into a flat list of entries read three per record. Along the way it fills the separate
 * summary bar through liczbaPorzadkowaGracz, nazwaLubNickGracz, flagaGracz, liczebnoscSpolkaGracza
 * and faniLubPieniadzeGracz. The template wiersz is active while rows are cloned and is hidden
 * again once the list is built.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public partial class Ranking : MonoBehaviour
{
    #region private
    /// <summary>
    /// nazwaPliku selects the list: "spolki" gives the company ranking, "pieniadze" ranks players
    /// by money, and any other value ranks players by fans.
    /// </summary>
    IEnumerator PokazRankingPosortowany(string nazwaPliku)
    {
        if (pola == null)
        {
            pola = new List<GameObject>();
        }

        // Rows from an earlier call are destroyed and forgotten before new ones are made, so
        // switching between rankings never stacks two lists in the panel.
        if (pola.Count > 0)
        {
            foreach (GameObject o in pola)
            {
                Destroy(o);
            }
            pola.Clear();
        }

        // The template is activated before cloning because Instantiate copies its active state;
        // without this every cloned row would start hidden.
        wiersz.SetActive(true);
        string linkDoRankingu = Gra.instancja.adres + "PobierzRankingSpolek.php?currentPlayerNick=" + WWW.EscapeURL(Gra.instancja.nick, System.Text.Encoding.UTF8);
        // The company URL is the default; every other value of nazwaPliku replaces it with the
        // player endpoint, and the rankingColumn parameter chooses between money and fans.
        if (nazwaPliku != "spolki")
        {
            string pokazRankingFirm = string.Empty;
            if (nazwaPliku == "pieniadze")
            {
                pokazRankingFirm = "zdobytepieniadze";
            }
            else
            {
                pokazRankingFirm = "fani";
            }
            linkDoRankingu = Gra.instancja.adres + "PobierzRankingGraczy.php?currentPlayerNick=" + WWW.EscapeURL(Gra.instancja.nick, System.Text.Encoding.UTF8) + "&rankingColumn=" + WWW.EscapeURL(pokazRankingFirm, System.Text.Encoding.UTF8);
        }
        WWW pobierzRanking = new WWW(linkDoRankingu);
        yield return pobierzRanking;

        // An empty response is taken as a lost connection, and the background is hidden instead of
        // showing an empty table.
        if (pobierzRanking.text.Length == 0)
        {
            BrakInternetu.instancja.NieMaInternetu();
            tlo.SetActive(false);
        }
        else
        {
            // The text becomes one entry per line once the HTML breaks turn into newlines; its
            // first character is dropped before the split.
            string odczytanyRanking = pobierzRanking.text.Replace("<br/>", "\n");
            odczytanyRanking = odczytanyRanking.Remove(0, 1);
            List<string> wynikiDrukowane = odczytanyRanking.Split('\n').ToList();

            if (nazwaPliku == "spolki")
            {
                drugaKolumna.text = Tlumaczenia.instancja.Tlumaczenie("Nazwa");
            }
            else
            {
                drugaKolumna.text = Tlumaczenia.instancja.Tlumaczenie("Nick");
            }
            // The summary bar starts hidden and is shown again only when the player's own row, or
            // the 50th record, is reached below.
            PanelBezMojegoWyniku();

            List<ulong> potegi = new List<ulong>();
            if (nazwaPliku == "pieniadze" || nazwaPliku == "fani")
            {
                trzeciaKolumna.text = Tlumaczenia.instancja.Tlumaczenie("Kraj");
                if (nazwaPliku == "pieniadze")
                {
                    czwartaKolumna.sprite = pieniadze;
                }
                else
                {
                    czwartaKolumna.sprite = fani;
                }

                int liczbaPorzadkowa = 0;
                // Player records take three entries each: nick at a, flag sprite name at a+1,
                // score at a+2. For example, with "Ala","pl","1500","Bob","de","900" the pass at
                // a=0 reads Ala and the pass at a=3 reads Bob.
                for (int a = 0; a < wynikiDrukowane.Count - 0 - 4; a += 3)
                {
                    liczbaPorzadkowa++;
                    int powtorzenia = 0;

                    // Each score is added to potegi before TaSamaIloscPunktow is called, so the
                    // list passed to it always ends with the current score.
                    ulong wynik = Convert.ToUInt64(wynikiDrukowane[a + 2]);
                    if (nazwaPliku == "pieniadze")
                    {
                        potegi.Add(wynik);
                        powtorzenia = TaSamaIloscPunktow(wynik, potegi);
                    }
                    else
                    {
                        potegi.Add(wynik);
                        powtorzenia = TaSamaIloscPunktow(wynik, potegi);
                    }

                    // The player's own row is matched by comparing the nick with the record's
                    // name, so the check depends on names being unique.
                    bool mojaFirma = Gra.instancja.nick == wynikiDrukowane[a + 0];
                    GameObject newItem = Instantiate(wiersz) as GameObject;
                    newItem.transform.SetParent(panel.transform, false);

                    if (mojaFirma)
                    {
                        mojWiersz = newItem;
                    }

                    // The code relies on the template's children being in a fixed order: 0 own-row
                    // marker, 1 rank, 2 name, 3 flag, 4 team text, 5 score, 6 the object hidden at
                    // the cut-off.
                    GameObject czyJaUdostepnione = newItem.transform.GetChild(0).gameObject;
                    if (mojaFirma)
                    {
                        czyJaUdostepnione.SetActive(true);
                    }
                    else
                    {
                        czyJaUdostepnione.SetActive(false);
                    }

                    Text numerZastepczy = newItem.transform.GetChild(1).GetComponent<Text>();
                    // The printed rank is the running count minus the value returned by
                    // TaSamaIloscPunktow for this score.
                    numerZastepczy.text = (liczbaPorzadkowa - powtorzenia).ToString() + ".";
                    if (mojaFirma)
                    {
                        ZmienWygladTekstu(numerZastepczy);
                    }

                    Text nazwaGracza = newItem.transform.GetChild(2).gameObject.GetComponent<Text>();
                    nazwaGracza.text = wynikiDrukowane[a + 0];
                    if (mojaFirma)
                    {
                        ZmienWygladTekstu(nazwaGracza);
                    }

                    Image flaga = newItem.transform.GetChild(3).gameObject.GetComponent<Image>();
                    flaga.enabled = false;
                    // A flag is shown only when a sprite in flagi has exactly the name sent for
                    // the record; with no match the image stays disabled.
                    foreach (Sprite obrazek in flagi)
                    {
                        if (obrazek.name == wynikiDrukowane[a + 0 + 1])
                        {
                            flaga.enabled = true;
                            flaga.sprite = obrazek;
                            flaga.preserveAspect = true;
                            break;
                        }
                    }

                    Text nazwaDruzyny = newItem.transform.GetChild(4).gameObject.GetComponent<Text>();
                    // Player rankings have no team column, so the text cloned from the template is
                    // hidden.
                    nazwaDruzyny.enabled = false;

                    Text punkty = newItem.transform.GetChild(5).gameObject.GetComponent<Text>();
                    if (nazwaPliku == "pieniadze")
                    {
                        punkty.text = Gra.instancja.FormatujKwote(wynik);
                    } else
                    {
                        punkty.text = Gra.instancja.FormatujKwote(wynik);
                    }

                    if (mojaFirma)
                    {
                        ZmienWygladTekstu(punkty);
                    }
                    
                    pola.Add(newItem);

                    // The summary bar copies the texts and flag of the player's own row.
                    if (mojaFirma)
                    {
                        PanelZMoimWynikiem();

                        liczbaPorzadkowaGracz.text = numerZastepczy.text;
                        nazwaLubNickGracz.text = nazwaGracza.text;

                        flagaGracz.enabled = flaga.enabled;
                        flagaGracz.sprite = flaga.sprite;
                        liczebnoscSpolkaGracza.text = string.Empty;
                        faniLubPieniadzeGracz.text = punkty.text;
                    }

                    // After the 50th record the next four entries are read as a summary record
                    // (name at a+3, flag at a+4, score at a+5, rank at a+6) and fill the summary
                    // bar. This replaces anything copied from the player's own row, and the loop
                    // stops there.
                    if (liczbaPorzadkowa == 50)
                    {
                        PanelZMoimWynikiem();

                        GameObject nazwaDruzyny2 = newItem.transform.GetChild(6).gameObject;
                        nazwaDruzyny2.SetActive(false);

                        liczbaPorzadkowaGracz.text = wynikiDrukowane[a + 6] + ".";
                        nazwaLubNickGracz.text = wynikiDrukowane[a + 3];

                        flagaGracz.enabled = true;
                        foreach (Sprite obrazek in flagi)
                        {
                            if (obrazek.name == wynikiDrukowane[a + 4])
                            {
                                flagaGracz.sprite = obrazek;
                                flagaGracz.preserveAspect = true;
                                break;
                            }
                        }

                        liczebnoscSpolkaGracza.text = string.Empty;
                        // This score is parsed as a signed long, while row scores are parsed as
                        // ulong.
                        faniLubPieniadzeGracz.text = Gra.instancja.FormatujKwote(Convert.ToInt64(wynikiDrukowane[a + 5]));
                        break;
                    }
                }
                // Hiding the template again keeps it out of the visible list, since it stays a
                // child of the scene.
                wiersz.SetActive(false);
            }
            else
            {
                trzeciaKolumna.text = Tlumaczenia.instancja.Tlumaczenie("Członków");
                czwartaKolumna.sprite = fani;

                int liczbaPorzadkowa = 0;
                // Only the company branch resets mojWiersz, so a row found by an earlier call is
                // not kept when the player's company is absent from this list.
                mojWiersz = null;

                wiersz.SetActive(true);

                // The loop bound depends on whether the player belongs to a company: with no
                // company four entries at the end are left unread, otherwise only one.
                int idzPort = 4;
                if (Gra.instancja.spolka != string.Empty)
                {
                    idzPort = 1;
                }

                // Company records are name at a, member count at a+1, score at a+2; the rank is
                // the plain running count with no tie adjustment.
                for (int a = 0; a < wynikiDrukowane.Count - idzPort; a += 3)
                {
                    liczbaPorzadkowa++;

                    // An empty score entry ends the list early, before Convert.ToUInt64 would have
                    // to parse an empty string.
                    if (wynikiDrukowane[a + 2] == string.Empty)
                    {
                        break;
                    }

                    ulong wynik = Convert.ToUInt64(wynikiDrukowane[a + 2]);
                    potegi.Add(wynik);

                    bool mojaFirma = Gra.instancja.spolka == wynikiDrukowane[a + 0];
                    // Records after the 50th are counted but not drawn, unless they belong to the
                    // player's company, which then appears below the top 50 with its real rank.
                    if (liczbaPorzadkowa > 50 && mojaFirma == false)
                    {
                        continue;
                    }

                    GameObject newItem = Instantiate(wiersz) as GameObject;
                    newItem.transform.SetParent(panel.transform, false);

                    if (mojaFirma)
                    {
                        mojWiersz = newItem;
                    }
                    GameObject czyJaUdostepnione = newItem.transform.GetChild(0).gameObject;
                    if (mojaFirma)
                    {
                        czyJaUdostepnione.SetActive(true);
                    }
                    else
                    {
                        czyJaUdostepnione.SetActive(false);
                    }

                    Text numerZastepczy = newItem.transform.GetChild(1).GetComponent<Text>();
                    numerZastepczy.text = liczbaPorzadkowa.ToString() + ".";
                    if (mojaFirma)
                    {
                        ZmienWygladTekstu(numerZastepczy);
                    }

                    Text nazwaGracza = newItem.transform.GetChild(2).gameObject.GetComponent<Text>();
                    nazwaGracza.text = wynikiDrukowane[a + 0];
                    if (mojaFirma)
                    {
                        ZmienWygladTekstu(nazwaGracza);
                    }

                    Image flaga = newItem.transform.GetChild(3).gameObject.GetComponent<Image>();
                    flaga.enabled = false;

                    Text nazwaDruzyny = newItem.transform.GetChild(4).gameObject.GetComponent<Text>();
                    // In company rankings slot 4 shows the member count instead of a flag.
                    nazwaDruzyny.enabled = true;
                    nazwaDruzyny.text = wynikiDrukowane[a + 0 + 1];
                    if (mojaFirma)
                    {
                        ZmienWygladTekstu(nazwaDruzyny);
                    }

                    Text punkty = newItem.transform.GetChild(5).gameObject.GetComponent<Text>();
                    punkty.text = Gra.instancja.FormatujKwote(wynik);
                    if (mojaFirma)
                    {
                        ZmienWygladTekstu(punkty);
                    }

                    pola.Add(newItem);

                    if (mojaFirma)
                    {
                        PanelZMoimWynikiem();

                        liczbaPorzadkowaGracz.text = numerZastepczy.text;
                        nazwaLubNickGracz.text = nazwaGracza.text;

                        flagaGracz.enabled = false;
                        liczebnoscSpolkaGracza.text = nazwaDruzyny.text;
                        faniLubPieniadzeGracz.text = punkty.text;
                    }

                    // For a player with a company, the 50th record ends the loop and the four
                    // entries after it fill the summary bar. Here the order is name at a+3, rank
                    // at a+4, members at a+5 and score at a+6, which differs from the player
                    // layout.
                    if (liczbaPorzadkowa == 50 && Gra.instancja.spolka != string.Empty)
                    {
                        PanelZMoimWynikiem();

                        flagaGracz.enabled = false;

                        GameObject nazwaDruzyny2 = newItem.transform.GetChild(6).gameObject;
                        nazwaDruzyny2.SetActive(false);

                        liczbaPorzadkowaGracz.text = wynikiDrukowane[a + 4] + ".";
                        nazwaLubNickGracz.text = wynikiDrukowane[a + 3];

                        liczebnoscSpolkaGracza.text = wynikiDrukowane[a + 5];
                        faniLubPieniadzeGracz.text = Gra.instancja.FormatujKwote(Convert.ToInt64(wynikiDrukowane[a + 6]));
                        break;
                    }
                }
                wiersz.SetActive(false);
            }

            // The panel is shown only after every row exists, and the delayed coroutine is started
            // alongside it.
            StartCoroutine(PoUlamkuSekundy());
            ranking.SetActive(true);
        }
    }
    #endregion
}
