using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using TMPro;

public partial class Poczta : MonoBehaviour
{
	private List<Wiadomosc> pocztaLista;
	public static Poczta instancja;
	public int iloscNieObejrzanychWiadomosci;
	private int normalnyNrWiadomosci;
	private List<GameObject> pocztaObiektyLista;
	public GameObject wiersz;
	public GameObject panel;
	public GameObject pocztaGameobject;
	public Sprite ramka1;
	public Sprite ramka2;
	public RectTransform pocztaRectTransform;
	public Text iloscNowychWiadomosci;
	private Color kolorIcon;
	public GameObject pocztaJestPusta;

	private float Wysokosc()
	{
		if (pocztaObiektyLista.Count > 0)
		{
			// Height follows the last row's local y plus 710. For example, a row at -500 gives
			// 210. With no rows, a fixed 900 is used.
			return pocztaObiektyLista.Last().GetComponent<RectTransform>().localPosition.y + 710f;
		}
		return 900;
	}


	public void Start()
    {  
		instancja = this;
		kolorIcon = new Color(70f / 255, 77f / 255, 93f / 255);
		pocztaLista = new List<Wiadomosc>();
        pocztaObiektyLista = new List<GameObject>();
        normalnyNrWiadomosci = 0;
        
        
        if(CzyWyslacZaleglaInformacjeOBankructwie())
        {
            StartCoroutine(LosujWyniki());
        }
        
        // Keys are numbered from 1: the pre-increment reads "Poczta 1" first, and loading stops at
        // the first missing number, so a gap hides every later message.
        while (PlayerPrefs.HasKey("Poczta " + ++normalnyNrWiadomosci + " wiadomosc"))
        {
                string wiadomosc = PlayerPrefs.GetString("Poczta " + normalnyNrWiadomosci + " wiadomosc");
                string data = PlayerPrefs.GetString("Poczta " + normalnyNrWiadomosci + " data");
                
                // Messages containing markup are skipped, but their number is still used, so
                // numbering stays aligned with the saved keys.
                if (wiadomosc.Contains("<form") || wiadomosc.Contains("</") || wiadomosc.Contains("/>"))
                {
                    continue;
                    
                }
            
                Wiadomosc pocztaLista = new Wiadomosc(data, wiadomosc, normalnyNrWiadomosci);
                this.pocztaLista.Add(pocztaLista);
        }
        // After the saved messages are read, so the note takes the next free slot.
        if(PlayerPrefs.GetString("Zbankrutowal") == "tak")
        {
            DodajWiadomosc("/1/ zbankrutował i zaczął grę od nowa.",true,false,Gra.instancja.nick);
            // The flag is cleared and saved right away so the bankruptcy note is posted only once,
            // not again on the next start.
            PlayerPrefs.SetString("Zbankrutowal","nie");
            PlayerPrefs.Save();
            StartCoroutine(LosujWyniki());
        }
        
        StartCoroutine(PobierzBankrutow());
    }


    private void PoUlamkuSekundy()
    {
        foreach (var pocztaObiekt in pocztaObiektyLista)
        {
            // Rows are detached while the panel's offset changes, so resizing the panel does not
            // shift them through their anchors. They are reattached afterwards.
            pocztaObiekt.transform.SetParent(panel.transform.parent);
        }


        panel.GetComponent<RectTransform>().offsetMin = new Vector2(0, Wysokosc());
        foreach (var pocztaObiekt in pocztaObiektyLista)
        {
            pocztaObiekt.transform.SetParent(panel.transform);
        }
        pocztaRectTransform.localPosition = pocztaRectTransform.localPosition - new Vector3(0, 1000);



        iloscNieObejrzanychWiadomosci = 0;
        iloscNowychWiadomosci.text = string.Empty;
    }


    public void ZamknijPoczte()
    {
        pocztaGameobject.SetActive(false);
        ZmianyUstawienKamery.instance.scrollEnabled = true;
    }


    private bool CzyWyslacZaleglaInformacjeOBankructwie()
    {
        return PlayerPrefs.GetString("ZaleglaInformacjaOBankructwie") == "tak";
    }

