using UnityEngine;
using System;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// Fills one candidate card's UI from a PracownikDane record and keeps that record for hiring.
/// Zatrudnij reads it back, so WyswietlInformacjePracownika must run on the card before any hire.
/// </summary>
public class Pracownik : MonoBehaviour
{
    public Text imieNazwiskoText;
    public Text stazText;
    public TextMeshProUGUI pensjaText;
    public Text cechaText;
    public GameObject cechaZPoraDnia;
    public Image cecha2Image;

    public Image zdjeciePracownika;

    private PracownikDane Pracownik2;

    public Button zatrudnij;
    public Text zatrudnijText;
    public GameObject zatrudnijTylkoTekst;
    public GameObject zatrudnijWaluta;
    private PracownikDane Informacje;
    public bool waluta;
    /// <summary>
    /// Found on first display by walking the child hierarchy, then cached for later calls.
    /// </summary>
    Text ilośćCechy2;

    public Image blysk;
    /// <summary>
    /// Picks what the trait area shows. Stanowisko "Konserwator" overrides cecha1. With cecha1 == 2
    /// the text is swapped for a time-of-day icon chosen by cecha2. Any cecha1 not listed, such as
    /// 0 or 7, falls through to "Emeryt".
    /// </summary>
    void WyswietlCeche(PracownikDane Pracownik, int cecha1, int cecha2)
    {
        // Both views are reset first so a card reused after a cecha1 == 2 worker does not keep the
        // icon panel showing.
        cechaText.gameObject.SetActive(true);
        cechaZPoraDnia.SetActive(false);
        if (Pracownik != null && Pracownik.stanowisko == "Konserwator")
        { cechaText.text = Tlumaczenia.instancja.Tlumaczenie("Cecha:") + " " + Tlumaczenia.instancja.Tlumaczenie("Konserwator"); }
        else if (cecha1 == 1)
        {
            cechaText.text = Tlumaczenia.instancja.Tlumaczenie("Cecha:") + " " + Tlumaczenia.instancja.Tlumaczenie("Szybkość");
        }
        else if (cecha1 == 2)
        {
            cechaText.gameObject.SetActive(false);
            cechaZPoraDnia.SetActive(true);
            if (cecha2 == 1)
            {
                cecha2Image.sprite = PanelLiczniki.instancja.slonce;
            }
            else if (cecha2 == 2)
            {
                cecha2Image.sprite = PanelLiczniki.instancja.slonceChmury;
            }
            else
            {
                // Any cecha2 other than 1 or 2 gives the moon sprite.
                cecha2Image.sprite = PanelLiczniki.instancja.ksiezyc;
            }
        }
        else if (cecha1 == 3)
        {
            cechaText.text = Tlumaczenia.instancja.Tlumaczenie("Cecha:") + " " + Tlumaczenia.instancja.Tlumaczenie("Wytrzymałość");
        }
        else if (cecha1 == 4)
        {
            cechaText.text = Tlumaczenia.instancja.Tlumaczenie("Cecha:") + " " + Tlumaczenia.instancja.Tlumaczenie("Precyzyjność");
        }
        else if (cecha1 == 5)
        {
            cechaText.text = Tlumaczenia.instancja.Tlumaczenie("Cecha:") + " " + Tlumaczenia.instancja.Tlumaczenie("Lojalność");
        }
        else if (cecha1 == 6)
        {
            cechaText.text = Tlumaczenia.instancja.Tlumaczenie("Cecha:") + " " + Tlumaczenia.instancja.Tlumaczenie("Wybitny");
        }
        else
        {
            cechaText.text = Tlumaczenia.instancja.Tlumaczenie("Cecha:") + " " + Tlumaczenia.instancja.Tlumaczenie("Emeryt");
        }

    }

