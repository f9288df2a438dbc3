/*
 * Runs one upgrade row of the company-upgrade screen, drawing on the shared SpolkaUlepszenia point
 * pool. Each frame Update enables the button only when the pool covers the price, the level is
 * within maksymalnyPoziom and the rank is Prezes or ZastepcaPrezesa, and it refreshes the labels.
 * Ulepsz spends the points, logs the upgrade and starts the pulse animations. Start must run
 * first, since it sets bonus and rectTransform.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Analytics;

public class UlepszenieSpolki : MonoBehaviour {

    public UlepszenieSpolkiDane dane;
    public Text nazwaPoziom;
    public Text iloscPunktowText;
    public Button ulepszButton;
    public int maksymalnyPoziom;
    public Text bonus;
    public string napisPoczatkowy;
    public string napisKoncowy;
    public int ilosc;
    public Text poziom;

    private bool isGood = false;
    private RectTransform rectTransform;

    void Start()
    {
        // Replaces whatever was assigned to bonus with the Text on the third child, so this row
        // depends on its child order.
        bonus = gameObject.transform.GetChild(2).GetComponent<Text>();
        bonus.text = Tlumaczenia.instancja.Tlumaczenie("Bonus:") +" "+ Tlumaczenia.instancja.Tlumaczenie(dane.nazwa);
        rectTransform = poziom.gameObject.GetComponent<RectTransform>();
    }

    public void Ulepsz()
    {
        // The level rises before the points are spent, but the cost taken is the dane.cena held
        // before dane.Cena() runs below.
        dane.poziom++;

        SpolkaUlepszenia.instancja.dostepnePunkty -= dane.cena;
        // These three lists grow together, so the same index in each describes one upgrade: its
        // name, its new level and the points left.
        SpolkaUlepszenia.instancja.ulepszenia.Add(dane.nazwa);
        SpolkaUlepszenia.instancja.poziomy.Add(dane.poziom);
        SpolkaUlepszenia.instancja.punkty.Add(SpolkaUlepszenia.instancja.dostepnePunkty);

        bonus.text = Tlumaczenia.instancja.Tlumaczenie("Bonus:") + " " + Tlumaczenia.instancja.Tlumaczenie(dane.nazwa);
        nazwaPoziom.text = Tlumaczenia.instancja.Tlumaczenie(dane.opis) + " " + napisPoczatkowy+ilosc+napisKoncowy;
        
        SpolkaUlepszenia.instancja.dostepnePunktyText.text = Tlumaczenia.instancja.Tlumaczenie("Dostępne punkty:") + " " + SpolkaUlepszenia.instancja.dostepnePunkty;
        dane.Cena();

        StartCoroutine(PulsowanieTekst());
        StartCoroutine(SpolkaUlepszenia.instancja.PulsowanieDostepnePunkty());
        if (FunkcjeUnityAnalytics.instancja.WybudowanoOstatnieStanowisko())
        {
            Analytics.CustomEvent("Ulepszenie spółki");
        }
    }

    void Update()
    {
        // Because the level may equal the maximum, one more upgrade is allowed: with
        // maksymalnyPoziom 3 and level 3 the button works, and level 4 then shows MAX.
        if (SpolkaUlepszenia.instancja.dostepnePunkty >= dane.cena && dane.poziom <= maksymalnyPoziom)
        {
            if (Gra.instancja.ranga == Ranga.Prezes || Gra.instancja.ranga == Ranga.ZastepcaPrezesa)
            {
                ulepszButton.interactable = true;
            }
            else
            {
                ulepszButton.interactable = false;
            }
        }
        else
        {
            ulepszButton.interactable = false;
        }

        nazwaPoziom.text = Tlumaczenia.instancja.Tlumaczenie(dane.opis) + " " +napisPoczatkowy + ilosc + napisKoncowy;

        if (dane.poziom <= maksymalnyPoziom)
        {
            iloscPunktowText.text = dane.cena.ToString() + " " + Tlumaczenia.instancja.Tlumaczenie("PKT");
        }

        else
        {
            iloscPunktowText.text = Tlumaczenia.instancja.Tlumaczenie("MAX");
        }

        // The shown bonus is (level - 1) * ilosc, so level 3 with ilosc 5 shows 10, and level 1
        // shows nothing.
        if (dane.poziom - 1 == 0)
        {
            poziom.text = string.Empty;
        }

        else
        {
            poziom.text = napisPoczatkowy + ((dane.poziom - 1) * ilosc) + napisKoncowy;
        }
    }

    IEnumerator PulsowanieTekst()
    {
        // isGood blocks a second pulse from starting while one is running, so rapid clicks don't
        // stack scale changes.
        if (!isGood)
        {
            isGood = true;

            float hrs = 1;
            // Scale rises from 1 by 0.05 per frame to 1.5, then falls back, so the pulse's length
            // depends on the frame rate.
            while (hrs < 1.5f)
            {
                rectTransform.localScale = new Vector3(hrs, hrs, 1);
                hrs += 0.05f;
                yield return null;
            }
            float hss = 1.5f;
            while (hss >= 1)
            {
                rectTransform.localScale = new Vector3(hss, hss, 1);
                hss -= 0.05f;
                yield return null;
            }
            isGood = false;
        }
    }
}