    public void DodajWiadomosc(string tresc, bool czyTlumaczyc = false, bool czyMaWartosc = false, string wartosc = "", string wartosc2 = "",string wartosc3="",string wartosc4="")
    {
        // czyTlumaczyc wins over czyMaWartosc and passes only wartosc. The czyMaWartosc branches
        // use wartosc2 to wartosc4 instead. An empty wartosc4 picks the two-argument form.
        if(czyTlumaczyc)
        {
            tresc = Tlumaczenia.instancja.Tlumaczenie(tresc, new List<string> { wartosc });
        }
        else if(czyMaWartosc && wartosc4==string.Empty)
        {
            tresc = Tlumaczenia.instancja.Tlumaczenie(tresc, new List<string> { wartosc2, wartosc3 });
        }
        else if (czyMaWartosc && wartosc4 != string.Empty)
        {
            tresc = Tlumaczenia.instancja.Tlumaczenie(tresc, new List<string> { wartosc2, wartosc3, wartosc4});
        }
        else
        {
            // With no flags set the text still goes through translation, just with no arguments.
            tresc = Tlumaczenia.instancja.Tlumaczenie(tresc, null);
        }

        // The timestamp is taken in UTC and turned into text by Gra, so it can be stored in
        // PlayerPrefs.
        string data = Gra.instancja.ZamienDateNaString(DateTime.UtcNow);
        // Save under the current normalnyNrWiadomosci before adding to the list, so the id in
        // memory matches the stored key.
        PlayerPrefs.SetString("Poczta " + normalnyNrWiadomosci + " wiadomosc", tresc);
        PlayerPrefs.SetString("Poczta " + normalnyNrWiadomosci + " data", data); 
        PlayerPrefsManager.Save();
        // Add to the end of the list, so the list stays in order from oldest to newest.
        pocztaLista.Add(new Wiadomosc(data, tresc, normalnyNrWiadomosci));
 
        // Advance normalnyNrWiadomosci only after saving, so the next message gets the next free slot.
        normalnyNrWiadomosci++;
        // The unread counter and its label change together here. The sound plays last, after the
        // message is already saved.
        iloscNieObejrzanychWiadomosci ++;
        
        iloscNowychWiadomosci.text = iloscNieObejrzanychWiadomosci.ToString();
        SoundManager.Instance.PlayNewMail();
    }

