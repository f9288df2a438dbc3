using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Analytics;

public partial class Ranking : MonoBehaviour
{
	public class Wiersz
	{
        public ulong iloscPunktow;
        public Wiersz(ulong iloscPunktow)
        {
			this.iloscPunktow = iloscPunktow;
        }
	}



	public static Ranking instancja;
	public GameObject ranking;
	public GameObject panel;
	public GameObject wiersz;
	public GameObject wlaczonaZakladkaPieniadze;
    public GameObject wylaczonaZakladkaPieniadze;
	public GameObject wlaczonaZakladkaFani;
    public GameObject wylaczonaZakladkaFani;
    public GameObject wlaczonaZakladkaSpolki;
    public GameObject wylaczonaZakladkaSpolki;
	public Text drugaKolumna;
	public Text trzeciaKolumna;
	public Image czwartaKolumna;
	public Sprite pieniadze;
	public Sprite fani;
	List<GameObject> pola;
	GameObject mojWiersz;
	public Font czcionka;
	public ScrollRect scrollRect;
	GameObject szablonWiersza;
	public List<Sprite> flagi;
    public GameObject scrollBar;
    public Image panelImage;

    public Text liczbaPorzadkowaGracz;
    public Text nazwaLubNickGracz;
    public Image flagaGracz;
    public Text liczebnoscSpolkaGracza;
    public Text faniLubPieniadzeGracz;
    public GameObject wierszGracz;
    public RectTransform panelRectTransform;
    public GameObject tlo;

	// Start is called before the first frame update
	void Start()
	{
		instancja = this;
	}

    public void Pieniadze()
    {
        // Only the money tab turns the background on; the other tabs leave it in its current
        // state.
        tlo.SetActive(true);
        wlaczonaZakladkaPieniadze.SetActive(true);
        wylaczonaZakladkaPieniadze.SetActive(false);
        wlaczonaZakladkaFani.SetActive(false);
        wylaczonaZakladkaFani.SetActive(true);
        wlaczonaZakladkaSpolki.SetActive(false);
        wylaczonaZakladkaSpolki.SetActive(true);
        OtworzRanking("pieniadze");
    }

    public void Fani()
    {
        wlaczonaZakladkaPieniadze.SetActive(false);
        wylaczonaZakladkaPieniadze.SetActive(true);
        wlaczonaZakladkaFani.SetActive(true);
        wylaczonaZakladkaFani.SetActive(false);
        wlaczonaZakladkaSpolki.SetActive(false);
        wylaczonaZakladkaSpolki.SetActive(true);
        OtworzRanking("fani");
    }

    public void Spolki()
    {
        wlaczonaZakladkaPieniadze.SetActive(false);
        wylaczonaZakladkaPieniadze.SetActive(true);
        wlaczonaZakladkaFani.SetActive(false);
        wylaczonaZakladkaFani.SetActive(true);
        wlaczonaZakladkaSpolki.SetActive(true);
        wylaczonaZakladkaSpolki.SetActive(false);
        OtworzRanking("spolki");
    }

    public void ZamknijRanking()
    {
        ranking.SetActive(false);
        ((RectTransform)ranking.transform.GetChild(1)).anchoredPosition = new Vector2(1200f, 20f);
    }

    IEnumerator PoUlamkuSekundy()
    {
        yield return new WaitForSeconds(1f/60f);
        // Brings back the window OtworzRanking moved up and hid while the rows were built.
        ((RectTransform)ranking.transform.GetChild(1)).transform.localPosition -= new Vector3(0, 1000, 0);
        ((RectTransform)ranking.transform.GetChild(1)).gameObject.SetActive(true);
        StartCoroutine(AnimacjaOkien.instancja.Okno((RectTransform)ranking.transform.GetChild(1), true));
    }

    private void PanelZMoimWynikiem()
    {
        wierszGracz.SetActive(true);
        // With the own row shown the panel's lower edge stays at 0; without it the edge drops 40
        // to fill that space.
        panelRectTransform.offsetMin = new Vector2(0f, 0f);
    }

    private void PanelBezMojegoWyniku()
    {
		wierszGracz.SetActive(false);
        panelRectTransform.offsetMin = new Vector2(0f, -40f);
	}

