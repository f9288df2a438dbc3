/*
 * Runs a daily login reward cycle of six rewards, keeping its only persistent state in PlayerPrefs
 * strings of space-separated dates. Each frame after the first second, Update records a login for
 * the current period and counts how many consecutive periods ended with a claim. From that count
 * it sets the checkmarks, the highlighted frame, the claim button, the countdown text and the coin
 * amounts. Odbierz stores a claim and starts a particle animation, and PanelGorny pays the reward
 * once the last particle lands, using the count Update has recomputed since the claim. With the
 * testowanie toggle on, a period lasts two minutes instead of a day.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Linq;
using UnityEngine.Analytics;

public class CodzienneLogowanie : MonoBehaviour {

    /// <summary>
    /// Assigned in Start, so it stays null until this object's Start has run.
    /// </summary>
    public static CodzienneLogowanie instancja;

    public GameObject oknoCodzienneLogowanie;
    public Button OdbierzButton;
    public List<GameObject> checkmarki;
    public List<GameObject> checkmarkiTlo;
    public List<GameObject> ramki;
    /// <summary>
    /// Length of the current claim streak, 0 to 6, which is also the index of the reward to claim
    /// next. Update rewrites it every frame.
    /// </summary>
    int ktoraNagroda;
    public Text czasDoOdebrania;
    public List<Text> nagrody;
    /// <summary>
    /// Base coin reward, recomputed each frame by Update and read again by PanelGorny when paying,
    /// so the amount paid is the one current at payout.
    /// </summary>
    long cena;
    public Animator nagrodaDoOdebraniaAnimator;
    public RectTransform przyciskCodzienneLogowanie;
    public Toggle zmniejszCzasOczekiwania;
    public Sprite waluta;
    public Sprite fani;
    public GameObject animacja;
    public RectTransform panelLiczniki;
    /// <summary>
    /// Number of particles still flying. Animacja resets it to 0 and counts spawns up, PanelGorny
    /// counts landings down, and the reward is paid when it returns to 0.
    /// </summary>
    int licznikAnimacji;
    public Animator odbierzPulsowanieAnimator;

    void Start()
    {
        instancja = this;
    }

    void Update()
    {
        if (Time.timeSinceLevelLoad > 1f)
        {
            // A pending reset time is stored once a full six-claim streak is reached. When that
            // time has passed, the claim history is wiped so the next claim starts again at the
            // first reward.
            if (PlayerPrefs.GetString("Wyczysc wyniki", string.Empty) != string.Empty && DateTime.UtcNow >= Gra.instancja.ZamienStringNaDate(PlayerPrefs.GetString("Wyczysc wyniki")))
            {
                PlayerPrefs.SetString("datyOdebranNagrody", string.Empty);
                PlayerPrefs.SetString("Wyczysc wyniki", string.Empty);
                PlayerPrefsManager.Save();
            }
            // Logins are stored with a leading space and claims with a trailing space, so
            // splitting with RemoveEmptyEntries is needed to drop the empty pieces.
            string dates = PlayerPrefs.GetString("datyLogowan", string.Empty);
            List<DateTime> wyczyszczoneCodzienneNagrody = new List<DateTime>();
            string[] podzieloneDaty = dates.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string date in podzieloneDaty)
            {
                wyczyszczoneCodzienneNagrody.Add(Gra.instancja.ZamienStringNaDate(date));
            }

            List<DateTime> dataOdebranePlusEtapy = new List<DateTime>();

            // naKoniec is the end of the current period, which starts one day (or two minutes in
            // test mode) earlier. Every comparison below is measured against that window.
            DateTime naKoniec = Gra.instancja.Najblizsza1WNocy();

            if (PrzejmowanieSpolki.instancja.testowanie.isOn)
            {
                naKoniec = NajblizszyKoniec2Minut();
            }


            // At most one login is recorded per period: a new one is appended only when the list
            // is empty or the newest stored login falls before the current period's start.
            if (wyczyszczoneCodzienneNagrody.Count == 0 || !CzyMojeLogowanieDzisiajZostaloZapisane(naKoniec, wyczyszczoneCodzienneNagrody.Last()) )
            {
                DateTime dzisiejszaData = DateTime.UtcNow;
                dates = dates + " " + Gra.instancja.ZamienDateNaString(dzisiejszaData);
                PlayerPrefs.SetString("datyLogowan", dates);
                PlayerPrefsManager.Save();
                wyczyszczoneCodzienneNagrody.Add(dzisiejszaData);
            }

            DateTime start = naKoniec;

            for (int i = 0; i < 6; i++)
            {
                if (PrzejmowanieSpolki.instancja.testowanie.isOn)
                {
                    start = start.AddMinutes(-2);
                }
                else
                {
                    start = start.AddDays(-1);
                }
                dataOdebranePlusEtapy.Add(start);

            }


            string firstdates = PlayerPrefs.GetString("datyOdebranNagrody", string.Empty);


            List<DateTime> daty = new List<DateTime>();
            string[] podzieloneDatyFirst = firstdates.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string date in podzieloneDatyFirst)
            {
                daty.Add(Gra.instancja.ZamienStringNaDate(date));
            }


            // Besides counting, this call clears the stored claims when it finds the streak
            // broken.
            int ktoraZrobionaNagrodaWzgledemPoczatku = IlePodRzadOdebranoNagrod(daty, naKoniec);

            // Six is the last reward. The reset time is set to naKoniec only if none is pending,
            // so it stays at the end of the period in which the sixth reward was claimed, and the
            // check at the top of Update acts on it.
            if (ktoraZrobionaNagrodaWzgledemPoczatku == 6)
            {
                if (PlayerPrefs.GetString("Wyczysc wyniki", string.Empty) == string.Empty)
                {
                    PlayerPrefs.SetString("Wyczysc wyniki", Gra.instancja.ZamienDateNaString(naKoniec));
                    PlayerPrefsManager.Save();
                }
            }



            ktoraNagroda = ktoraZrobionaNagrodaWzgledemPoczatku;


            // Checkmarks light the first slots up to the streak length; e.g. a streak of 3 lights
            // slots 0, 1 and 2 and clears slots 3 to 5.
            for (int i = 0; i < 6; i++)
            {
                if (i < ktoraZrobionaNagrodaWzgledemPoczatku)
                {
                    checkmarki[i].SetActive(true);
                    checkmarkiTlo[i].SetActive(true);
                }
                else
                {
                    checkmarki[i].SetActive(false);
                    checkmarkiTlo[i].SetActive(false);
                }
            }

            DateTime dataOstatniaOdebrana;
            if (PrzejmowanieSpolki.instancja.testowanie.isOn)
            {
                dataOstatniaOdebrana = naKoniec.AddMinutes(-2);
            }
            else
            {
                dataOstatniaOdebrana = naKoniec.AddDays(-1);
            }

            bool czyPobranoDzisiejaNagrode = false;
            if (daty.Count > 0)
            {
                // A claim counts for this period when it is at or after the period's start, the
                // same window used for logins.
                if (daty.Last() >= dataOstatniaOdebrana)
                {
                    czyPobranoDzisiejaNagrode = true;
                }
            }

            foreach (GameObject ramka in ramki) {
                ramka.SetActive(false);
            }

            // A reward is offered only when this period has no claim and at least two logins are
            // stored, so the first recorded login gets no offer. The highlighted frame is the slot
            // at the streak index, which is the next reward.
            if (!czyPobranoDzisiejaNagrode && wyczyszczoneCodzienneNagrody.Count > 1)
            {
                ramki[ktoraZrobionaNagrodaWzgledemPoczatku].SetActive(true);
                OdbierzButton.interactable = true;
                if (!odbierzPulsowanieAnimator.enabled)
                {
                    odbierzPulsowanieAnimator.enabled = true;
                }

                // The attention animation on the window button runs only while the window is
                // closed and has not been opened since the period started. Otherwise it is stopped
                // and the scale set back to 1, so the button does not keep whatever scale the
                // animation left.
                if (!oknoCodzienneLogowanie.activeInHierarchy && !OtworzylemOknoDzisiaj(dataOstatniaOdebrana))
                {
                    nagrodaDoOdebraniaAnimator.enabled = true;
                }
                else
                {
                    nagrodaDoOdebraniaAnimator.enabled = false;
                    przyciskCodzienneLogowanie.transform.localScale = new Vector3(1, 1, 1);
                }
                


            }else
                OdbierzButton.interactable = false;

            

            if (!PrzejmowanieSpolki.instancja.testowanie.isOn)
            {
                // Hours is the hours component of the remaining TimeSpan, truncated, not the
                // total; e.g. 5 h 59 min left shows 5h.
                czasDoOdebrania.text = Tlumaczenia.instancja.Tlumaczenie("Czas do odbioru:") + " [" + (naKoniec - DateTime.UtcNow).Hours.ToString() + "h]";
            }
            else
            {
                // Minutes and seconds are not zero-padded, so 1 min 5 s left shows 1:5.
                czasDoOdebrania.text = Tlumaczenia.instancja.Tlumaczenie("Czas do odbioru:") + " [" + (naKoniec - DateTime.UtcNow).Minutes.ToString() + ":" + (naKoniec - DateTime.UtcNow).Seconds.ToString() + "]";
            }

            // The price comes from the last car in the list with state Odkryty,
            // divided by 5. If no car matches, it is 15000. It is worked out afresh each frame.
            cena = 0;
            foreach (Samochod samochod in Samochody.instancja.wszystkieSamochody)
            {
                if(samochod.stan == StanSamochodu.Odkryty)
                cena = samochod.cenaBadania / 5;
            }

            if (cena == 0)
                cena = 15000;

            // Each prestige level adds a tenth of the base, using integer division; e.g. base
            // 15000 at prestige level 2 gives 15000 + 2 * 1500 = 18000.
            cena = cena + Gra.instancja.prestigeLevel * (cena / 10);

            // These three labels show the coin rewards PanelGorny pays for slots 0, 3 and 4: one,
            // two and four times cena.
            nagrody[0].text = Gra.instancja.FormatujKwote(cena);
            nagrody[1].text = Gra.instancja.FormatujKwote(cena * 2);
            nagrody[2].text = Gra.instancja.FormatujKwote(cena * 4);


            // The counters panel is drawn above its siblings while this window or the achievements
            // window is open, and moved behind them otherwise.
            if (oknoCodzienneLogowanie.activeInHierarchy || Osiagniecia.instancja.oknoJestWlaczone)
            {
                panelLiczniki.SetAsLastSibling();
                
                
            }else
            panelLiczniki.SetAsFirstSibling();


        }
    }

    /// <summary>
    /// Spawns ilosc copies of the animacja template under its parent, the first at once and then
    /// one every 0.0125 seconds, each at a random offset of up to wielkosc on x and y from srodek,
    /// and sends each one flying to a fixed point for its reward type. Names other than "fani" and
    /// "waluta", such as "banknot", keep the template's sprite and the default target.
    /// </summary>
    public IEnumerator Animacja(string nazwaObrazka, Vector3 srodek, int ilosc = 10, bool czyPobranoDzisiaj = true, float wielkosc = 70, bool czyPokazacJeszczeCrystaleDodatkowo = false, bool czyPrzesunacNizej = false)
    {
        licznikAnimacji = 0;
        for (int i = 0; i < ilosc; i++)
        {
            if (i != 0)
            {
                yield return new WaitForSeconds(0.0125f);
            }

            GameObject go = Instantiate(animacja);
            go.transform.SetParent(animacja.transform.parent);

            if (nazwaObrazka == "fani")
            {
                go.transform.GetChild(0).GetComponent<Image>().sprite = fani;
            }
            else if (nazwaObrazka == "waluta")
            {
                go.transform.GetChild(0).GetComponent<Image>().sprite = waluta;
            }

            RectTransform partyzant = go.GetComponent<RectTransform>();

            if (nazwaObrazka == "fani")
            {
                partyzant.localScale = new Vector3(1, 1, 1);
            }


            partyzant.anchoredPosition = srodek + new Vector3(UnityEngine.Random.Range(-1 * wielkosc, wielkosc), UnityEngine.Random.Range(-1 * wielkosc, wielkosc), 0);
            // Targets are anchored positions in the shared parent: x 18 by default, 325 for fans
            // and 163 for currency, all at y 600.
            Vector3 partySrodek = new Vector3(18, 600, 0);
            if (nazwaObrazka == "fani")
            {
                partySrodek = new Vector3(325, 600, 0);
            }
            else if (nazwaObrazka == "waluta")
            {
                partySrodek = new Vector3(163, 600, 0);

            }
            // Lowering shifts the target 30 units down and moves the particle to sibling index 1,
            // so it is drawn behind later siblings.
            if (czyPrzesunacNizej)
            {
                partySrodek = partySrodek - new Vector3(0, 30, 0);
                go.transform.SetSiblingIndex(1);
            }
            StartCoroutine(PanelGorny(partyzant, partySrodek, czyPobranoDzisiaj, ilosc, czyPokazacJeszczeCrystaleDodatkowo));
            licznikAnimacji++;
        }
    }

    /// <summary>
    /// Moves one particle from its start to docel at constant speed and then destroys it. The
    /// particle whose landing brings licznikAnimacji back to zero triggers the payout.
    /// </summary>
    private IEnumerator PanelGorny(RectTransform partyzant, Vector3 docel, bool czyPobranoDzisiaj, int molekula, bool czyPokazacJeszczeCrystaleDodatkowo)
    {
        float t = 0.0f;
        Vector3 partyzantStartPosition = partyzant.anchoredPosition;
        while (t < 1.0f)
        {
            // Dividing by the distance makes the speed 400 units per second whatever the distance;
            // e.g. a flight of 800 units takes 2 seconds.
            t += Time.deltaTime / Vector3.Distance(docel, partyzantStartPosition) * 400f;
            partyzant.anchoredPosition = Vector3.Lerp(partyzantStartPosition, docel, t);
            yield return null;
        }

        Destroy(partyzant.gameObject);
        licznikAnimacji--;
        if (licznikAnimacji == 0)
        {
            if (czyPobranoDzisiaj)
            {
                // The loop yields at least once, so Update has run after Odbierz saved the claim
                // and has already counted that claim in ktoraNagroda; subtracting 1 gives the slot
                // just claimed. Slot 0 pays cena coins, 1 pays 25 crystals, 2 pays 250 fans, and 3
                // and 4 pay two and four times cena. Any other value pays 100 crystals.
                int odebranaNagroda = ktoraNagroda - 1;
                if (odebranaNagroda == 0)
                {
                    Gra.instancja.DodajMonety(cena, true, true);
                }
                else if (odebranaNagroda == 1)
                {
                    Gra.instancja.AddCrystals(25);
                }
                else if (odebranaNagroda == 2)
                {
                    PanelLiczniki.instancja.DodajFanow(250L);
                }
                else if (odebranaNagroda == 3)
                {
                    Gra.instancja.DodajMonety(cena * 2, true, true);
                }
                else if (odebranaNagroda == 4)
                {
                    Gra.instancja.DodajMonety(cena * 4, true, true);
                }
                else
                {
                    Gra.instancja.AddCrystals(100);
                }
            }
            else if (czyPokazacJeszczeCrystaleDodatkowo)
            {
                // molekula carries ilosc from Animacja, so one crystal is added per particle
                // spawned.
                Gra.instancja.AddCrystals(molekula);
            }
        }
    }

    /// <summary>
    /// Returns the next even minute strictly after the current UTC minute, with seconds zeroed,
    /// which is at most two minutes ahead. E.g. 10:04:30 is cut to 10:04, bumped to 10:05, then
    /// advanced to 10:06, while 10:05:30 goes straight to 10:06.
    /// </summary>
    public DateTime NajblizszyKoniec2Minut()
    {
        DateTime teraz = DateTime.UtcNow;


        DateTime koniec = new DateTime(teraz.Year, DateTime.UtcNow.Month, DateTime.UtcNow.Day, DateTime.UtcNow.Hour, DateTime.UtcNow.Minute, 0);


        if (koniec.Minute % 2 == 0)
        {
            koniec = koniec.AddMinutes(1);
        }

        int iterations = 0;
        while (koniec.Minute % 2 != 0)
        {
            koniec = koniec.AddMinutes(1);
            iterations++;

        }
        return koniec;
    }


    /// <summary>
    /// True when zapisane falls within one period before koniec, that is, inside the current
    /// period.
    /// </summary>
    bool CzyMojeLogowanieDzisiajZostaloZapisane(DateTime koniec, DateTime zapisane)
    {
        DateTime dzisiaj = koniec;
        if (PrzejmowanieSpolki.instancja.testowanie.isOn)
        {
            dzisiaj = koniec.AddMinutes(-2);
        }
        else
        {
            dzisiaj = koniec.AddDays(-1);
        }
        if (zapisane >= dzisiaj)
        {
            return true;
        }
        else
            return false;
    }

    /// <summary>
    /// Maps each stored claim, newest first, to a period index: 0 for the current period, 1 for the
    /// one before, up to 5. Claims older than six periods are left out. The newest index must be 0
    /// or 1, and after reversing, indices must fall by exactly 1 from each claim to the next. E.g.
    /// claims in periods 3, 2, 1, 0 give 4, while 3, 1, 0 returns 0. Two claims in one period
    /// differ by 0 and also break the streak, and every break clears the stored claims.
    /// </summary>
    int IlePodRzadOdebranoNagrod(List<DateTime> daty, DateTime naKoniec)
    {
        if (daty.Count == 0)
        {
            return 0;
        }

        int ilePodRzad = 0;
        List<int> ktoreDni = new List<int>();

        for (int i = daty.Count - 1; i >= 0; i--)
        {
            DateTime poczatekDnia = naKoniec;
            for (int dzien = 0; dzien < 6; dzien++)
            {
                if (PrzejmowanieSpolki.instancja.testowanie.isOn)
                {
                    poczatekDnia = poczatekDnia.AddMinutes(-2);
                    if (daty[i] >= poczatekDnia && daty[i] < poczatekDnia.AddMinutes(2))
                    {
                        ktoreDni.Add(dzien);
                        break;
                    }
                }
                else
                {
                    poczatekDnia = poczatekDnia.AddDays(-1);
                    if (daty[i] >= poczatekDnia && daty[i] < poczatekDnia.AddDays(1))
                    {
                        ktoreDni.Add(dzien);
                        break;
                    }
                }
            }
        }

        // Index 2 or more means the newest claim is two or more periods before naKoniec, so a whole
        // period passed with no claim: the streak is broken, stored claims are cleared and the
        // result is 0.
        if (ktoreDni.Count > 0 && ktoreDni[0] >= 2)
        {
            PlayerPrefs.SetString("datyOdebranNagrody", string.Empty);
            PlayerPrefsManager.Save();
            return 0;
        }

        if (ktoreDni.Count <= 1)
        {
            return ktoreDni.Count;
        }

        ktoreDni.Reverse();

        for (int i = 0; i < ktoreDni.Count - 1; i++)
        {
            if (ktoreDni[i] - ktoreDni[i + 1] == 1)
            {
                ilePodRzad++;
            }
            else
            {
                PlayerPrefs.SetString("datyOdebranNagrody", string.Empty);
                PlayerPrefsManager.Save();
                return 0;
            }
        }

        return ilePodRzad + 1;
    }

    /// <summary>
    /// True when the window was opened at or after data, the start of the current period. A missing
    /// or empty stored time counts as not opened.
    /// </summary>
    bool OtworzylemOknoDzisiaj(DateTime data)
    {
        if (!PlayerPrefs.HasKey("OtworzylemOknoDzisiaj") || PlayerPrefs.GetString("OtworzylemOknoDzisiaj") == string.Empty)
        {
            return false;
        }

        DateTime otwarcie = Gra.instancja.ZamienStringNaDate(PlayerPrefs.GetString("OtworzylemOknoDzisiaj"));
        if (data <= otwarcie)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Appends the claim time with a trailing space, then picks the animation from ktoraNagroda,
    /// which still holds the streak before this claim: banknotes for slots 0, 3 and 4, currency for
    /// 1 and 5, fans for 2. The reward itself is given only when the animation ends.
    /// </summary>
    public void Odbierz()
    {
        DateTime dzisiejszaData = DateTime.UtcNow;
        string dates = PlayerPrefs.GetString("datyOdebranNagrody", string.Empty);
        dates = dates + Gra.instancja.ZamienDateNaString(dzisiejszaData) + " ";
        PlayerPrefs.SetString("datyOdebranNagrody", dates);
        PlayerPrefsManager.Save();

        if (ktoraNagroda == 0)
        {
            StartCoroutine(Animacja("banknot", AnimacjaPlatnosci.instancja.AnchoredPosition(), 10, true, 70, false, false));
        }
        else if (ktoraNagroda == 1)
        {           
            StartCoroutine(Animacja("waluta", AnimacjaPlatnosci.instancja.AnchoredPosition(), 10, true, 70, false, false));
        }
        else if (ktoraNagroda == 2)
        {          
            StartCoroutine(Animacja("fani", AnimacjaPlatnosci.instancja.AnchoredPosition(), 10, true, 70, false, false));
        }
        else if (ktoraNagroda == 3)
        {
            StartCoroutine(Animacja("banknot", AnimacjaPlatnosci.instancja.AnchoredPosition(), 10, true, 70, false, false));
        }
        else if (ktoraNagroda == 4)
        {            
            StartCoroutine(Animacja("banknot", AnimacjaPlatnosci.instancja.AnchoredPosition(), 10, true, 70, false, false));
        }
        else if (ktoraNagroda == 5)
        {
            StartCoroutine(Animacja("waluta", AnimacjaPlatnosci.instancja.AnchoredPosition(), 10, true, 70, false, false));
        }



        Osiagniecia.instancja.DodajIlosc("Odbierz nagrodę dzienną x razy", 1);


        // The event reports ileDni as the streak before this claim and is sent only when
        // WybudowanoOstatnieStanowisko returns true.
        if (FunkcjeUnityAnalytics.instancja.WybudowanoOstatnieStanowisko())
        {
            Analytics.CustomEvent("Codzienne logowanie", new Dictionary<string, object>
        {
        { "ileDni", ktoraNagroda  },
        });
        }


        // The pulse stays off until Update finds an unclaimed reward again and turns it back on.
        odbierzPulsowanieAnimator.enabled = false;
    }

    public void OtworzOkno()
    {
        // OtworzylemOknoDzisiaj compares this timestamp with the period start to stop the button's
        // attention animation for the rest of the period.
        PlayerPrefs.SetString("OtworzylemOknoDzisiaj", Gra.instancja.ZamienDateNaString(DateTime.UtcNow));
        PlayerPrefsManager.Save();

        oknoCodzienneLogowanie.SetActive(true);
        StartCoroutine(AnimacjaOkien.instancja.Okno(oknoCodzienneLogowanie.transform.GetChild(1).GetComponent<RectTransform>(), true));
    }

    public void ZamknijOkno()
    {
        oknoCodzienneLogowanie.SetActive(false);
    }

    /// <summary>
    /// Stores the toggle state as the string "tak" or "nie" under the key zmniejszCzasOczekiwania.
    /// </summary>
    public void ZapiszToggle()
    {
        if (zmniejszCzasOczekiwania.isOn)
        {
            PlayerPrefs.SetString("zmniejszCzasOczekiwania", "tak");
        }
        else
        {
            PlayerPrefs.SetString("zmniejszCzasOczekiwania", "nie");
        }
        PlayerPrefsManager.Save();
    }
}