    public void WlaczPoczte()
    {
        pocztaGameobject.SetActive(true);
        pocztaRectTransform.localPosition += new Vector3(0, 1000);

        // Rows from a previous opening are destroyed first, so reopening never shows duplicates.
        foreach (var item in pocztaObiektyLista)
        {
            Destroy(item);
        }
        pocztaObiektyLista.Clear();
        // The template row is switched on so that its copies start active. It is switched off
        // again after the loop, so it never shows as a message.
        wiersz.SetActive(true);
        panel.GetComponent<VerticalLayoutGroup>().enabled = true;
        // The panel is first stretched far down so the layout group has room for every row. A
        // delayed call later sets the real height.
        panel.GetComponent<RectTransform>().offsetMin = new Vector2(0, -1000000);
        // pocztaLista is reversed only while the rows are built and is reversed back after the
        // loop. Both calls must stay paired, or the stored order flips each time the window opens.
        pocztaLista.Reverse();
        for (int i = 0; i < pocztaLista.Count; i++)
        {

            GameObject newWiersz = Instantiate(wiersz);
            // Row height grows in whole steps of 120 characters, and integer division drops the
            // remainder: 119 characters give 0 extra lines, 240 give 2.
            int wysokoscWiadomosci = pocztaLista[i].tresc.Length / 120;
            // Base height 27 plus 21.25 per extra step, so a 250-character message gets 27 + 2 *
            // 21.25 = 69.5.
            newWiersz.GetComponent<LayoutElement>().preferredHeight = 27 + wysokoscWiadomosci * 21.25f;
            newWiersz.transform.SetParent(panel.transform, false);
            // Two or more extra steps switch to the taller frame sprite, so messages of 240
            // characters or more use ramka2.
            if (wysokoscWiadomosci >= 2)
            {
                newWiersz.transform.GetChild(0).gameObject.GetComponent<Image>().sprite = ramka2;
            }
            else
            {
                newWiersz.transform.GetChild(0).gameObject.GetComponent<Image>().sprite = ramka1;
            }
            newWiersz.transform.GetChild(1).gameObject.GetComponent<TextMeshProUGUI>().text = pocztaLista[i].tresc;

            // These markers pick out reward or task messages in two languages. Such rows hide the
            // TextMeshPro text and use the Text child with the icon children instead.
            bool czyPromowanaOferta = pocztaLista[i].tresc.Contains("Задача была выполнена") || pocztaLista[i].tresc.Contains("закрывается") || pocztaLista[i].tresc.Contains("компании") || pocztaLista[i].tresc.Contains("выполнена") || pocztaLista[i].tresc.Contains("банкротом");
            bool czyPromowanaOfertaTurecki = pocztaLista[i].tresc.Contains("Görev tamamlandı") || pocztaLista[i].tresc.Contains("Maalesef") || pocztaLista[i].tresc.Contains("Görev") || pocztaLista[i].tresc.Contains("yeniden") || pocztaLista[i].tresc.Contains("verildi") || pocztaLista[i].tresc.Contains("atıldınız") || pocztaLista[i].tresc.Contains("şirketten");
            if (czyPromowanaOferta || czyPromowanaOfertaTurecki)
            {

                newWiersz.transform.GetChild(1).gameObject.SetActive(false);
                // Each currency sprite tag is replaced by blank spaces. This keeps room in the
                // text for the icon image that sits over it.
                string pusty = "      ";
                newWiersz.transform.GetChild(2).gameObject.GetComponent<Text>().text = pocztaLista[i].tresc.Replace(Gra.instancja.banknotGrafika, pusty).Replace(Gra.instancja.walutaGrafika, pusty).Replace(Gra.instancja.faniGrafika, pusty);
                newWiersz.transform.GetChild(2).gameObject.SetActive(true);
                // Only one icon is shown per row. If the text holds both tags, the currency tag
                // wins over the banknote tag.
                if (pocztaLista[i].tresc.Contains(Gra.instancja.walutaGrafika))
                {
                    // The icon children are split by language group: 0 and 1 serve the first
                    // marker set, 2 and 3 the second.
                    if (czyPromowanaOferta)
                    {
                        newWiersz.transform.GetChild(2).gameObject.transform.GetChild(0).gameObject.SetActive(true);
                    }
                    else
                    {
                        newWiersz.transform.GetChild(2).gameObject.transform.GetChild(2).gameObject.SetActive(true);
                    }
                }
                else if (pocztaLista[i].tresc.Contains(Gra.instancja.banknotGrafika))
                {
                    if (czyPromowanaOferta)
                    {
                        newWiersz.transform.GetChild(2).gameObject.transform.GetChild(1).gameObject.SetActive(true);
                    }
                    else
                    {
                        newWiersz.transform.GetChild(2).gameObject.transform.GetChild(3).gameObject.SetActive(true);
                    }
                }
            }
            newWiersz.transform.GetChild(3).gameObject.GetComponent<Text>().text = pocztaLista[i].dateTime.ToShortDateString() + " " + pocztaLista[i].dateTime.ToShortTimeString();
            // The row is named after the message id. Click handlers read a.name to build the
            // read-state key, so this name must match Wiadomosc.id.
            newWiersz.name = pocztaLista[i].id.ToString();
            // The read state is kept per message id in PlayerPrefs. Any value other than "tak",
            // including a missing key, draws the row as unread.
            if (PlayerPrefs.GetString("Poczta " + pocztaLista[i].id.ToString() + " przeczytana") == "tak")
            {
                WyszarzWiadomosc(newWiersz);
            }
            else
            {
                NieWyszarzonaWiadomosc(newWiersz);
            }

            pocztaObiektyLista.Add(newWiersz);
        }
        pocztaLista.Reverse();
        wiersz.SetActive(false);

        // Both follow-ups are delayed so the layout group can position the new rows first.
        // PoUlamkuSekundy2 must run after the layout pass because it turns the group off.
        Invoke("PoUlamkuSekundy", 0.05f);
        Invoke("PoUlamkuSekundy2", 0.1f);
        // Camera scrolling is turned off while the window is open, so drags scroll the list and do
        // not move the camera.
        ZmianyUstawienKamery.instance.scrollEnabled = false;
        StartCoroutine(AnimacjaOkien.instancja.Okno(pocztaGameobject.transform.GetChild(1).GetComponent<RectTransform>(), false));
    }

