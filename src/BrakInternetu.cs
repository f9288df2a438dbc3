/*
 * On start, asks the server for Internet.php; if the reply text is empty, it either shows the
 * no-internet window (when a nick is set) or writes a translated connection hint into the nick
 * text. If the server answers, it replays two queues kept in PlayerPrefs as space-separated
 * strings: player saves in groups of three values, then factory fan counts in pairs. It sends one
 * request per group, one second apart. A failed request re-queues the unsent rest and ends the
 * coroutine; a fully sent queue is cleared.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BrakInternetu : MonoBehaviour
{
    public GameObject okno;
    public bool brakInternetu;
    /// <summary>
    /// Assigned in Start so other scripts can reach this component statically.
    /// </summary>
    public static BrakInternetu instancja;

    /// <summary>
    /// Buttons hidden by NieMaInternetu when the connection check fails.
    /// </summary>
    public List<GameObject> przyciskiDoWylaczenia;

    // Use this for initialization
    void Start()
    {
        instancja = this;
        // The coroutine reads Gra.instancja and Nick.instancja, so those must be set by the time
        // Start runs.
        StartCoroutine(BrakPolaczeniaZInternetem());

        //wyłączenie ramki i sprawdzenie, czy jest ona pokazana
        if (PlayerPrefs.GetString("ramkaUsprawniamySerwer") == "tak")
        {
            ramkaUsprawniamySerwer.SetActive(false);
        }
    }

    public void ZamknijRamkaUsprawniamySerwer()
    {
        // Only records the "tak" flag that Start checks, so the frame is hidden on later starts;
        // this method does not hide it itself.
        PlayerPrefs.SetString("ramkaUsprawniamySerwer", "tak");
        PlayerPrefs.Save();
    }

    public GameObject ramkaUsprawniamySerwer;

    IEnumerator BrakPolaczeniaZInternetem()
    {
        WWW www = new WWW(Gra.instancja.adres + "" + "Internet.php");
        yield return www;

        // An empty reply is treated as no connection; both queues stay untouched in PlayerPrefs
        // for the next start.
        if (www.text.Length == 0)
        {
            if (Gra.instancja.nick != string.Empty)
            {
                NieMaInternetu();
            }
            else
            {
                Nick.instancja.text.text = Tlumaczenia.instancja.Tlumaczenie("Sprawdź czy jesteś połączony z internetem.", null);
            }
            yield break;
        }

        string zapiszGracza = PlayerPrefs.GetString("ZapiszGracza");

        string ranga = string.Empty;

        // Ranks other than these three leave ranga empty, and that empty value is still sent.
        if (Gra.instancja.ranga == Ranga.Zwykla)
        {
            ranga = "Zwykla";
        }
        else if (Gra.instancja.ranga == Ranga.ZastepcaPrezesa)
        {
            ranga = "ZastepcaPrezesa";
        }
        else if (Gra.instancja.ranga == Ranga.Prezes)
        {
            ranga = "Prezes";
        }

        if (zapiszGracza != string.Empty)
        {
            string[] piniadzeSpolki = zapiszGracza.Split(new char[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries);
            // Each group is money, earned money, fans; e.g. "100 5 7 200 9 8 " gives 6 entries and
            // two requests.
            for (int i = 0; i < piniadzeSpolki.Length; i += 3)
            {
                WWW zapiszMasterSpolka = new WWW(
                Gra.instancja.adres + "ZapiszGracza.php?Nick=" + WWW.EscapeURL(Gra.instancja.nick, System.Text.Encoding.UTF8) + "&nazwaSpolki=" + WWW.EscapeURL(Gra.instancja.spolka, System.Text.Encoding.UTF8) + "&ranga=" + WWW.EscapeURL(ranga, System.Text.Encoding.UTF8) +
                     "&pieniadze=" + WWW.EscapeURL(piniadzeSpolki[i], System.Text.Encoding.UTF8) +
                     "&zdobytePieniadze=" + WWW.EscapeURL(piniadzeSpolki[i + 1], System.Text.Encoding.UTF8) + "&fani=" + WWW.EscapeURL(piniadzeSpolki[i + 2], System.Text.Encoding.UTF8) +
                    "&prestiz=" + WWW.EscapeURL(Gra.instancja.prestigeLevel.ToString(), System.Text.Encoding.UTF8) + "&krysztaly=" + WWW.EscapeURL(Gra.instancja.Waluta.ToString(), System.Text.Encoding.UTF8));
                yield return zapiszMasterSpolka;

                if (!string.IsNullOrEmpty(zapiszMasterSpolka.error))
                {
                    // E.g. a failure at i = 3 of 6 entries keeps "200 9 8 " queued, and the fan
                    // queue is not tried this run.
                    ZostawWKolejce("ZapiszGracza", piniadzeSpolki, i);
                    yield break;
                }

                // Waits one second between requests.
                yield return new WaitForSeconds(1);
            }

            // Reached only after every group was sent without error.
            PlayerPrefs.SetString("ZapiszGracza", string.Empty);
            PlayerPrefs.Save();
        }

        string zapiszIloscFanowGraczyFabryka = PlayerPrefs.GetString("ZapiszIloscFanowGraczyFabryka");

        if (zapiszIloscFanowGraczyFabryka != string.Empty)
        {
            string[] fani = zapiszIloscFanowGraczyFabryka.Split(new char[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries);
            // Each pair is a fan count followed by a date.
            for (int i = 0; i < fani.Length; i += 2)
            {
                WWW zapiszIloscFanowGraczaFabryka = new WWW(
                    Gra.instancja.adres + "ZapiszIloscFanowGraczyFabryka.php?nick=" + WWW.EscapeURL(Gra.instancja.nick, System.Text.Encoding.UTF8) +
                        "&kraj=" + WWW.EscapeURL(Gra.instancja.kraj, System.Text.Encoding.UTF8) +
                        "&pelnaNazwaKraju=" + WWW.EscapeURL(Gra.instancja.pelnaNazwaKraju, System.Text.Encoding.UTF8) +
                         "&fani=" + WWW.EscapeURL(fani[i], System.Text.Encoding.UTF8) +
                         "&data=" + WWW.EscapeURL(fani[i + 1], System.Text.Encoding.UTF8));
                yield return zapiszIloscFanowGraczaFabryka;

                if (!string.IsNullOrEmpty(zapiszIloscFanowGraczaFabryka.error))
                {
                    ZostawWKolejce("ZapiszIloscFanowGraczyFabryka", fani, i);
                    yield break;
                }

                yield return new WaitForSeconds(1);
            }

            PlayerPrefs.SetString("ZapiszIloscFanowGraczyFabryka", string.Empty);
            PlayerPrefs.Save();
        }
    }

    // A send failed: the entries from i on stay queued for the next start, each followed by a
    // space as they were appended.
    private static void ZostawWKolejce(string klucz, string[] wpisy, int i)
    {
        // E.g. entries {"a","b","c","d"} with i = 2 are stored as "c d ", which later splits back
        // into the same two entries.
        PlayerPrefs.SetString(klucz, string.Join(" ", wpisy, i, wpisy.Length - i) + " ");
        PlayerPrefs.Save();
    }

    public void NieMaInternetu()
    {
        // Set here and not reset in this class.
        brakInternetu = true;
        //włączam infomrację o braku interentu
        okno.SetActive(true);
        //wyłączam wszystkie przyciski, które są potrzebne do sprawdzenia, czy ktoś jest online
        foreach (GameObject przycisk in przyciskiDoWylaczenia)
        {
            przycisk.SetActive(false);
        }
    }

}
