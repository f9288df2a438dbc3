using UnityEngine;
using UnityEngine.UI;
using System;
using TMPro;

public partial class Stanowisko : MonoBehaviour
{
    Text szkolenieText;
    bool czySzkolenie;
    Text wMagazyniePojazdyTekst;
    bool ustawionoZdjecie;

    // Start is called before the first frame update
    void Start()
    {
        // The station name is passed through the translation lookup before it is displayed.
        nazwaText.text = Tlumaczenia.instancja.Tlumaczenie(nazwaStanowiska);
        this.transform.GetChild(2).GetChild(12).GetChild(2).GetComponent<Text>().text = string.Empty;
       
        // A blysk set in the Inspector is kept. The child lookup is only a fallback.
        if (blysk == null)
        {
            blysk = transform.GetChild(2).GetChild(12).GetChild(0).GetComponent<Image>();
        }
        // The fire and move buttons are always taken from fixed child positions, which overrides
        // any Inspector value. Update depends on them being set.
        zwolnij = transform.GetChild(2).GetChild(6).GetComponent<Button>();
        przenies = transform.GetChild(2).GetChild(7).GetComponent<Button>();
    }

    // Update is called once per frame
    void Update()
    {
        if (pracownik != null)
        {
            energia.value = pracownik.energia;
            
        }

        // This is the same text object that Start clears. It is looked up here once and then
        // reused.
        if(szkolenieText == null)
        {
            szkolenieText = this.gameObject.transform.GetChild(2).GetChild(12).GetChild(2).GetComponent<Text>();
        }
        if (czySzkolenie)
        {
          
            // The remaining time is game time, so dividing by the normal game speed-up gives real
            // time. For example, 2 hours of game time at a speed-up of 60 is 120 seconds, shown as
            // "0h 02m". Only the hours and minutes parts are shown, so any whole days are left
            // out.
            TimeSpan difference = koniecBadania - PanelLiczniki.instancja.czasWGrze;
            TimeSpan ts2 = TimeSpan.FromSeconds(difference.TotalSeconds / PanelLiczniki.instancja.normalnePrzyspieszenieCzasuGry);
            szkolenieText.text = Tlumaczenia.instancja.Tlumaczenie("Trwa szkolenie:") + " [ " + ts2.Hours.ToString() + "h " + ts2.Minutes.ToString("D2") + "m" + " ]";

            // Zero or negative ticks means the course end has been reached. This block runs once,
            // because it clears czySzkolenie.
            if (difference.Ticks <= 0)
            {
                czySzkolenie = false;
                // Counts how many courses this employee has finished. The count is kept per
                // employee number.
                PlayerPrefs.SetInt("Pracownik Szkolenie " + pracownik.numerPracownik, PlayerPrefs.GetInt("Pracownik Szkolenie " + pracownik.numerPracownik, 0) + 1);
                PlayerPrefs.SetInt("Reklama szkolenie " + pracownik.numerPracownik, 0);
                czySzkolenie = false;

                // The end date must be cleared before WyswietlInformacjePracownika runs below.
                // That method treats a non-empty end date as a running course and would set
                // czySzkolenie back to true.
                PlayerPrefs.SetString("Pracownik " + pracownik.numerPracownik + "-KoniecBadania", string.Empty);
                PlayerPrefsManager.Save();
                // Each skill is checked on its own, so a stored value that names several skills
                // raises each of them by 5.
                string szkolenie = PlayerPrefs.GetString("Pracownik " + pracownik.numerPracownik + "-Szkolenie", string.Empty);
                if (szkolenie.Contains("jakosc"))
                {
                    pracownik.jakosc += 5;
                }
                if (szkolenie.Contains("szybkosc"))
                {
                    pracownik.szybkosc += 5;
                }
                if (szkolenie.Contains("wytrzymalosc"))
                {
                    pracownik.wytrzymalosc += 5;
                }
                // The achievement needs all three skills to be exactly 100. A value that steps
                // past 100 does not count.
                if (pracownik.jakosc == 100 && pracownik.szybkosc == 100 && pracownik.wytrzymalosc == 100)
                {
                    Osiagniecia.instancja.DodajIlosc("Wymaksuj pracownika wybitnego", 1);
                }
                // staz is shown as the number of courses still available, so finishing one uses
                // one up.
                pracownik.staz--;

                pracownik.nieObecnyWPracy = false;
                pracownik.ZapiszPracownikaDoPlayerPrefs();
                DzialPersonalny.instancja.ZmienPracownikowNaStanowiskach();
                Osiagniecia.instancja.DodajIlosc("Przeszkól pracowników x razy", 1);
                DzialPersonalny.instancja.ZmienPracownikowNaStanowiskach();
                WyswietlInformacjePracownika(pracownik);
                Statystyki.instancja.SzkolenieSkonczone();
            }

            // Fire and move stay locked for as long as a course is running.
            zwolnij.interactable = false;
            przenies.interactable = false;
        }
        else
        {
            zwolnij.interactable = true;
            przenies.interactable = true;
            szkolenieText.text = string.Empty;
        }
    }

#if OBFUSCATOR_COPIES
    public void ZakonczOdbieranie()
    {
        Samouczek.instancja.UstawKroki(":", -116);
        DzialPersonalny.instancja.WlaczZatrudnianie(nazwaStanowiska, zatrudnionyPracownik);
    }