    void PoUlamkuSekundy2()
    {
        // With the layout group off, the rows keep the positions it gave them. Only the sibling
        // order changes after this.
        panel.GetComponent<VerticalLayoutGroup>().enabled = false;
        // Each child is moved to the front in turn, which reverses the sibling order of the rows.
        foreach (Transform item in panel.transform)
        {
            item.SetAsFirstSibling();
        }
        // The empty-mailbox notice depends on the message list, not the row count. This works
        // because both hold one entry per message.
        if (pocztaLista.Count == 0)
        {
            pocztaJestPusta.SetActive(true);
        }
        else
        {
            pocztaJestPusta.SetActive(false);
        }
    }

    private void WyszarzWiadomosc(GameObject zlapanyWiersz)
    {
        zlapanyWiersz.transform.GetChild(0).gameObject.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
        zlapanyWiersz.transform.GetChild(1).gameObject.GetComponent<TextMeshProUGUI>().color = new Color(kolorIcon.r, kolorIcon.g, kolorIcon.b, 0.5f);
        zlapanyWiersz.transform.GetChild(2).gameObject.GetComponent<Text>().color = new Color(kolorIcon.r, kolorIcon.g, kolorIcon.b, 0.5f);
        zlapanyWiersz.transform.GetChild(3).gameObject.GetComponent<Text>().color = new Color(kolorIcon.r, kolorIcon.g, kolorIcon.b, 0.5f);
        zlapanyWiersz.transform.GetChild(4).GetChild(0).transform.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
        zlapanyWiersz.transform.GetChild(5).gameObject.transform.GetChild(0).gameObject.SetActive(false);
    }
    private void NieWyszarzonaWiadomosc(GameObject zlapanyWiersz)
    {
        // The unread look: the same parts as WyszarzWiadomosc, at full alpha.
        zlapanyWiersz.transform.GetChild(0).gameObject.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
        zlapanyWiersz.transform.GetChild(1).gameObject.GetComponent<TextMeshProUGUI>().color = new Color(kolorIcon.r, kolorIcon.g, kolorIcon.b, 1f);
        zlapanyWiersz.transform.GetChild(2).gameObject.GetComponent<Text>().color = new Color(kolorIcon.r, kolorIcon.g, kolorIcon.b, 1f);
        zlapanyWiersz.transform.GetChild(3).gameObject.GetComponent<Text>().color = new Color(kolorIcon.r, kolorIcon.g, kolorIcon.b, 1f);
        zlapanyWiersz.transform.GetChild(4).GetChild(0).transform.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
        zlapanyWiersz.transform.GetChild(5).gameObject.transform.GetChild(0).gameObject.SetActive(true);
    }

    public void OdczytajWiadomosc()
    {
        // The clicked button must sit two levels below the row. Its grandparent is taken as the
        // row whose name holds the message id.
        GameObject kliknietyWiersz = EventSystem.current.currentSelectedGameObject.gameObject.transform.parent.transform.parent.gameObject;

        // Style the row as read at once, before the flag is saved.
        WyszarzWiadomosc(kliknietyWiersz);
        // The read flag is keyed by the row name, so it matches the id used when rows are rebuilt.
        PlayerPrefs.SetString("Poczta " + kliknietyWiersz.name + " przeczytana", "tak");
        // Save immediately, so a read mark is not lost if the app closes right after the click.
        PlayerPrefs.Save();
    }
}
