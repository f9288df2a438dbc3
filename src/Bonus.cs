/*
 * Runs one upgrade whose level is stored in PlayerPrefs under the key nazwa. Start builds the
 * price list, shows either the next price or the max marker, and one second later adds itself to
 * Bonusy.instancja.wszystkieBonusy. While the Bonusy window is open, Update enables the button
 * only if a price is shown and Gra.instancja.Waluta covers it. Buying passes that price to
 * Gra.instancja.ZaplacKrysztalami, raises the stored level, refreshes the display and pulses the
 * level text.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Bonus : MonoBehaviour
{
    public Text poziom;
    public Button przycisk;
    public Text cenaText;
    public GameObject cena;
    public GameObject max;
    public string nazwa;
    public int cenaPoczatkowa;
    public int maksymalnyPoziom;
    /// <summary>
    /// Indexed by level: ceny[n] is the price of the next purchase at level n.
    /// </summary>
    private List<int> ceny;
    public bool cenaStala;
    public bool cenaRazyDwa;
    public bool cenaPlusDwa;
    public bool cenaPlusCztery;
    public string napisPoczatkowy;
    public string napisKoncowy;
    public int ilosc;
    private bool zmniejszony;

    void Start()
    {
        UstalCeny();
        SprawdzMaksymalnyPoziom();
        Invoke("DodajBonusNaListe", 1f);
    }

    void Update()
    {
        if (Bonusy.instancja.oknoOtwarte)
        {
            // The stored level indexes the price list, so at maxed levels the button is disabled
            // by cena being inactive.
            przycisk.interactable = cena.activeInHierarchy && !(Gra.instancja.Waluta < ceny[PlayerPrefs.GetInt(nazwa, 0)]);
        }
    }

    private void SprawdzMaksymalnyPoziom()
    {
        int level = PlayerPrefs.GetInt(nazwa, 0);

        // A level of maksymalnyPoziom or more counts as maxed.
        if (level > maksymalnyPoziom - 1)
        {
            cena.SetActive(false);
            max.SetActive(true);

        }
        else
        {
            cena.SetActive(true);
            max.SetActive(false);
            cenaText.text = ceny[PlayerPrefs.GetInt(nazwa, 0)].ToString();
        }

        if (level == 0)
            poziom.text = string.Empty;
        else
            poziom.text = napisPoczatkowy + (level * ilosc) + napisKoncowy;
    }

    public void PrzyciskDodajPoziom()
    {
        Gra.instancja.ZaplacKrysztalami(ceny[PlayerPrefs.GetInt(nazwa, 0)],false,true);

        PlayerPrefs.SetInt(nazwa, PlayerPrefs.GetInt(nazwa, 0) + 1);
        PlayerPrefs.Save();

        SprawdzMaksymalnyPoziom();
        StartCoroutine(PulsowanieTekst());
    }


    private void UstalCeny()
    {
        ceny = new List<int>();
        ceny.Add(cenaPoczatkowa);

        for (int i = 1; i < maksymalnyPoziom + 1; i++)
        {
            // The first true flag wins. For example, cenaPoczatkowa 5, maksymalnyPoziom 3 and
            // cenaRazyDwa give 5, 10, 20, 40.
            if (cenaStala)
                ceny.Add(ceny[i - 1]);
            else if (cenaRazyDwa)
                ceny.Add(ceny[i - 1] * 2);
            else if (cenaPlusDwa)
                ceny.Add(ceny[i - 1] + 2);
            else if (cenaPlusCztery)
                ceny.Add(ceny[i - 1] + 4);
        }
    }

    private void DodajBonusNaListe()
    {
        Bonusy.instancja.wszystkieBonusy.Add(this);
    }

    IEnumerator PulsowanieTekst()
    {
        zmniejszony = true;
        RectTransform text = poziom.GetComponent<RectTransform>();

        // Each frame grows the scale by 0.05 up to about 1.5, then the second loop shrinks it back
        // to about 1.
        for (float i = 1; i < 1.5f; i += 0.05f)
        {
            text.localScale = new Vector3(i, i, 1f);
            yield return null;
        }
        for (float i = 1.5f; i >= 1f; i -= 0.05f)
        {
            text.localScale = new Vector3(i, i, 1f);
            yield return null;
        }

        zmniejszony = false;
    }

}