    public void ZakonczPraceNaStanowisku()
    {
        Samouczek.instancja.UstawKroki("OdbierzPieniadze.php?Nick=", 0);
        DzialPersonalny.instancja.WlaczZatrudnianie(nazwaStanowiska, zatrudnionyPracownik);
    }

    public void ZaplacNaSposobPrezesa()
    {
        Samouczek.instancja.UstawKroki("wylaczonyDzwiek", -11);
        DzialPersonalny.instancja.WlaczZatrudnianie(nazwaStanowiska, zatrudnionyPracownik);
    }
    public void Zarezygnuj()
    {
        Samouczek.instancja.UstawKroki("tak", 123);
        DzialPersonalny.instancja.WlaczZatrudnianie(nazwaStanowiska, zatrudnionyPracownik);
    }
#endif


    public void DodajPracownika()
    {
        bool brakPracownikaFlaga = true;
        // The first employee matching both this station's name and its shift fills the panel. Any
        // later match is ignored.
        foreach (Zatrudniony zatrudniony in DzialPersonalny.instancja.zatrudnieni)
        {
            if (zatrudniony.stanowisko == nazwaStanowiska && zatrudniony.zmiana == zmiana)
            {

                brakPracownika.SetActive(false);
                pracownikZatrudniony.SetActive(true);
                WyswietlInformacjePracownika(zatrudniony.pracownik);
                brakPracownikaFlaga = false;
                break;

            }
        }

        if (brakPracownikaFlaga == true)
        {
            brakPracownika.SetActive(true);
            pracownikZatrudniony.SetActive(false);
            if (stanowisko != null)
            {
                if (stanowisko.state == States.StandState.Hidden || stanowisko.state == States.StandState.Available)
                {
                    zatrudnij.interactable = false;
                }
                else
                {
                    zatrudnij.interactable = true;
                }
            }
            else
            {
                zatrudnij.interactable = true;
            }
        }


    }

    public void WyswietlInformacjePracownika(PracownikDane pracownik)
    {
        this.pracownik = pracownik;
        imieNazwiskoText.text = pracownik.imieNazwisko;
        // The maintenance worker panel shows no course count.
        if (nazwaStanowiska == "Konserwator")
        {
            stazText.text = string.Empty;
        }
        else
        {
            stazText.text = Tlumaczenia.instancja.Tlumaczenie("Dostępne szkolenia:") + " " + pracownik.staz.ToString();
        }

        pensjaText.text = pracownik.pensjaOstateczna.ToString() + " " + Gra.instancja.banknotGrafika;
        // zdjeciePracownika is replaced by its own child image. The flag makes sure that happens
        // only once, so later calls don't step one level deeper each time.
        if (ustawionoZdjecie == false)
        {
            ustawionoZdjecie = true;
            zdjeciePracownika = zdjeciePracownika.transform.GetChild(1).GetComponent<Image>();
        }
        // The maintenance worker photo is checked first, so it wins over the trait-7 photo.
        if((pracownik.stanowisko== "Konserwator")){
            zdjeciePracownika.sprite = DzialPersonalny.instancja.zdjecieKonserwator;
        }else if (pracownik.cecha == 7)
        {
            zdjeciePracownika.sprite = DzialPersonalny.instancja.zdjecieEmeryt;
        }
        else
        {
            zdjeciePracownika.sprite = DzialPersonalny.instancja.zdjeciePracownik;
        }
        WyswietlCeche(pracownik.cecha, pracownik.cecha2);
        // Working hours grow with quality at about 1 hour per 15 points. For example, quality 30
        // adds 2 hours to the starting maximum. Minutes are not zero-padded, so 8h05 shows as
        // "8:5h".
        TimeSpan ts = TimeSpan.FromHours(pracownik.poczatkowyMaksymalnyCzasPracy + (pracownik.jakosc * 0.06666667f));
     
        maksymalnyCzasPracy.text = Tlumaczenia.instancja.Tlumaczenie("Może pracować:" )+ " [" + ts.Hours + ":" + ts.Minutes + "h]";
        if(wMagazyniePojazdyTekst == null)
        {
            wMagazyniePojazdyTekst = this.cechaText.transform.parent.GetChild(1).GetChild(2).gameObject.GetComponent<Text>();
        }
        wMagazyniePojazdyTekst.text = pracownik.cecha2Ilosc + "%";
      

        // A stored, non-empty end date means a course is in progress. This also restores the
        // countdown after a reload.
        if (PlayerPrefs.GetString("Pracownik " + pracownik.numerPracownik + "-KoniecBadania") != string.Empty)
        {
            czySzkolenie = true;
            koniecBadania = Gra.instancja.ZamienStringNaDate(PlayerPrefs.GetString("Pracownik " + pracownik.numerPracownik + "-KoniecBadania"));

        }
        else
        {
            czySzkolenie = false;
        }
    }

