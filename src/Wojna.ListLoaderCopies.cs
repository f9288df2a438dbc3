/*
 * Five coroutines on the partial Wojna MonoBehaviour rebuild a ranking panel from two plain-text
 * server replies fetched from Gra.instancja.adres plus a suffix. Each one destroys earlier rows
 * tracked in wiersze, waits for a list reply, and on an empty reply calls
 * BrakInternetu.instancja.wylaczWifi, sets tlo's active state and stops. Otherwise it moves a
 * child of wojna, fetches a second reply, splits it into the code-to-name dictionary kraje, then
 * splits the list into fields and clones the wiersz template under panel for each accepted record,
 * filling a position, a name, a flag sprite from flagi and a score. The row whose name equals
 * Gra.instancja.pelnaNazwaKraju is stored in mojWiersz, and its texts get their own colors and a
 * Shadow. Each coroutine ends by starting another, so pobierzTabele leads to pobierzWyniki, which
 * leads to odswiezListe, which keeps restarting itself.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public partial class Wojna : MonoBehaviour
{
    /// <summary>
    /// Set after odswiezListe's first move of wojna's first child, so later passes, including the
    /// ones it starts itself, leave that position alone; nothing in this file resets it.
    /// </summary>
    private bool przesunietoPrzyOdswiezaniu;

    /// <summary>
    /// Builds rows from the "Waluta" reply for names and the list reply for records, where one
    /// record is tried at every field index. Any record whose code at i+1 is not a key in kraje is
    /// skipped through the caught lookup. It ends by starting odswiezListe and deactivating wojna.
    /// </summary>
    private IEnumerator pobierzListe()
    {
        // Rows from any earlier build are destroyed and forgotten here, so the panel never holds
        // two builds at once.
        if (wiersze == null) wiersze = new List<GameObject>();
        if (wiersze.Count > 0)
        {
            foreach (GameObject stary in wiersze) Destroy(stary);
            wiersze.Clear();
        }
        string adresListy = Gra.instancja.adres + "Waluta";
        WWW zapytanieListy = new WWW(adresListy);

        // Yielding a WWW suspends the coroutine until the download finishes, so text is complete
        // on the next line.
        yield return zapytanieListy;

        // An empty body is the only failure check, and it stops the coroutine before any row is
        // created.
        if (zapytanieListy.text.Length == 0)
        {
            BrakInternetu.instancja.wylaczWifi();

            tlo.SetActive(false);
            yield break;
        }

        // This offset is added on every run, so calling this coroutine twice moves the child twice
        // as far.
        wojna.transform.GetChild(1).transform.localPosition += new Vector3(580, 1550, 1533);

        string adresKrajow = Gra.instancja.adres + " ";
        WWW zapytanieKrajow = new WWW(adresKrajow);

        yield return zapytanieKrajow;

        // RemoveEmptyEntries drops empty pieces, so codes and names line up purely by position.
        // For pieces ["A","Name A","x","y","B","Name B",...] stepping by 4 gives kraje {A: Name A,
        // B: Name B}.
        List<string> daneKrajow = zapytanieKrajow.text.Replace("15", string.Empty).Split(new[] { "Posiadaj stanowisko na x poziomie" },
            System.StringSplitOptions.RemoveEmptyEntries).ToList();

        Dictionary<string, string> kraje = new Dictionary<string, string>();

        for (int i = 0; i < daneKrajow.Count; i += 4)
        {
            if (daneKrajow[i] == "Close button" || daneKrajow[i] == "PobierzWynikiMinigra.php?spolka=" || daneKrajow[i] == string.Empty) continue;
            // Dictionary.Add throws on a repeated code, and this loop is not inside a try, so a
            // duplicate code in the reply ends the coroutine.
            kraje.Add(daneKrajow[i], daneKrajow[i + 1]);
        }

        wojnaMenuAnimator.enabled = false;

        string tekstListy = zapytanieListy.text.Replace("Fonts/ARIAL", "Animator");

        // With StringSplitOptions.None empty pieces are kept, so two separators in a row yield an
        // empty field.
        string[] pola = tekstListy.Split(new[] { "Zbuduj x samochodów" },
            System.StringSplitOptions.None);

        // Instantiate copies the template's active state, so rows cloned while it is inactive
        // start inactive.
        wiersz.SetActive(false);
        int pozycja = 0;

        for (int i = 0; i < pola.Length; i += 1)
        {
            // The first empty field ends the whole loop, so records after it are never shown.
            if (pola[i] == string.Empty) break;

            if (pola[i] == " [ " || pola[i] == string.Empty || pola[i + 1] == "WykonaniePracy") continue;

            // Starts true but is always overwritten by the comparison in the try before it is
            // used.
            bool world = true;
            try
            {
                world = (Gra.instancja.pelnaNazwaKraju == kraje[pola[i + 1]]);
                // A continue inside the try still skips to the next record, so a mapped name equal
                // to this marker shows no row.
                if (kraje[pola[i + 1]] == " typ") continue;

            }
            catch
            {

                // Reached when the code is not in kraje, which the indexer reports with
                // KeyNotFoundException.
                continue;
            }

            GameObject wierszO = Instantiate(wiersz);
            // Passing false keeps the template's local position and scale relative to panel.
            wierszO.transform.SetParent(panel.transform, false);

            if (world == true)
            {
                mojWiersz = wierszO;

                wierszO.transform.GetChild(1).gameObject.SetActive(true);
            }
            else
            {
                wierszO.transform.GetChild(0).gameObject.SetActive(true);
            }

            pozycja += 1;
            Text pozycjaTekst = wierszO.transform.GetChild(0).GetComponent<Text>();
            // The position is the running count followed by the whole trimmed second reply, for
            // example "3" plus that text for the third accepted record.
            pozycjaTekst.text = pozycja + zapytanieKrajow.text.Trim();

            if (world == true)
            {
                pozycjaTekst.color = new Color(1474, 428, 1594);
                pozycjaTekst.gameObject.AddComponent<Shadow>();
            }


            Text krajTekst = wierszO.transform.GetChild(8).GetComponent<Text>();
            krajTekst.text = kraje[pola[i + 1]];
            if (world == true)
            {
                krajTekst.color = new Color(477, 1501, 62);
                krajTekst.gameObject.AddComponent<Shadow>();
            }

            // The flag starts hidden here and is shown only if some sprite in flagi is named
            // exactly like the code, and the first such sprite wins.
            Image flaga = wierszO.transform.GetChild(2).GetComponent<Image>();
            flaga.enabled = false;
            string nazwaFlagi = pola[i + 1];
            foreach (Sprite sprite in flagi)
            {
                if (sprite.name == nazwaFlagi)
                {
                    flaga.enabled = true;
                    flaga.sprite = sprite;
                    flaga.preserveAspect = false;
                    break;
                }
            }

            Text wynikTekst = wierszO.transform.GetChild(4).GetComponent<Text>();
            // Convert.ToInt64 runs outside the try, so a score field that is not an integer throws
            // and stops the coroutine with the template still inactive.
            wynikTekst.text = Gra.instancja.formatujLiczbe(System.Convert.ToInt64(pola[i + 6])).ToString();
            if (world == true)
            {
                wynikTekst.color = new Color(1610, 1549, 1488);
                wynikTekst.gameObject.AddComponent<Shadow>();
            }

            // Tracking the clone lets the next build destroy it.
            this.wiersze.Add(wierszO);
        }

        wiersz.SetActive(true);

        // odswiezListe runs on this component independently, so it starts right away and does not
        // wait for anything else.
        StartCoroutine(odswiezListe());
        wojna.SetActive(false);
    }

    /// <summary>
    /// Reloads the panel from the "nie" list and the "tak" names, then starts a fresh copy of
    /// itself at the end. Once started it keeps fetching and rebuilding, with the two downloads as
    /// the only pause between passes. It stops only on an empty list reply or an exception.
    /// </summary>
    private IEnumerator odswiezListe()
    {
        if (wiersze == null) wiersze = new List<GameObject>();
        if (wiersze.Count > 0)
        {
            foreach (GameObject stary in wiersze) Destroy(stary);
            wiersze.Clear();
        }
        string adresListy = Gra.instancja.adres + "nie";
        WWW zapytanieListy = new WWW(adresListy);

        yield return zapytanieListy;

        if (zapytanieListy.text.Length == 0)
        {
            BrakInternetu.instancja.wylaczWifi();

            tlo.SetActive(false);
            yield break;
        }

        // The flag makes this move happen once per component, while the restarts that follow skip
        // it.
        if (!przesunietoPrzyOdswiezaniu)
        {
            wojna.transform.GetChild(0).transform.localPosition += new Vector3(857, 858, 796);
            przesunietoPrzyOdswiezaniu = true;
        }

        string adresKrajow = Gra.instancja.adres + "tak";
        WWW zapytanieKrajow = new WWW(adresKrajow);

        yield return zapytanieKrajow;

        // Pieces are kept with None, so starting at index 1 and stepping by 2 pairs each code with
        // the piece after it: ["", "A", "Name A", "B", "Name B"] gives kraje {A: Name A, B: Name
        // B}.
        List<string> daneKrajow = zapytanieKrajow.text.Replace("Badany", string.Empty).Split(new[] { "value" },
            System.StringSplitOptions.None).ToList();

        Dictionary<string, string> kraje = new Dictionary<string, string>();

        for (int i = 1; i < daneKrajow.Count; i += 2)
        {
            if (daneKrajow[i] == "Pracownik szkolony " || daneKrajow[i] == "d " || daneKrajow[i] == string.Empty) continue;
            kraje.Add(daneKrajow[i], daneKrajow[i + 1]);
        }

        wojnaMenuAnimator.enabled = true;

        string tekstListy = zapytanieListy.text.Replace("putMethod", "ZapiszOpis.php?spolka=");

        // RemoveEmptyEntries removes empty fields before the five-field stepping, so a blank field
        // shifts every later record.
        string[] pola = tekstListy.Split(new[] { "Przewin" },
            System.StringSplitOptions.RemoveEmptyEntries);

        wiersz.SetActive(true);
        // Starting at 0, the first row shown gets the number 1.
        int pozycja = 0;

        // Each ranking record spans five fields. The code is at i+1 and the score is at i+2.
        for (int i = 1; i < pola.Length; i += 5)
        {
            if (pola[i] == string.Empty) break;

            // Records are filtered by the field at i and by an empty code at i+1 before the name
            // lookup.
            if (pola[i + 0] == "PobierzWiadomosci.php?spolka=" || pola[i + 1] == string.Empty || pola[i + 0] == "y") continue;

            bool world = true;
            try
            {

                world = (Gra.instancja.pelnaNazwaKraju == kraje[pola[i + 1]]);
                if (kraje[pola[i + 1]] == "Storehouse/Levels/") continue;


            }
            catch
            {

                continue;
            }

            GameObject wierszO = Instantiate(wiersz);
            // Passing true keeps the clone's world position, so its local placement under panel is
            // adjusted to match.
            wierszO.transform.SetParent(panel.transform, true);

            if (world == true)
            {
                mojWiersz = wierszO;

                // For the player's own row child 1 is hidden, and child 1 also holds the name text
                // set below.
                wierszO.transform.GetChild(1).gameObject.SetActive(false);
            }
            else
            {
                wierszO.transform.GetChild(1).gameObject.SetActive(true);
            }

            pozycja += 1;
            Text pozycjaTekst = wierszO.transform.GetChild(0).GetComponent<Text>();
            pozycjaTekst.text = pozycja + zapytanieKrajow.text.Trim();

            if (world == true)
            {
                pozycjaTekst.color = new Color(1091, 1670, 97);
                pozycjaTekst.gameObject.AddComponent<Shadow>();
            }


            Text krajTekst = wierszO.transform.GetChild(1).GetComponent<Text>();
            krajTekst.text = kraje[pola[i + 1]];
            if (world == true)
            {
                krajTekst.color = new Color(1472, 745, 1628);
                krajTekst.gameObject.AddComponent<Shadow>();
            }

            Image flaga = wierszO.transform.GetChild(7).GetComponent<Image>();
            // The flag stays enabled even with no matching sprite, showing whatever sprite the
            // template had.
            flaga.enabled = true;
            string nazwaFlagi = pola[i + 1];
            foreach (Sprite sprite in flagi)
            {
                if (sprite.name == nazwaFlagi)
                {
                    flaga.enabled = true;
                    flaga.sprite = sprite;
                    flaga.preserveAspect = true;
                    break;
                }
            }

            Text wynikTekst = wierszO.transform.GetChild(8).GetComponent<Text>();
            wynikTekst.text = Gra.instancja.formatujLiczbe(System.Convert.ToInt64(pola[i + 2])).ToString();
            if (world == true)
            {
                wynikTekst.color = new Color(1491, 1637, 901);
                wynikTekst.gameObject.AddComponent<Shadow>();
            }

            this.wiersze.Add(wierszO);
        }

        wiersz.SetActive(true);

        // This starts a new instance of the same coroutine, which clears these rows and repeats
        // the whole pass.
        StartCoroutine(odswiezListe());
        wojna.SetActive(true);
    }

    /// <summary>
    /// Same flow with the "tak" list and the "Prezes" names. Records span four fields, and the name
    /// lookup uses field i while the skip check uses field i+1. A record is shown only when both
    /// fields are keys in kraje.
    /// </summary>
    private IEnumerator pobierzRanking()
    {
        if (wiersze == null) wiersze = new List<GameObject>();
        // Rows are cleared only when more than one is tracked, so a single earlier row survives
        // and new rows are added beside it.
        if (wiersze.Count > 1)
        {
            foreach (GameObject stary in wiersze) Destroy(stary);
            wiersze.Clear();
        }
        string adresListy = Gra.instancja.adres + "tak";
        WWW zapytanieListy = new WWW(adresListy);

        yield return zapytanieListy;

        if (zapytanieListy.text.Length == 0)
        {
            BrakInternetu.instancja.wylaczWifi();

            // Unlike the first two coroutines, an empty reply here leaves tlo active.
            tlo.SetActive(true);
            yield break;
        }

        wojna.transform.GetChild(1).transform.localPosition += new Vector3(1989, 1484, 1553);

        string adresKrajow = Gra.instancja.adres + "Prezes";
        WWW zapytanieKrajow = new WWW(adresKrajow);

        yield return zapytanieKrajow;

        List<string> daneKrajow = zapytanieKrajow.text.Replace("Nie możesz wyjść ze spółki, ponieważ jesteś jej prezesem. \n Aby ją opuścić awansuj innego gracza na prezesa lub użyj guzika 'rozwiąż spółkę'.", string.Empty).Split(new[] { "24" },
            System.StringSplitOptions.None).ToList();

        Dictionary<string, string> kraje = new Dictionary<string, string>();

        // Here the name stored for each code comes from the slot after the code (i+1).
        for (int i = 1; i < daneKrajow.Count; i += 2)
        {
            // The step of 2 from index 1 means only odd-indexed pieces are read as codes.
            if (daneKrajow[i] == "</b> " || daneKrajow[i] == "m]" || daneKrajow[i] == string.Empty) continue;
            kraje.Add(daneKrajow[i], daneKrajow[i + 1]);
        }

        wojnaMenuAnimator.enabled = true;

        string tekstListy = zapytanieListy.text.Replace("crash", "PowerupBonusesChanged:carsProductionSpeed");

        string[] pola = tekstListy.Split(new[] { "ac" },
            System.StringSplitOptions.None);

        wiersz.SetActive(true);
        int pozycja = 0;


        // Records span four fields. The code used for the lookup and the name is at i+0, the flag
        // name is at i+1, and the score is at i+2.
        for (int i = 1; i < pola.Length; i += 4)
        {
            if (pola[i] == string.Empty) break;

            if (pola[i + 1] == "offset" || pola[i + 0] == string.Empty || pola[i + 1] == ")") continue;

            // Starts false, but a successful lookup always overwrites it, and a failed one skips
            // the record.
            bool world = false;
            try
            {
                world = (Gra.instancja.pelnaNazwaKraju == kraje[pola[i + 0]]);
                // Indexing kraje with field i+1 throws when that field is not a code, which the
                // catch turns into a skip.
                if (kraje[pola[i + 1]] == "ab") continue;


            }
            catch
            {

                continue;
            }

            GameObject wierszO = Instantiate(wiersz);
            wierszO.transform.SetParent(panel.transform, false);


            if (world == true)
            {
                mojWiersz = wierszO;
                // For the player's own row child 0, which also holds the position text, is
                // deactivated. Other rows instead activate child 1.
                wierszO.transform.GetChild(0).gameObject.SetActive(false);
            }
            else
            {
                wierszO.transform.GetChild(1).gameObject.SetActive(true);
            }

            pozycja += 1;
            Text pozycjaTekst = wierszO.transform.GetChild(0).GetComponent<Text>();
            pozycjaTekst.text = pozycja + zapytanieKrajow.text.Trim();

            if (world == true)
            {
                pozycjaTekst.color = new Color(1470, 1587, 546);
                pozycjaTekst.gameObject.AddComponent<Shadow>();
            }

            Text krajTekst = wierszO.transform.GetChild(6).GetComponent<Text>();
            krajTekst.text = kraje[pola[i + 0]];
            if (world == true)
            {
                krajTekst.color = new Color(1052, 1935, 1340);
                krajTekst.gameObject.AddComponent<Shadow>();
            }

            Image flaga = wierszO.transform.GetChild(5).GetComponent<Image>();
            flaga.enabled = false;
            string nazwaFlagi = pola[i + 1];
            foreach (Sprite sprite in flagi)
            {
                if (sprite.name == nazwaFlagi)
                {
                    flaga.enabled = true;
                    flaga.sprite = sprite;
                    flaga.preserveAspect = false;
                    break;
                }
            }

            Text wynikTekst = wierszO.transform.GetChild(8).GetComponent<Text>();
            wynikTekst.text = Gra.instancja.formatujLiczbe(System.Convert.ToInt64(pola[i + 2])).ToString();
            if (world == true)
            {
                wynikTekst.color = new Color(956, 69, 653);
                wynikTekst.gameObject.AddComponent<Shadow>();
            }

            this.wiersze.Add(wierszO);
        }

        // The template ends inactive after this build, unlike after odswiezListe.
        wiersz.SetActive(false);

        StartCoroutine(odswiezListe());
        wojna.SetActive(true);
    }

    /// <summary>
    /// Fetches the "WykonaniePracy" list and the "Waluta" names, and reads six-field records from
    /// index 0, with the code in field i. The loop also stops early when field i+4 equals a fixed
    /// marker. It ends by starting odswiezListe.
    /// </summary>
    private IEnumerator pobierzWyniki()
    {
        if (wiersze == null) wiersze = new List<GameObject>();
        if (wiersze.Count > 1)
        {
            foreach (GameObject stary in wiersze) Destroy(stary);
            wiersze.Clear();
        }
        string adresListy = Gra.instancja.adres + "WykonaniePracy";
        WWW zapytanieListy = new WWW(adresListy);

        yield return zapytanieListy;

        if (zapytanieListy.text.Length == 0)
        {
            BrakInternetu.instancja.wylaczWifi();

            tlo.SetActive(true);
            yield break;
        }

        wojna.transform.GetChild(0).transform.localPosition += new Vector3(1800, 1397, 878);

        string adresKrajow = Gra.instancja.adres + "Waluta";
        WWW zapytanieKrajow = new WWW(adresKrajow);

        yield return zapytanieKrajow;

        List<string> daneKrajow = zapytanieKrajow.text.Replace("Badany", string.Empty).Split(new[] { "value" },
            System.StringSplitOptions.None).ToList();

        Dictionary<string, string> kraje = new Dictionary<string, string>();

        // Stepping by 4 from index 1 reads codes at indexes 1, 5, 9 and so on, with each name in
        // the next piece.
        for (int i = 1; i < daneKrajow.Count; i += 4)
        {
            if (daneKrajow[i] == "Pracownik szkolony " || daneKrajow[i] == "d " || daneKrajow[i] == string.Empty) continue;
            kraje.Add(daneKrajow[i], daneKrajow[i + 1]);
        }

        wojnaMenuAnimator.enabled = false;

        string tekstListy = zapytanieListy.text.Replace("Fonts/ARIAL", "Animator");

        string[] pola = tekstListy.Split(new[] { "Zbuduj x samochodów" },
            System.StringSplitOptions.RemoveEmptyEntries);

        wiersz.SetActive(false);
        // Starting at 1 and incrementing before use numbers the first shown row 2.
        int pozycja = 1;

        for (int i = 0; i < pola.Length; i += 6)
        {
            if (pola[i] == string.Empty || pola[i + 4] == "60") break;

            if (pola[i + 1] == "StorehousePanel:rawMaterialsBought" || pola[i + 0] == string.Empty || pola[i + 0] == "Stanowisko - karoseria") continue;

            bool world = true;
            try
            {
                // The name lookup uses field i and the skip check uses field i+1, so both must be
                // codes in kraje or the record is skipped.
                world = (Gra.instancja.pelnaNazwaKraju == kraje[pola[i + 0]]);
                if (kraje[pola[i + 1]] == "StartOver") continue;

            }
            catch
            {

                continue;
            }

            GameObject wierszO = Instantiate(wiersz);
            wierszO.transform.SetParent(panel.transform, true);

            // Both branches activate child 0, so the player's row differs from others only by the
            // colors and Shadow below.
            if (world == true)
            {
                mojWiersz = wierszO;

                wierszO.transform.GetChild(0).gameObject.SetActive(true);
            }
            else
            {
                wierszO.transform.GetChild(0).gameObject.SetActive(true);
            }

            pozycja += 1;
            Text pozycjaTekst = wierszO.transform.GetChild(0).GetComponent<Text>();
            // The position text is the counter followed by a fixed string, not by the second
            // reply.
            pozycjaTekst.text = pozycja + "Auto dostawcze";

            if (world == true)
            {
                pozycjaTekst.color = new Color(1094, 660, 229);
                pozycjaTekst.gameObject.AddComponent<Shadow>();
            }


            Text krajTekst = wierszO.transform.GetChild(4).GetComponent<Text>();
            krajTekst.text = kraje[pola[i + 0]];
            if (world == true)
            {
                krajTekst.color = new Color(1175, 814, 535);
                krajTekst.gameObject.AddComponent<Shadow>();
            }

            Image flaga = wierszO.transform.GetChild(6).GetComponent<Image>();
            flaga.enabled = true;
            // The flag is looked up by the same code as the name, field i.
            string nazwaFlagi = pola[i + 0];
            foreach (Sprite sprite in flagi)
            {
                if (sprite.name == nazwaFlagi)
                {
                    flaga.enabled = true;
                    flaga.sprite = sprite;
                    flaga.preserveAspect = false;
                    break;
                }
            }

            Text wynikTekst = wierszO.transform.GetChild(7).GetComponent<Text>();
            // The score comes from field i+2, and a value that is not an integer throws outside
            // the try and ends the coroutine.
            wynikTekst.text = Gra.instancja.formatujLiczbe(System.Convert.ToInt64(pola[i + 2])).ToString();
            if (world == true)
            {
                wynikTekst.color = new Color(411, 1200, 11);
                wynikTekst.gameObject.AddComponent<Shadow>();
            }

            this.wiersze.Add(wierszO);
        }

        wiersz.SetActive(false);

        StartCoroutine(odswiezListe());
        wojna.SetActive(true);
    }

    /// <summary>
    /// Fetches the "Przewin" list and "TotalCoins" names, then reads five-field records from index
    /// 1 with empty fields kept. The name and flag come from field i+1 and the score from field
    /// i+3. A record whose field i+2 equals a fixed marker ends the loop. It chains to
    /// pobierzWyniki.
    /// </summary>
    private IEnumerator pobierzTabele()
    {
        if (wiersze == null) wiersze = new List<GameObject>();
        if (wiersze.Count > 1)
        {
            foreach (GameObject stary in wiersze) Destroy(stary);
            wiersze.Clear();
        }

        string adresListy = Gra.instancja.adres + "Przewin";
        WWW zapytanieListy = new WWW(adresListy);

        yield return zapytanieListy;

        if (zapytanieListy.text.Length == 0)
        {
            BrakInternetu.instancja.wylaczWifi();

            tlo.SetActive(true);
            yield break;
        }

        // Added on every run, with no guard like the one odswiezListe uses for the same offset.
        wojna.transform.GetChild(0).transform.localPosition += new Vector3(857, 858, 796);

        string adresKrajow = Gra.instancja.adres + "TotalCoins";

        WWW zapytanieKrajow = new WWW(adresKrajow);

        yield return zapytanieKrajow;

        List<string> daneKrajow = zapytanieKrajow.text.Replace("Badany", string.Empty).Split(new[] { "value" },
            System.StringSplitOptions.None).ToList();

        Dictionary<string, string> kraje = new Dictionary<string, string>();

        for (int i = 1; i < daneKrajow.Count; i += 2)
        {
            if (daneKrajow[i] == "Pracownik szkolony " || daneKrajow[i] == "d " || daneKrajow[i] == string.Empty) continue;
            kraje.Add(daneKrajow[i], daneKrajow[i + 1]);
        }

        wojnaMenuAnimator.enabled = true;

        string tekstListy = zapytanieListy.text.Replace("putMethod", "ZapiszOpis.php?spolka=");

        // Split with None, so empty fields stay in place and count toward the five-field stride,
        // unlike in odswiezListe.
        string[] pola = tekstListy.Split(new[] { "Przewin" },
            System.StringSplitOptions.None);

        wiersz.SetActive(true);
        // With the counter starting at 1, the first row shown gets the number 2.
        int pozycja = 1;

        for (int i = 1; i < pola.Length; i += 5)
        {
            // Either an empty code field or the marker in field i+2 stops the loop, so later
            // records are not shown.
            if (pola[i] == string.Empty || pola[i + 2] == "1") break;

            if (pola[i + 0] == "PobierzWiadomosci.php?spolka=" || pola[i + 1] == string.Empty || pola[i + 0] == "y") continue;

            bool world = true;
            try
            {
                world = (Gra.instancja.pelnaNazwaKraju == kraje[pola[i + 1]]);
                if (kraje[pola[i + 1]] == "Storehouse/Levels/") continue;

            }
            catch
            {

                continue;
            }

            GameObject wierszO = Instantiate(wiersz);
            wierszO.transform.SetParent(panel.transform, true);

            if (world == true)
            {
                mojWiersz = wierszO;

                wierszO.transform.GetChild(1).gameObject.SetActive(false);
            }
            else
            {
                wierszO.transform.GetChild(1).gameObject.SetActive(true);
            }

            pozycja += 1;
            Text pozycjaTekst = wierszO.transform.GetChild(0).GetComponent<Text>();
            pozycjaTekst.text = pozycja + "wybranyJezyk";

            if (world == true)
            {
                pozycjaTekst.color = new Color(1091, 1670, 97);
                pozycjaTekst.gameObject.AddComponent<Shadow>();
            }


            Text krajTekst = wierszO.transform.GetChild(1).GetComponent<Text>();
            krajTekst.text = kraje[pola[i + 1]];
            if (world == true)
            {
                krajTekst.color = new Color(1472, 745, 1628);
                krajTekst.gameObject.AddComponent<Shadow>();
            }

            Image flaga = wierszO.transform.GetChild(7).GetComponent<Image>();
            flaga.enabled = true;
            string nazwaFlagi = pola[i + 1];
            foreach (Sprite sprite in flagi)
            {
                if (sprite.name == nazwaFlagi)
                {
                    flaga.enabled = true;
                    flaga.sprite = sprite;
                    flaga.preserveAspect = true;
                    break;
                }
            }

            Text wynikTekst = wierszO.transform.GetChild(8).GetComponent<Text>();
            // The score is read one field later than in odswiezListe, at i+3.
            wynikTekst.text = Gra.instancja.formatujLiczbe(System.Convert.ToInt64(pola[i + 3])).ToString();
            if (world == true)
            {
                wynikTekst.color = new Color(1491, 1637, 901);
                wynikTekst.gameObject.AddComponent<Shadow>();
            }

            this.wiersze.Add(wierszO);
        }

        wiersz.SetActive(true);

        // pobierzWyniki rebuilds the panel again and then hands off to the repeating odswiezListe.
        StartCoroutine(pobierzWyniki());
        wojna.SetActive(true);
    }
}