    public void WyswietlInformacjePracownika(PracownikDane Pracownik)
    {
        // The caller must pass a non-null record, because its name is read here before any check.
        imieNazwiskoText.text = Pracownik.imieNazwisko;
        //czy to konserwator czy nie
        if (Pracownik != null && Pracownik.stanowisko == "Konserwator")
        {
            stazText.text = "";
        }

        else
        {
            stazText.text = Tlumaczenia.instancja.Tlumaczenie("Dostępne szkolenia:") + " " + Pracownik.staz.ToString();
        }
       
        pensjaText.text = Pracownik.pensjaOstateczna.ToString() + " " + Gra.instancja.banknotGrafika;

        if (Pracownik.stanowisko == "Konserwator")
        {
            zdjeciePracownika.sprite = DzialPersonalny.instancja.zdjecieKonserwator;
        }
        else
        {
            // Non-maintenance workers with cecha 7, the same value that reaches the "Emeryt"
            // label, get the retiree photo.
            if (Pracownik.cecha == 7)
            {
                zdjeciePracownika.sprite = DzialPersonalny.instancja.zdjecieEmeryt;
            }
            else
            {
                zdjeciePracownika.sprite = DzialPersonalny.instancja.zdjeciePracownik;
            }
        }


        WyswietlCeche(Pracownik, Pracownik.cecha, Pracownik.cecha2);
        Informacje = Pracownik;
        if (ilośćCechy2 == null)
        {
            // This is the second child of cechaText's parent, then that child's third child.
            // Reordering those objects breaks the lookup.
            ilośćCechy2 = cechaText.transform.parent.transform.GetChild(1).transform.GetChild(2).gameObject.GetComponent<Text>();
        }

        ilośćCechy2.text= Pracownik.cecha2Ilosc.ToString() +"%";

       
    }

    /// <summary>
    /// Returns the same day when it is already Monday. For Wednesday (3) it adds (1 - 3 + 7) % 7 =
    /// 5 days; for Monday it adds 0. The time of day is kept.
    /// </summary>
    DateTime NastepnyPoniedzialek(DateTime from)
    {
        int daysToAdd = ((int) DayOfWeek.Monday - (int) from.DayOfWeek + 7) % 7;
        return from.AddDays(daysToAdd);
    }
    public void Zatrudnij(bool waluta)
    {

        if (waluta == true)
        {
            Gra.instancja.ZaplacKrysztalami(DzialPersonalny.instancja.cenaPracownikaZaWalute, false, false);
            AnimacjaPlatnosci.instancja.WlaczAnimacje(DzialPersonalny.instancja.cenaPracownikaZaWalute.ToString(), Color.red,false);
        }
        Informacje.dataOdbioruStazu = PanelLiczniki.instancja.czasWGrze;
        // One day is added first so a hire on a Monday gets the following Monday, not today. The
        // payday is therefore 1 to 7 days after czasWGrze.
        Informacje.najblizszaWyplata = NastepnyPoniedzialek(PanelLiczniki.instancja.czasWGrze.AddDays(1));
        // Both dates share the time of day, so TotalDays is a whole number from 1 to 7 (days to
        // payday, not just to tomorrow).
        int DniDoJutra = Convert.ToInt32((Informacje.najblizszaWyplata - PanelLiczniki.instancja.czasWGrze).TotalDays);
        // The first wage is prorated by days until payday. For example, pensja 700 hired on a
        // Friday gives 3 days and 700 * 3 / 7 = 300.
        PlayerPrefs.SetFloat("Pierwsza Wyplata " + Informacje.numerPracownik, ((float)Informacje.pensja) * (float)DniDoJutra / 7f);
        PlayerPrefsManager.Save();
        DzialPersonalny.instancja.zatrudnieni.Add(new Zatrudniony(Informacje.stanowisko, Informacje.zmiana, Informacje));
        

        // This key per position and shift holds the hired worker's number.
        PlayerPrefs.SetInt("Zatrudniony " + Informacje.stanowisko + " " + Informacje.zmiana, Informacje.numerPracownik);
        PlayerPrefs.Save();
        if (Informacje.stanowisko != "Konserwator")
        {
            DzialPersonalny.instancja.Zatrudnij(Informacje, Informacje.stanowisko, Informacje.zmiana);
     
        }
        else
        {
            // Maintenance workers are stored by shift index in Konserwatorzy instead of going
            // through DzialPersonalny.Zatrudnij.
            DzialPersonalny.instancja.Konserwatorzy[Informacje.zmiana] = Informacje;
            DzialPersonalny.instancja.WlaczBlyskDlaKonserwatora();
        }
        Informacje.ZapiszPracownikaDoPlayerPrefs();
        PlayerPrefsManager.Save();

        // Runs after saving: the achievement counter goes up by one, the hiring panel closes, and
        // a new candidate set is generated.
        Osiagniecia.instancja.DodajIlosc("Posiadaj 15 pracowników", 1);
        DzialPersonalny.instancja.ZamknijZatrudnianie();
        DzialPersonalny.instancja.DodajNowychPracownikow();
    }
}
