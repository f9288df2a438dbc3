/*
 * Shows a ranked list of scores downloaded from a server for the current company. Opening the view
 * moves it 1000 units up and starts a coroutine that reads the records, keeps those dated one to
 * two days ago, merges records with the same nick by summing their scores, and clones a template
 * row for each into a layout panel. A tenth of a second later the panel is resized to fit the rows
 * and the view is moved back.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

public class WczorajszeZadania : MonoBehaviour
{
    /// <summary>
    /// Assigned in Start, so it stays null until Start has run.
    /// </summary>
    public static WczorajszeZadania instancja;
    public GameObject wczorajszeZadania;
    public GameObject wiersz;
    private List<GameObject> wiersze;
    public GameObject panel;

    public void OtworzWczorajszeZadania()
    {
        // PoUlamkuSekundy subtracts the same 1000, so each opening must reach that callback or the
        // offset adds up.
        wczorajszeZadania.transform.localPosition += new Vector3(0, 1000f, 0f);
        wczorajszeZadania.SetActive(true);
        StartCoroutine(WyswietlWyniki());
    }

    public void ZamknijWczorajszeZadania()
    {
        wczorajszeZadania.SetActive(false);
    }

    void Start()
    {
        instancja = this;
    }


    IEnumerator WyswietlWyniki()
    {
        string url = Gra.instancja.adres + "PobierzWynikiMinigra.php?spolka=" + WWW.EscapeURL(Gra.instancja.spolka, System.Text.Encoding.UTF8);
        WWW www = new WWW(url);

        yield return www;

        string tresc = www.text;

        // Fields come in groups of three: nick, score, date. A "." field ends the data, and a
        // first field shorter than 3 characters skips its whole group.
        string[] kody = tresc.Split(new string[] { "<br/>" }, System.StringSplitOptions.None);

        List<Wynik> nicki = new List<Wynik>();

        for (int i = 0; i < kody.Length; i += 3)
        {
            if (kody[i] == ".") break;
            if (kody[i].Length < 3) continue;

            System.DateTime ostania = Gra.instancja.ZamienStringNaDate(kody[i + 2]);
            // A date 36 hours ago gives 1.5 and is kept; one 20 hours ago gives about 0.83 and is
            // dropped.
            double roznica = (System.DateTime.UtcNow - ostania).TotalDays;


            if ((roznica >= 1d) && (roznica < 2d))
            {
                Wynik w = new Wynik(kody[i], System.Convert.ToInt32(kody[i + 1]), ostania);
                nicki.Add(w);
            }
        }

        // Records A:5, B:2, A:3 become A:8, B:2, kept in order of first appearance. After
        // RemoveAt, j-- makes the loop check the element that slid into slot j.
        for (int i = 0; i < nicki.Count; i++)
        {
            for (int j = i + 1; j < nicki.Count; j++)
            {
                if (nicki[i].nick == nicki[j].nick)
                {
                    nicki[i].wynik += nicki[j].wynik;
                    nicki.RemoveAt(j);
                    j--;
                }
            }
        }

        // Rows from an earlier opening are destroyed so that reopening does not duplicate them.
        if (wiersze == null)
        {
            wiersze = new List<GameObject>();
        }
        if (wiersze.Count > 0)
        {
            foreach (GameObject g in wiersze)
            {
                Destroy(g);
            }

            wiersze.Clear();
        }

        // The template is active only while it is being cloned, so the clones start active.
        wiersz.SetActive(true);
        panel.GetComponent<VerticalLayoutGroup>().enabled = true;

        for (int i = 0; i < nicki.Count; i += 1)
        {
            GameObject obiekt = Instantiate(wiersz);
            obiekt.transform.SetParent(panel.transform, false);
            obiekt.transform.GetChild(0).gameObject.GetComponent<Text>().text = (i + 1).ToString();
            obiekt.transform.GetChild(1).gameObject.GetComponent<Text>().text = nicki[i].nick;
            obiekt.transform.GetChild(2).gameObject.GetComponent<Text>().text = nicki[i].wynik.ToString();
            wiersze.Add(obiekt);
        }

        wiersz.SetActive(false);
        // The delay gives the layout group time to place the rows before their positions are read.
        Invoke("PoUlamkuSekundy", 0.1f);
    }

    private float Wysokosc()
    {
        // The height is the last row's local y plus 100, or 100 when there are no rows.
        if (wiersze.Count > 0)
            return wiersze.Last().GetComponent<RectTransform>().localPosition.y + 100;
        else
            return 100;
    }



    private void PoUlamkuSekundy()
    {
        // SetParent keeps world positions by default, so the detached rows stay in place while the
        // panel's offset changes.
        foreach (GameObject gameObject in wiersze)
        {
            gameObject.transform.SetParent(panel.transform.parent);
        }

        panel.GetComponent<RectTransform>().offsetMin = new Vector2(0f, Wysokosc());

        foreach (GameObject gameObject in wiersze)
        {
            gameObject.transform.SetParent(panel.transform); //z powrotem obiekty są dzieckiem panelu
        }

        wczorajszeZadania.transform.localPosition -= new Vector3(0, 1000f, 0f);
    }
}
