/*
 * Drives a daily team-task tab in which team members' minigame scores must reach a daily limit
 * before the next UTC midnight. OtworzZakladkeZadania sets the day's end and starts the
 * WyswietlWyniki coroutine, which makes three server requests in sequence and then rebuilds the
 * ranking rows, the progress slider and the completion flag. Update reads that flag, the day's end
 * and the last play time each frame to drive the countdown texts and the take-part and skip-wait
 * buttons. While the tab stays open, a chain of delayed Invoke calls reopens the tab about a
 * second after each rebuild, so the data keeps refreshing.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Purchasing;
using System;
using System.Collections.Generic;
using System.Linq;


public class SpolkaZadania : MonoBehaviour
{

    public GameObject zadania;
    public static SpolkaZadania instancja;
    public GameObject wiersz;
    private List<GameObject> wierszeInne;
    public GameObject panel;
    public Text czas;
    /// <summary>
    /// The next UTC midnight, set by OtworzZakladkeZadania; WyswietlWyniki takes the day's start as
    /// one day before it, so it must be set before that coroutine runs.
    /// </summary>
    private DateTime koniec;
    /// <summary>
    /// UTC time of the player's last minigame; the minigame becomes available again 60 minutes
    /// after it.
    /// </summary>
    public DateTime ostatniaGra;
    public Text odliczanie;
    public GameObject wezUdzial;
    public GameObject pominOczekiwanie;
    public Button pominOczekiwanieButton;
    public int zdobytePunkty;
    public int PunktyText;
    public Slider slider;
    public Text punktySpolkiOrazLimitText;
    /// <summary>
    /// Points the team needs today: 400 plus 100 per point of the highest value returned by the
    /// points request.
    /// </summary>
    public int limit;
    public int punktyZOstatniegoDnia;
    /// <summary>
    /// True once the team finished today's task, either marked complete on the server or by
    /// reaching the limit; it hides both buttons in Update.
    /// </summary>
    public bool zdobytoOdpowiedniaIloscPunktow;
    public GameObject zielonyPasek;



    private void Update()
    {

        
            // koniec stays at DateTime.MinValue until OtworzZakladkeZadania runs; the else branch
            // only refreshes a tab the player has open.
            TimeSpan czasDoNastepnegoDnia = koniec - DateTime.UtcNow;

            if (czasDoNastepnegoDnia.TotalMinutes > 0)
            {

                // Hours and Minutes are printed without padding, so 8 hours 5 minutes shows as
                // "8:5h".
                if (!zdobytoOdpowiedniaIloscPunktow)
                    czas.text = Tlumaczenia.instancja.Tlumaczenie("Pozostało:") + " " + czasDoNastepnegoDnia.Hours + ":" + czasDoNastepnegoDnia.Minutes + "h";
                else czas.text = Tlumaczenia.instancja.Tlumaczenie("Kolejne zadanie za:") + " " + czasDoNastepnegoDnia.Hours + ":" + czasDoNastepnegoDnia.Minutes + "h";

            }
            else if (zadania.activeInHierarchy)
            {

                // Once midnight passes an open tab is refreshed for the new day.
                OtworzZakladkeZadania();
            }

            TimeSpan czasOstatniejGry = DateTime.UtcNow - ostatniaGra;

            if (zdobytoOdpowiedniaIloscPunktow)
            {
                pominOczekiwanie.SetActive(false);
                wezUdzial.SetActive(false);
            }
            else
            {
               

                // A negative result means more than 60 minutes have passed since the last game, so
                // taking part is offered again.
                if (60 - czasOstatniejGry.TotalMinutes < 0)
                {
                    wezUdzial.SetActive(true);
                    pominOczekiwanie.SetActive(false);
                    odliczanie.gameObject.SetActive(false);
                }
                else
                {
                    // Swapping only when the take-part button is showing makes the switch to the
                    // countdown happen once, not on every frame.
                    if (wezUdzial.activeInHierarchy)
                    {
                        wezUdzial.SetActive(false);
                        pominOczekiwanie.SetActive(true);
                        odliczanie.gameObject.SetActive(true);
                    }
                    if (!zdobytoOdpowiedniaIloscPunktow)
                        odliczanie.text = Tlumaczenia.instancja.Tlumaczenie("Dostępne za:") + " 0:" + Convert.ToInt32(60 - czasOstatniejGry.TotalMinutes) + "h";
                    else odliczanie.text = string.Empty;
                }

                // Skipping costs 5 of the currency in PominOczekiwania, so the button is enabled
                // only when the player can pay.
                if (Gra.instancja.Waluta >= 5 && !zdobytoOdpowiedniaIloscPunktow)
                    pominOczekiwanieButton.interactable = true;
                else pominOczekiwanieButton.interactable = false;
            }

    }



    public void OtworzZakladkeZadania()
    {
        zadania.SetActive(true);
        koniec = NajblizszyKoniecDnia();
        StartCoroutine(WyswietlWyniki());
    }



    /// <summary>
    /// The midnight of the current UTC date is in the past at any time after midnight itself, so
    /// one day is added. At 15:30 UTC this returns the coming midnight, 8.5 hours ahead.
    /// </summary>
    public DateTime NajblizszyKoniecDnia()
    {
        DateTime koniecDnia = new DateTime(DateTime.UtcNow.Year, DateTime.UtcNow.Month, DateTime.UtcNow.Day, 0, 0, 0);

        if (DateTime.UtcNow > koniecDnia)
            koniecDnia = koniecDnia.AddDays(1);

        return koniecDnia;
    }



    public IEnumerator WyswietlWyniki()
    {
        WWW wynikiWWW = new WWW(Gra.instancja.adres + "PobierzWynikiMinigra.php?spolka=" + WWW.EscapeURL(Gra.instancja.spolka, System.Text.Encoding.UTF8));
        yield return wynikiWWW;

        // The response is read as records of three fields, which are nick, points and date,
        // separated by "<br/>". A "." field ends the list, and a first field shorter than 3
        // characters skips its whole record, including the empty string after a trailing
        // separator.
        string[] dane = wynikiWWW.text.Split(new string[] { "<br/>" }, StringSplitOptions.None);
        List<Wynik> wyniki = new List<Wynik>();
        punktyZOstatniegoDnia = 0;
        DateTime poczatekDnia = koniec.AddDays(-1);

        for (int i = 0; i < dane.Length; i += 3)
        {
            if (dane[i] == ".")
                break;
            if (dane[i].Length < 3)
                continue;

            DateTime data = Gra.instancja.ZamienStringNaDate(dane[i + 2]);

            // Only results from the last 24 hours enter the ranking, while only those since the
            // start of the current UTC day count toward the team total.
            if ((DateTime.UtcNow - data).TotalDays < 1)
                wyniki.Add(new Wynik(dane[i], Convert.ToInt32(dane[i + 1]), data));

            if (poczatekDnia <= data)
                punktyZOstatniegoDnia += Convert.ToInt32(dane[i + 1]);
        }

        WWW wykonanieWWW = new WWW(Gra.instancja.adres + "PobierzWykonianieZadaniaSpolka.php?spolka=" + WWW.EscapeURL(Gra.instancja.spolka, System.Text.Encoding.UTF8));
        yield return wykonanieWWW;

        DateTime dataWykonania = Gra.instancja.ZamienStringNaDate(wykonanieWWW.text);

        WWW punktyWWW = new WWW(Gra.instancja.adres + "PobierzZdobytePunkty.php?spolka=" + WWW.EscapeURL(Gra.instancja.spolka, System.Text.Encoding.UTF8));
        yield return punktyWWW;

        int najwiecejPunktow = 0;
        try
        {
            string[] wartosci = punktyWWW.text.Split(new string[] { "<br/>" }, StringSplitOptions.RemoveEmptyEntries);
            List<int> liczby = new List<int>();
            foreach (string wartosc in wartosci)
            {
                try
                {
                    liczby.Add(Convert.ToInt32(wartosc));
                }
                catch
                {
                }
            }
            // If the response holds no parsable number, Max throws on the empty list. The outer
            // catch then leaves najwiecejPunktow at 0 and the limit at 400. A maximum of 3 gives
            // 700.
            najwiecejPunktow = liczby.Max();
        }
        catch
        {
        }

        limit = 400;
        if (najwiecejPunktow >= 1)
            limit += najwiecejPunktow * 100;

        zdobytePunkty = punktyZOstatniegoDnia;
        // An empty completion response counts as not completed, whatever date the parse returns.
        zdobytoOdpowiedniaIloscPunktow = wykonanieWWW.text != string.Empty && dataWykonania >= poczatekDnia;
        if (!zdobytoOdpowiedniaIloscPunktow)
            zdobytoOdpowiedniaIloscPunktow = punktyZOstatniegoDnia >= limit;

        // This depends on the slider's hierarchy, because its fill image must be the first child
        // of the second child.
        Image wypelnienie = slider.gameObject.transform.GetChild(1).transform.GetChild(0).GetComponent<Image>();

        if (zdobytoOdpowiedniaIloscPunktow)
        {
            punktySpolkiOrazLimitText.text = Tlumaczenia.instancja.Tlumaczenie("Ukończono");
            punktySpolkiOrazLimitText.color = new Color(0.27450982f, 0.3019608f, 0.3647059f);
            slider.value = 1f;
            wypelnienie.color = new Color(0f, 1f, 0f);
            wezUdzial.SetActive(false);
            zielonyPasek.SetActive(true);
        }
        else
        {
            punktySpolkiOrazLimitText.text = punktyZOstatniegoDnia.ToString() + " / " + limit.ToString();
            punktySpolkiOrazLimitText.color = new Color(1f, 1f, 1f);
            slider.value = (float)punktyZOstatniegoDnia / (float)limit;
            wypelnienie.color = new Color(0.901f, 0.529f, 0f);
            wezUdzial.SetActive(true);
            zielonyPasek.SetActive(false);
        }

        // Entries with the same nick are merged into the first one found. j is decremented after
        // RemoveAt so the element that moves into slot j is not skipped. A 10, B 5, A 7 becomes A
        // 17, B 5. The list is not sorted afterwards.
        for (int i = 0; i < wyniki.Count; i++)
        {
            for (int j = i + 1; j < wyniki.Count; j++)
            {
                if (wyniki[i].nick == wyniki[j].nick)
                {
                    wyniki[i].wynik += wyniki[j].wynik;
                    wyniki.RemoveAt(j);
                    j--;
                }
            }
        }

        if (wierszeInne == null)
            wierszeInne = new List<GameObject>();

        if (wierszeInne.Count > 0)
        {
            foreach (GameObject staryWiersz in wierszeInne)
            {
                Destroy(staryWiersz);
            }
            wierszeInne.Clear();
        }

        // The template is switched on so its clones are active, then switched off again once all
        // rows are built.
        wiersz.SetActive(true);
        panel.GetComponent<VerticalLayoutGroup>().enabled = true;

        for (int i = 0; i < wyniki.Count; i++)
        {
            GameObject nowyWiersz = Instantiate(wiersz);
            nowyWiersz.transform.SetParent(panel.transform, false);
            nowyWiersz.transform.GetChild(0).gameObject.GetComponent<Text>().text = (i + 1).ToString();
            nowyWiersz.transform.GetChild(1).gameObject.GetComponent<Text>().text = wyniki[i].nick;
            nowyWiersz.transform.GetChild(2).gameObject.GetComponent<Text>().text = wyniki[i].wynik.ToString();
            wierszeInne.Add(nowyWiersz);
        }

        wiersz.SetActive(false);
        // The short delay gives the layout group a chance to place the new rows before their
        // positions are read.
        Invoke("PoUlamkuSekundy", 0.1f);
    }



    private void PoUlamkuSekundy()
    {
        foreach (GameObject wiersz in wierszeInne)
        {
            // The rows are taken out of the panel so that resizing it cannot move them. SetParent
            // keeps their world positions here, and they are put back afterwards.
            wiersz.transform.SetParent(panel.transform.parent);
        }

        panel.GetComponent<RectTransform>().offsetMin = new Vector2(0, Wysokosc());
        foreach (GameObject wiersz in wierszeInne)
        {
            wiersz.transform.SetParent(panel.transform);
        }

        // This schedules the next refresh, which keeps a refresh loop running for as long as the
        // tab is open.
        Invoke("OdswiezZakladke", 1);
    }




    private float Wysokosc()
    {
        // The panel height follows the last row's local y position plus a fixed margin. With no
        // rows it falls back to 400.
        if (wierszeInne.Count > 0)
            return wierszeInne.Last().GetComponent<RectTransform>().localPosition.y + 465;
        else return 400;
    }



    private void OdswiezZakladke()
    {
        if (zadania.activeInHierarchy)
            OtworzZakladkeZadania();
    }



    public void PominOczekiwania()
    {
        // Moving the last game a day into the past ends the 60-minute wait in Update at once. The
        // value is saved so the skip also holds after a restart.
        ostatniaGra = DateTime.UtcNow.AddDays(-1);
        PlayerPrefs.SetString("Ostatnia data minigra", Gra.instancja.ZamienDateNaString(ostatniaGra));
        PlayerPrefsManager.Save();
        Gra.instancja.ZaplacKrysztalami(5, false, false);
        AnimacjaPlatnosci.instancja.WlaczAnimacje("5", Color.red, false);
    }



    void Start()
    {
        instancja = this;

        if (Gra.instancja == null)
        {
            // This retries once a second until the Gra instance exists, because the saved date is
            // parsed through it.
            Invoke("Start", 1f);
            return;
        }


        if (PlayerPrefs.HasKey("Ostatnia data minigra"))
            ostatniaGra = Gra.instancja.ZamienStringNaDate(PlayerPrefs.GetString("Ostatnia data minigra"));
        else ostatniaGra = DateTime.UtcNow.AddHours(-2);
    }


}
