/*
 * Tracks upgrade points for the group named by Gra.instancja.spolka and sends upgrade-level
 * changes to a web server one request at a time. Callers append matching entries to the three
 * parallel lists ulepszenia, poziomy and punkty. While trwaZapisywanieInformacji is false, Update
 * starts a request for the first entry, and the finished coroutine clears the flag and removes
 * that entry from all three lists. Start sets the static instancja, which other scripts use to
 * reach this component.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class SpolkaUlepszenia : MonoBehaviour {
    public static SpolkaUlepszenia instancja;
    public int dostepnePunkty = 0;
    public Text dostepnePunktyText;
    public List<UlepszenieSpolkiDane> wszystkieUlepszenia;
    /// <summary>
    /// The three lists are parallel: index 0 of each describes the same pending request, so entries
    /// must be added to all three together or Update reads mismatched values.
    /// </summary>
    public List<string> ulepszenia;
    public List<int> poziomy;
    public List<int> punkty;
    public bool trwaZapisywanieInformacji = false;
    bool puls = false;

    public int PobierzPoziomUlepszenia(string nazwaUlepszenia)
    {
        // When spolka is an empty string, or no upgrade has a matching nazwa, the level defaults
        // to 1.
        if (Gra.instancja.spolka != string.Empty)
        {
            foreach (UlepszenieSpolkiDane ulepszenie in wszystkieUlepszenia)
            {
                if (ulepszenie.nazwa == nazwaUlepszenia)
                    return ulepszenie.poziom;
            }
        }
        return 1;
    }

    public void OdejmijPunkty(int ile)
    {
        dostepnePunkty -= ile;
        // The new total is stored in PlayerPrefs; this method sends nothing to the server.
        PlayerPrefs.SetInt("dostepnePunkty", dostepnePunkty);
        PlayerPrefsManager.Save();
        dostepnePunktyText.text = Tlumaczenia.instancja.Tlumaczenie("Dostępne punkty:") + " " + dostepnePunkty;
    }

    private void Start()
    {
        // Start replaces the lists with new empty ones, so any contents set before it runs are
        // discarded.
        instancja = this;
        ulepszenia = new List<string>();
        poziomy = new List<int>();
        punkty = new List<int>();
    }

    void Update()
    {
        // The flag allows only one request at a time and stops Update from starting the same first
        // entry again on every frame.
        if (ulepszenia.Count > 0 && !trwaZapisywanieInformacji)
        {
            int poziom = poziomy[0];
            string ulepszenie = ulepszenia[0];
            int punkt = punkty[0];

            trwaZapisywanieInformacji = true;
            // Level 2 is sent as a new upgrade to ZapiszNoweUlepszenie.php with the level fixed at
            // 2; any other level goes to ZmienUlepszenie.php.
            if (poziom == 2)
                StartCoroutine(ZapiszPoziomUlepszeniaWWW(ulepszenie, punkt));
            else
                StartCoroutine(ZmienPoziomUlepszeniaWWW(ulepszenie, poziom, punkt));
        }
    }

    IEnumerator ZapiszPoziomUlepszeniaWWW(string typ, int punkty)
    {
        string link = Gra.instancja.adres + "ZapiszNoweUlepszenie.php?spolka=" + WWW.EscapeURL(Gra.instancja.spolka) + "&ulepszenie=" + WWW.EscapeURL(typ) + "&poziom=" + WWW.EscapeURL("" + 2) + "&punkty=" + WWW.EscapeURL("" + punkty);
        WWW polaczenie = new WWW(link);
        yield return polaczenie;
        // The response is not inspected: the first entry is removed as soon as the request
        // finishes.
        trwaZapisywanieInformacji = false;
        poziomy.RemoveAt(0);
        ulepszenia.RemoveAt(0);
        this.punkty.RemoveAt(0);
    }

    IEnumerator ZmienPoziomUlepszeniaWWW(string typ, int poziom, int punkty)
    {
        string link = Gra.instancja.adres + "ZmienUlepszenie.php?spolka=" + WWW.EscapeURL(Gra.instancja.spolka) + "&ulepszenie=" + WWW.EscapeURL(typ) + "&poziom=" + WWW.EscapeURL("" + poziom) + "&punkty=" + WWW.EscapeURL("" + punkty);
        WWW polaczenie = new WWW(link);
        yield return polaczenie;
        trwaZapisywanieInformacji = false;
        poziomy.RemoveAt(0);
        ulepszenia.RemoveAt(0);
        this.punkty.RemoveAt(0);
    }

    public IEnumerator PobierzPoziomyUlepszen()
    {
        // Each upgrade loads its own level, and the coroutine ends without waiting a frame.
        foreach (UlepszenieSpolkiDane ulepszenie in wszystkieUlepszenia)
            ulepszenie.PobierzPoziomUlepszenia();
        yield break;
    }

    public void PobierzPunkty()
    {
        StartCoroutine(PobierzPunktyWWW(false));
    }

    IEnumerator PobierzPunktyWWW(bool powiekszacPunkty)
    {
        string link = Gra.instancja.adres + "PobierzPunkty.php?spolka=" + WWW.EscapeURL(Gra.instancja.spolka);
        WWW polaczenie = new WWW(link);
        yield return polaczenie;
        // Text that is not a number, such as an empty or error response, makes Convert throw, and
        // the total falls back to 0.
        try
        {
            dostepnePunkty = System.Convert.ToInt32(polaczenie.text);
        }
        catch
        {
            dostepnePunkty = 0;
        }
        dostepnePunktyText.text = Tlumaczenia.instancja.Tlumaczenie("Dostępne punkty:") + " " + dostepnePunkty;
        // PobierzPunkty passes false, so on that path the total is only displayed.
        if(powiekszacPunkty)
        {
            dostepnePunkty++;
            StartCoroutine(ZapiszPunktyWWW(dostepnePunkty));
        }
    }

    public void DodajPunkt()
    {
        StartCoroutine(DodajPunktWWW());
    }

    IEnumerator DodajPunktWWW()
    {
        string link = Gra.instancja.adres + "PobierzPunkty.php?spolka=" + WWW.EscapeURL(Gra.instancja.spolka);
        WWW polaczenie = new WWW(link);
        yield return polaczenie;
        try
        {
            dostepnePunkty = System.Convert.ToInt32(polaczenie.text);
        }
        catch
        {
            dostepnePunkty = 0;
            // If parsing fails, no point is added, nothing is saved and the label is not updated.
            yield break;
        }
        // For example, if the server returns "4", the total becomes 5 and 5 is saved back to the
        // server.
        dostepnePunkty++;
        StartCoroutine(ZapiszPunktyWWW(dostepnePunkty));
    }

	IEnumerator ZapiszPunktyWWW(int punkty)
    {
        string link = Gra.instancja.adres + "ZapiszPunkty.php?spolka=" + WWW.EscapeURL(Gra.instancja.spolka) + "&punkty=" + WWW.EscapeURL("" + punkty);
        WWW polaczenie = new WWW(link);
        yield return polaczenie;
    }

    public IEnumerator PulsowanieDostepnePunkty()
    {
        // While a pulse is running, the puls flag makes further calls return at once, so
        // overlapping pulses cannot leave the label enlarged.
        if(!puls)
        {
            puls = true;
            RectTransform rozmiar = dostepnePunktyText.GetComponent<RectTransform>();
            // Ten frames of +0.02 followed by ten frames of −0.02 take the scale from 1 to 1.2 and
            // back to 1.
            for (int i = 0; i < 10; i++)
            {
                rozmiar.localScale += new Vector3(0.02f, 0.02f, 0f);
                yield return null;
            }
            for (int i = 0; i < 10; i++)
            {
                rozmiar.localScale -= new Vector3(0.02f, 0.02f, 0f);
                yield return null;
            }
            puls = false;
        }
    }
}