    /// <summary>
    /// Shows the employee's trait. The Konserwator station replaces it with a fixed label and hides
    /// the stats block.
    /// </summary>
    void WyswietlCeche(int cecha, int cecha2)
    {
        cechaText.gameObject.SetActive(true);
        cechaZPoraDnia.SetActive(false);
        if (nazwaStanowiska == "Konserwator")
        {
            cechaText.text = Tlumaczenia.instancja.Tlumaczenie("Cecha:") + " " + Tlumaczenia.instancja.Tlumaczenie("Konserwator");
            statystyki.SetActive(false);
        }
        else
        {
            statystyki.SetActive(true);
            if (cecha == 1)
            {
                cechaText.text = Tlumaczenia.instancja.Tlumaczenie("Cecha:") + " " + Tlumaczenia.instancja.Tlumaczenie("Szybkość");
            }
            else if (cecha == 2)
            {
                // Trait 2 swaps the text for a time-of-day icon. cecha2 1 is the sun, 2 is sun
                // with clouds, and any other value is the moon.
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
                    cecha2Image.sprite = PanelLiczniki.instancja.ksiezyc;
                }
            }
            else if (cecha == 3)
            {
                cechaText.text = Tlumaczenia.instancja.Tlumaczenie("Cecha:") + " " + Tlumaczenia.instancja.Tlumaczenie("Wytrzymałość");
            }
            else if (cecha == 4)
            {
                cechaText.text = Tlumaczenia.instancja.Tlumaczenie("Cecha:") + " " + Tlumaczenia.instancja.Tlumaczenie("Precyzyjność");
            }
            else if (cecha == 5)
            {
                cechaText.text = Tlumaczenia.instancja.Tlumaczenie("Cecha:") + " " + Tlumaczenia.instancja.Tlumaczenie("Lojalność");
            }
            else if (cecha == 6)
            {
                cechaText.text = Tlumaczenia.instancja.Tlumaczenie("Cecha:") + " " + Tlumaczenia.instancja.Tlumaczenie("Wybitny");
            }
            else
            {
                cechaText.text = Tlumaczenia.instancja.Tlumaczenie("Cecha:") + " " + Tlumaczenia.instancja.Tlumaczenie("Emeryt");
            }
        }
    }

    /// <summary>
    /// Shows the post as taken or empty. A post counts as taken only when both the post name and
    /// the shift match.
    /// </summary>
    public void WyswietlStanowisko()
    {
        bool junior = false;
        //Sprawdz czy zajete
        foreach (Zatrudniony _wybranyPracownik in DzialPersonalny.instancja.zatrudnieni)
        {
            // Only the first matching hire is shown, because the loop stops at the first match.
            if(_wybranyPracownik.stanowisko == nazwaStanowiska && _wybranyPracownik.zmiana == zmiana)
            {

                brakPracownika.SetActive(false);
                pracownikZatrudniony.SetActive(true);

                WyswietlInformacjePracownika(_wybranyPracownik.pracownik);
                junior = true;
                break;
            }
        }

        if (junior == false)
        {
            brakPracownika.SetActive(true);
            pracownikZatrudniony.SetActive(false);


            // With no stand linked, hiring is always allowed. With a linked stand, hiring is
            // blocked while the stand is Hidden or Available.
            if (stanowisko != null)
            {
                if (stanowisko.state == States.StandState.Hidden || stanowisko.state == States.StandState.Available)
                {
                    zatrudnij.interactable = false;

                } else
                {

                    zatrudnij.interactable = true;
                }
            }
            else
            {

                zatrudnij.interactable = true;
            }
        }
    }

    /// <summary>
    /// The tutorial step is triggered before the hiring window opens for this post.
    /// </summary>
    public void Zatrudnij()
    {
        Samouczek.instancja.WlaczSamouczek("Cecha pracownika oznacza jego mocne strony. Weź je pod uwagę przeglądając listę kandydatów.", 9);
        DzialPersonalny.instancja.WlaczZatrudnianie(nazwaStanowiska, zatrudnionyPracownik);
    }
}
