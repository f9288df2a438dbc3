using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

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
            StartCoroutine(WyslijInformacjeOBankructwie());
        }
        
        if(PlayerPrefs.GetString("Zbankrutowal") == "tak")
        {
            DodajWiadomosc("/1/ zbankrutował i zaczął grę od nowa.",true,false,Gra.instancja.nick);
            // The flag is cleared and saved right away so the bankruptcy note is posted only once,
            // not again on the next start.
            PlayerPrefs.SetString("Zbankrutowal","nie");
            PlayerPrefs.Save();
            StartCoroutine(WyslijInformacjeOBankructwie());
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
        StartCoroutine(CzyKtosZbankrutowal());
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
}