    public void OtworzRanking(string stat)
    {
        ranking.SetActive(true);

        ((RectTransform)ranking.transform.GetChild(1)).transform.localPosition += new Vector3(0, 1000, 0);
        ((RectTransform)ranking.transform.GetChild(1)).gameObject.SetActive(false);
        StartCoroutine(PokazRankingPosortowany(stat));

        // The event is sent only after the last stand is built.
        if (FunkcjeUnityAnalytics.instancja.WybudowanoOstatnieStanowisko())
        {
            Analytics.CustomEvent("Wejście w ranking");
        }
    }

#if FIREBASE_RANKING // pasted from another program: FirebaseObiektyController, Gracz, KrajeWidok, FunkcjePomocniczeProsteTeksty and TweenFacade exist nowhere; the ranking loads in PokazRankingPosortowany (Ranking.SortedRankingDisplay.cs)
	IEnumerator PobierzRanking(string stat)
    {
        // Waits while another load holds the flag, so two openings never rebuild the rows at the
        // same time; the flag is set again right after, and only the end of this coroutine clears
        // it.
        while (FirebaseObiektyController.instancja.pobieranieRankingu == true)
        {
            yield return null;
        }

        FirebaseObiektyController.instancja.pobieranieRankingu = true;

        List<Gracz> ranking = FirebaseObiektyController.instancja.graczeNaPlanszy;

        if (stat == "pieniadze")
        {
            wlaczonaZakladkaPieniadze.SetActive(true);
            wylaczonaZakladkaPieniadze.SetActive(false);
            wlaczonaZakladkaFani.SetActive(false);
            wylaczonaZakladkaFani.SetActive(true);
            wlaczonaZakladkaSpolki.SetActive(false);
            wylaczonaZakladkaSpolki.SetActive(true);
        }
        else if (stat == "fani")
        {
            wlaczonaZakladkaPieniadze.SetActive(false);
            wylaczonaZakladkaPieniadze.SetActive(true);
            wlaczonaZakladkaFani.SetActive(true);
            wylaczonaZakladkaFani.SetActive(false);
            wlaczonaZakladkaSpolki.SetActive(false);
            wylaczonaZakladkaSpolki.SetActive(true);
        }
        else if (stat == "spolki")
        {
            wlaczonaZakladkaPieniadze.SetActive(false);
            wylaczonaZakladkaPieniadze.SetActive(true);
            wlaczonaZakladkaFani.SetActive(false);
            wylaczonaZakladkaFani.SetActive(true);
            wlaczonaZakladkaSpolki.SetActive(true);
            wylaczonaZakladkaSpolki.SetActive(false);
        }
        else
        {
            wlaczonaZakladkaPieniadze.SetActive(false);
            wylaczonaZakladkaPieniadze.SetActive(false);
            wlaczonaZakladkaFani.SetActive(true);
            wylaczonaZakladkaFani.SetActive(true);
            wlaczonaZakladkaSpolki.SetActive(true);
            wylaczonaZakladkaSpolki.SetActive(false);
        }

		if (pola != null)
		{
			foreach (GameObject pole in pola.ToArray())
				Destroy(pole);
			pola.Clear();
		}

		// The list scrolls to the top before the new rows are built, and again when the tween
		// ends, after the layout has changed.
		ScrollBarGora();
		pola = new List<GameObject>();

		// The template copy is made once and then kept for later openings.
		if (szablonWiersza == null) szablonWiersza = Instantiate(wiersz);

		List<Wiersz> wiersze = new List<Wiersz>();

        Gracz mojGracz = null;

        foreach (Gracz gracz in ranking) 
        {
			Wiersz wiersz = new Wiersz(0);

			if (stat == "pieniadze") 
            {
				wiersz.iloscPunktow = gracz.pojemnoscPortfela;
			}
			else if (stat == "fani") 
            {
				wiersz.iloscPunktow = 0;
			}
			else if (stat == "spolki") 
            {
				wiersz.iloscPunktow = 0;
			}
			wiersze.Add(wiersz);

            if (gracz.id == FirebaseObiektyController.instancja.idAktualnegoGracza) 
            {
				mojGracz = gracz;
			}
		}

		int pozycja = 1;
		pozycja = 1;

        if (FirebaseObiektyController.instancja.aktualnyGracz != null)
        {
            // Falls back to the current player when they are not on the list, but the own row
            // below still needs a non-empty list, so an empty ranking always hides it.
            if (mojGracz == null || ranking.Count == 0)
            {
                Gracz gracz = FirebaseObiektyController.instancja.aktualnyGracz;
				mojGracz = gracz;
            }
        }

		if (stat == "pieniadze")
		{
            if (mojGracz != null && ranking.Count != 0)
            {
                PanelZMoimWynikiem();

                liczebnoscSpolkaGracza.text = FunkcjePomocniczeProsteTeksty.RozdzielajTysiace(FirebaseObiektyController.instancja.iloscSpolekAktualnegoGracza);
                faniLubPieniadzeGracz.text = FunkcjePomocniczeProsteTeksty.RozdzielajTysiace(FirebaseObiektyController.instancja.aktualnyGracz.pojemnoscPortfela);
                liczbaPorzadkowaGracz.text = ""+FirebaseObiektyController.instancja.pozycjaAktualnegoGraczaWRankingu;
                ZmienWygladTekstu(nazwaLubNickGracz);
                ZmienWygladTekstu(faniLubPieniadzeGracz);
                ZmienWygladTekstu(liczbaPorzadkowaGracz);
                flagaGracz.sprite = flagi[KrajeWidok.instancja.ZnajdzIndeksFlagi(FirebaseObiektyController.instancja.aktualnyGracz.kraj)];
                // The name is looked up by position minus one in graczeNaPlanszy, so it relies on
                // that list being sorted the same way as the stored position; a position outside
                // the list falls back to the current player's own name.
                nazwaLubNickGracz.text = NazwaGraczaNaPozycji();
            }
            else
            {
                PanelBezMojegoWyniku();
            }
            pozycja = 1;
        }
        else if (stat == "fani")
        {
            if (mojGracz != null && ranking.Count != 0)
            {
                PanelZMoimWynikiem();

                liczebnoscSpolkaGracza.text = FunkcjePomocniczeProsteTeksty.RozdzielajTysiace(FirebaseObiektyController.instancja.iloscSpolekAktualnegoGracza);
                faniLubPieniadzeGracz.text = FunkcjePomocniczeProsteTeksty.RozdzielajTysiace(FirebaseObiektyController.instancja.aktualnyGracz.fani);
                liczbaPorzadkowaGracz.text = "" + FirebaseObiektyController.instancja.pozycjaAktualnegoGraczaWRankingu;
                ZmienWygladTekstu(nazwaLubNickGracz);
                ZmienWygladTekstu(faniLubPieniadzeGracz);
                ZmienWygladTekstu(liczbaPorzadkowaGracz);
                flagaGracz.sprite = flagi[KrajeWidok.instancja.ZnajdzIndeksFlagi(FirebaseObiektyController.instancja.aktualnyGracz.kraj)];
                nazwaLubNickGracz.text = NazwaGraczaNaPozycji();
            }
            else
            {
                PanelBezMojegoWyniku();
            }
            pozycja = 1;
        }
        else if (stat == "spolki")
        {
            if (mojGracz != null && ranking.Count != 0)
            {
                PanelZMoimWynikiem();
                pozycja = FirebaseObiektyController.instancja.pozycjaAktualnegoGraczaWRankingu;

                liczebnoscSpolkaGracza.text = FunkcjePomocniczeProsteTeksty.RozdzielajTysiace(FirebaseObiektyController.instancja.iloscSpolekAktualnegoGracza);
                faniLubPieniadzeGracz.text = FunkcjePomocniczeProsteTeksty.RozdzielajTysiace(FirebaseObiektyController.instancja.pieniadzeAktualnego);
                liczbaPorzadkowaGracz.text = "" + FirebaseObiektyController.instancja.pozycjaAktualnegoGraczaWRankingu;
                ZmienWygladTekstu(nazwaLubNickGracz);
                ZmienWygladTekstu(faniLubPieniadzeGracz);
                ZmienWygladTekstu(liczebnoscSpolkaGracza);
                ZmienWygladTekstu(liczbaPorzadkowaGracz);
                flagaGracz.sprite = flagi[KrajeWidok.instancja.ZnajdzIndeksFlagi(FirebaseObiektyController.instancja.aktualnyGracz.kraj)];
                nazwaLubNickGracz.text = NazwaGraczaNaPozycji();
            }
            else
            {
                PanelBezMojegoWyniku();
            }
        }

		int j = 1;
		// Each row pairs with the first item of wiersze, which is then removed, so the list must
		// hold at least as many items as pola; one row is made here for each item.
		for (int i = 0; i < wiersze.Count; i++) pola.Add(Instantiate(szablonWiersza, panel.transform));
		foreach (GameObject pole in pola.ToArray())
		{
			// Row names read like "Miejsce 3: 1500", with the place counted from 1 and the points
			// taken from the same index.
			pole.name = "Miejsce "+j+": "+wiersze[0].iloscPunktow;
			wiersze.RemoveAt(0);
			j++;
		}

        // Clearing the flag here lets the next waiting call go on; if any step above throws, the
        // flag stays set and later calls wait for good.
        FirebaseObiektyController.instancja.pobieranieRankingu = false;
        this.ranking.transform.GetChild(1).gameObject.SetActive(true);
        this.ranking.transform.GetChild(1).gameObject.SetActive(true);
        TweenFacade.ruchHermesaTween(this.ranking.transform.GetChild(1).gameObject, new Vector2(1200f, 20f), 0.5f, new Vector2(1109f, 18.24f), 0.5f, delegate {
            ScrollBarGora();
        });
    }

	private string NazwaGraczaNaPozycji()
	{
		int p = FirebaseObiektyController.instancja.pozycjaAktualnegoGraczaWRankingu;
		List<Gracz> lista = FirebaseObiektyController.instancja.graczeNaPlanszy;
		return (p >= 1 && p <= lista.Count) ? lista[p - 1].nazwa : FirebaseObiektyController.instancja.aktualnyGracz.nazwa;
	}
#endif

	public int TaSamaIloscPunktow(ulong punkty, List<ulong> wiersze)
	{
		// The list is turned around, counted and turned back, so the caller gets it in its first
		// order but it changes while the loop runs.
		wiersze.Reverse();
		// Starts at -1, so it gives how many other items from the end match: with points 5 and
		// list 7,5,5 it returns 1, and with no match at the end it returns -1.
		int j = -1;
		foreach (ulong iloscPunktow in wiersze)
		{
			if (punkty == iloscPunktow) 
            {
				j++;
			}
			else 
            {
				break;
			}
		}
		wiersze.Reverse();

		return j;
	}
	
	void ScrollBarGora()
    {
		// A normalized value of 1 is the top of a vertical ScrollRect and 0 is the bottom.
		scrollRect.verticalNormalizedPosition = 1f; //gora to 1
	}

	void ZmienScrollBar(RectTransform elem)
    {
		// The layout is refreshed first so that the element's position is up to date before it is
		// read.
		Canvas.ForceUpdateCanvases();

		panel.GetComponent<RectTransform>().anchoredPosition = (Vector2)scrollRect.transform.InverseTransformPoint(panel.GetComponent<RectTransform>().position)
			- (Vector2)scrollRect.transform.InverseTransformPoint(elem.position + new Vector3(0,175f,0));
	}

    void ZmienWygladTekstu(Text tekst)
    {
		tekst.color = new Color(1f, 0.592f, 0f);
		tekst.font = czcionka;
		// A new Shadow is added on every call, and this runs each time a tab opens, so the same
		// text collects more shadows over time.
		tekst.gameObject.AddComponent<Shadow>();
		RectTransform rt = tekst.gameObject.GetComponent<RectTransform>();
		// Each call pushes the box 10 units further down and up, so repeated openings keep making
		// the text area taller.
		rt.offsetMin = new Vector2(rt.offsetMin.x, rt.offsetMin.y - 10);
		rt.offsetMax = new Vector2(rt.offsetMax.x, rt.offsetMax.y + 10);
	}
}
