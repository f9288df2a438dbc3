/*
 * Runs the bonus window of a Unity game: timed earning boosts bought with crystals or granted for
 * watching an ad, and instant payouts of several hours of earnings paid for with crystals. Each
 * boost keeps a UTC end time, which Start loads from PlayerPrefs and each purchase saves back
 * through Gra's date-string conversion. Update runs every frame. It clamps expired end times to
 * now, adds up the remaining times in sumaProfitow, and uses that sum and the balance to set
 * counters, labels and which buttons are interactable. ObliczZarobek doubles earnings from the
 * sumaProfitow of the last Update. OtworzOkno uses it to prepare the payout strings that Update
 * shows, and OdbierzZarobek pays them out.
 */
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using System;
using UnityEngine.Analytics;

public partial class Bonusy : MonoBehaviour
{
    public GameObject oknoBonusy;

    /// <summary>
    /// Assigned in Start. Until then it holds null for any other script that reads it.
    /// </summary>
    public static Bonusy instancja;

    public Button bonusDoZarobkow;
    /// <summary>
    /// UTC end of the ad-granted boost. An end in the past means the boost is inactive. Unlike the
    /// three crystal boosts, Update does not clamp it to now.
    /// </summary>
    public DateTime dataZakonczeniaBonusDoZarobkow;
    public GameObject licznikBonusu;
    public Text licznikBonusuText;
    public Text pozostalyCzasBonusDoZarobkowText;

    public Button profit4;
    public Button profit8;
    public Button profit12;

    //koszt profitów
    private int profit4Kosz;
    private int profit8Kosz;
    private int profit12Kosz;

    /// <summary>
    /// UTC ends of the crystal boosts. Update moves any expired end up to the current time, so an
    /// expired boost reads as ending now rather than in the past.
    /// </summary>
    public DateTime dataZakonczeniaProfit4;
    public DateTime dataZakonczeniaProfit8;
    public DateTime dataZakonczeniaProfit12;

    public Text profit4Text;
    public Text profit8Text;
    public Text profit12Text;

    //koszt lokow
    int lokaty3; //kryształy
    int lokaty6; //kryształy
    int lokaty12; //kryształy
    int lokaty24; //kryształy

    //zarobek
    public Button cena3GodzinyButtton;
    public Button cena6GodzinButtton;
    public Button cena12GodzinButtton;
    public Button cena24GodzinyButtton;

    public TextMeshProUGUI zarobek3Godziny;
    public TextMeshProUGUI zarobek6Godzin;
    public TextMeshProUGUI zarobek12Godzin;
    public TextMeshProUGUI zarobek24Godziny;

    /// <summary>
    /// Not a real deadline: it is now plus the remaining time of all four boosts, rebuilt every
    /// frame in Update.
    /// </summary>
    public DateTime sumaProfitow;

    //zarobek string
    string zarobek3GodzinyString;
    string zarobek6GodzinString;
    string zarobek12GodzinString;
    string zarobek24GodzinyString;

    [HideInInspector]
    public bool oknoOtwarte;

    public CanvasGroup canvasGroup;

    public List<Bonus> wszystkieBonusy;

    void Start()
    {
        wszystkieBonusy = new List<Bonus>();
        oknoBonusy.AddComponent<CanvasGroup>();
        canvasGroup = oknoBonusy.GetComponent<CanvasGroup>();
        profit4Kosz = 6;
        profit8Kosz = 16;
        profit12Kosz = 30;

        lokaty3 = 30;
        lokaty6 = 50;
        lokaty12 = 85;
        lokaty24 = 150;

        instancja = this;
        if (PlayerPrefs.HasKey("dataZakonczeniaBonusDoZarobkow"))
        {
            dataZakonczeniaBonusDoZarobkow = Gra.instancja.ZamienStringNaDate(PlayerPrefs.GetString("dataZakonczeniaBonusDoZarobkow"));
        }
        else
        {
            // A missing key gives an end one second in the past, so the boost counts as expired
            // and can be bought or watched at once.
            dataZakonczeniaBonusDoZarobkow = DateTime.UtcNow.AddSeconds(-1);
        }
        if (PlayerPrefs.HasKey("dataZakonczeniaProfit4"))
        {
            dataZakonczeniaProfit4 = Gra.instancja.ZamienStringNaDate(PlayerPrefs.GetString("dataZakonczeniaProfit4"));
        }
        else
        {
            dataZakonczeniaProfit4 = DateTime.UtcNow.AddSeconds(-1);
        }
        if (PlayerPrefs.HasKey("dataZakonczeniaProfit8"))
        {
            dataZakonczeniaProfit8 = Gra.instancja.ZamienStringNaDate(PlayerPrefs.GetString("dataZakonczeniaProfit8"));
        }
        else
        {
            dataZakonczeniaProfit8 = DateTime.UtcNow.AddSeconds(-1);
        }
        if (PlayerPrefs.HasKey("dataZakonczeniaProfit12"))
        {
            dataZakonczeniaProfit12 = Gra.instancja.ZamienStringNaDate(PlayerPrefs.GetString("dataZakonczeniaProfit12"));
        }
        else
        {
            dataZakonczeniaProfit12 = DateTime.UtcNow.AddSeconds(-1);
        }
    }

    public void Profit4() {
        // The crystals are charged here without a balance check. Update enables the button only
        // when the balance covers the cost and the boost has expired.
        Gra.instancja.ZaplacKrysztalami(profit4Kosz, false, false);

        // A running boost gets 4 hours added to its remaining time. An expired or never-saved one
        // starts from now, so a purchase at 10:00 ends at 14:00.
        if (!PlayerPrefs.HasKey("dataZakonczeniaProfit4") || dataZakonczeniaProfit4 < DateTime.UtcNow) {
            dataZakonczeniaProfit4 = DateTime.UtcNow;
        }
        dataZakonczeniaProfit4 = dataZakonczeniaProfit4.AddHours(4);
        PlayerPrefs.SetString("dataZakonczeniaProfit4", Gra.instancja.ZamienDateNaString(dataZakonczeniaProfit4));
        PlayerPrefs.Save();
    }

    public void Profit8()
    {
        Gra.instancja.ZaplacKrysztalami(profit8Kosz, false, false);

        // Same restart-or-extend rule as Profit4, with 8 hours.
        if (!PlayerPrefs.HasKey("dataZakonczeniaProfit8") || dataZakonczeniaProfit8 < DateTime.UtcNow)
        {
            dataZakonczeniaProfit8 = DateTime.UtcNow;
        }

        dataZakonczeniaProfit8 = dataZakonczeniaProfit8.AddHours(8);

        PlayerPrefs.SetString("dataZakonczeniaProfit8", Gra.instancja.ZamienDateNaString(dataZakonczeniaProfit8));
        PlayerPrefs.Save();
    }

    public void Profit12()
    {
        Gra.instancja.ZaplacKrysztalami(profit12Kosz, false, false);
        // Same restart-or-extend rule as Profit4, with 12 hours.
        if (!PlayerPrefs.HasKey("dataZakonczeniaProfit12") || dataZakonczeniaProfit12 < DateTime.UtcNow)
        {
            dataZakonczeniaProfit12 = DateTime.UtcNow;
        }

        dataZakonczeniaProfit12 = dataZakonczeniaProfit12.AddHours(12);
        PlayerPrefs.SetString("dataZakonczeniaProfit12", Gra.instancja.ZamienDateNaString(dataZakonczeniaProfit12));
        PlayerPrefs.Save();
    }

    public void BonusDoZarobkow()
    {
        // The ad is requested before the time is granted.
        Reklamy.instancja.WyswietlReklame();
        if (!PlayerPrefs.HasKey("dataZakonczeniaBonusDoZarobkow") || dataZakonczeniaBonusDoZarobkow < DateTime.UtcNow)
        {
            dataZakonczeniaBonusDoZarobkow = DateTime.UtcNow;
        }

        // Below 4 hours remaining, 4 hours are added. Otherwise the end is set to 8 hours from
        // now. For example, 3h left becomes 7h, and 5h left becomes 8h rather than 9h, so this
        // path never goes past 8 hours.
        if ((dataZakonczeniaBonusDoZarobkow - DateTime.UtcNow).TotalHours < 4)
        {
            dataZakonczeniaBonusDoZarobkow = dataZakonczeniaBonusDoZarobkow.AddHours(4f);
        }
        else
        {
            dataZakonczeniaBonusDoZarobkow = DateTime.UtcNow.AddHours(8f);
        }
        PlayerPrefs.SetString("dataZakonczeniaBonusDoZarobkow", Gra.instancja.ZamienDateNaString(dataZakonczeniaBonusDoZarobkow));
        PlayerPrefs.Save();
    }

    void Update()
    {
        // The clamping keeps the differences in the sum below from going negative, so an expired
        // boost adds nothing.
        if (dataZakonczeniaProfit4 < DateTime.UtcNow)
        {
            dataZakonczeniaProfit4 = DateTime.UtcNow;
        }

        if (dataZakonczeniaProfit8 < DateTime.UtcNow)
        {
            dataZakonczeniaProfit8 = DateTime.UtcNow;
        }

        if (dataZakonczeniaProfit12 < DateTime.UtcNow)
        {
            dataZakonczeniaProfit12 = DateTime.UtcNow;
        }

        // The ad button needs both an available ad and less than 6 hours left on the ad boost.
        bonusDoZarobkow.interactable = Reklamy.instancja.CzyMogeWyswietlicReklame() && MogeObejrzecReklameZaBonusDoZarobkow();

        // For example, with 2h on the ad boost, 3h on the 4-hour boost and the others expired, the
        // sum is now + 5h.
        sumaProfitow = DateTime.UtcNow + (dataZakonczeniaBonusDoZarobkow > DateTime.UtcNow ? dataZakonczeniaBonusDoZarobkow - DateTime.UtcNow : TimeSpan.Zero) + (dataZakonczeniaProfit4 - DateTime.UtcNow) + (dataZakonczeniaProfit8 - DateTime.UtcNow) + (dataZakonczeniaProfit12 - DateTime.UtcNow);

        if (sumaProfitow >= DateTime.UtcNow)
        {
            licznikBonusu.SetActive(true);
            TimeSpan t = sumaProfitow - DateTime.UtcNow;
            // t.Hours leaves out whole days, so adding 24 gives the true total for sums from 24 up
            // to just under 48 hours. For example, 26h30m has Hours 2 and shows "26:30h".
            if (t.TotalHours >= 24)
            {
                licznikBonusuText.text = Tlumaczenia.instancja.Tlumaczenie("Bonus do zarobków", null) + ": " + (t.Hours + 24) + ":" + t.Minutes.ToString("00") + "h";
            }
            else
            {
                licznikBonusuText.text = Tlumaczenia.instancja.Tlumaczenie("Bonus do zarobków", null) + ": " + t.Hours + ":" + t.Minutes.ToString("00") + "h";
            }
        }
        else
        {
            licznikBonusu.SetActive(false);
        }

        if (dataZakonczeniaBonusDoZarobkow >= DateTime.UtcNow)
        {
            TimeSpan t = dataZakonczeniaBonusDoZarobkow - DateTime.UtcNow;

            // This end is at most 8 hours ahead after BonusDoZarobkow, so the hour part alone is
            // enough here.
            pozostalyCzasBonusDoZarobkowText.text = t.Hours + ":" + t.Minutes.ToString("00") + "h";
        }
        else
        {
            pozostalyCzasBonusDoZarobkowText.text = string.Empty;
        }

        // A boost can be bought only when its timer has expired and the balance meets its cost.
        profit4.interactable = Gra.instancja.Waluta >= profit4Kosz && MogeKupicProfit(dataZakonczeniaProfit4);
        profit8.interactable = Gra.instancja.Waluta >= profit8Kosz && MogeKupicProfit(dataZakonczeniaProfit8);
        profit12.interactable = Gra.instancja.Waluta >= profit12Kosz && MogeKupicProfit(dataZakonczeniaProfit12);

        if (dataZakonczeniaProfit4 > DateTime.UtcNow)
        {
            TimeSpan t = dataZakonczeniaProfit4 - DateTime.UtcNow;

            // The label shows the remaining time as hours and two-digit minutes, and it is empty
            // once the boost ends.
            profit4Text.text = t.Hours + ":" + t.Minutes.ToString("00") + "h";
        }
        else
        {
            profit4Text.text = string.Empty;
        }

        if (dataZakonczeniaProfit8 > DateTime.UtcNow)
        {
            TimeSpan t = dataZakonczeniaProfit8 - DateTime.UtcNow;

            profit8Text.text = t.Hours + ":" + t.Minutes.ToString("00") + "h";
        }
        else
        {
            profit8Text.text = string.Empty;
        }

        if (dataZakonczeniaProfit12 > DateTime.UtcNow)
        {
            TimeSpan t = dataZakonczeniaProfit12 - DateTime.UtcNow;

            profit12Text.text = t.Hours + ":" + t.Minutes.ToString("00") + "h";
        }
        else
        {
            profit12Text.text = string.Empty;
        }

        // The instant-payout buttons depend only on the balance compared with the four prices.
        cena3GodzinyButtton.interactable = Gra.instancja.Waluta >= lokaty3;
        cena6GodzinButtton.interactable = Gra.instancja.Waluta >= lokaty6;
        cena12GodzinButtton.interactable = Gra.instancja.Waluta >= lokaty12;
        cena24GodzinyButtton.interactable = Gra.instancja.Waluta >= lokaty24;

        // The payout labels are refreshed only while the first car in the list has resources.
        // Otherwise they keep their previous text. This line needs that list to be non-empty.
        if (Samochody.instancja.wszystkieSamochody[0].iloscSurowcow.Count > 0)
        {
            // Until OtworzOkno has run, the payout strings are null, and string concatenation
            // treats them as empty.
            switch (Opcje.instnacja.Jezyk())
            {
                // Russian and Arabic use text written into the code. They also activate the child
                // at index 4 or index 5 of each label's parent.
                case SystemLanguage.Russian:
                    zarobek3Godziny.text = "Мгновенно получить " + zarobek3GodzinyString + " " + Gra.instancja.banknotGrafika;
                    zarobek6Godzin.text = "Мгновенно получить " + zarobek6GodzinString + " " + Gra.instancja.banknotGrafika;
                    zarobek12Godzin.text = "Мгновенно получить " + zarobek12GodzinString + " " + Gra.instancja.banknotGrafika;
                    zarobek24Godziny.text = "Мгновенно получить " + zarobek24GodzinyString + " " + Gra.instancja.banknotGrafika;
                    zarobek3Godziny.transform.parent.gameObject.transform.GetChild(4).gameObject.SetActive(true);
                    zarobek6Godzin.transform.parent.gameObject.transform.GetChild(4).gameObject.SetActive(true);
                    zarobek12Godzin.transform.parent.gameObject.transform.GetChild(4).gameObject.SetActive(true);
                    zarobek24Godziny.transform.parent.gameObject.transform.GetChild(4).gameObject.SetActive(true);
                    break;
                case SystemLanguage.Arabic:
                    zarobek3Godziny.text = " استلام الفوري " + zarobek3GodzinyString + " " + Gra.instancja.banknotGrafika;
                    zarobek6Godzin.text = " استلام الفوري " + zarobek6GodzinString + " " + Gra.instancja.banknotGrafika;
                    zarobek12Godzin.text = " استلام الفوري " + zarobek12GodzinString + " " + Gra.instancja.banknotGrafika;
                    zarobek24Godziny.text = " استلام الفوري " + zarobek24GodzinyString + " " + Gra.instancja.banknotGrafika;
                    zarobek3Godziny.transform.parent.gameObject.transform.GetChild(5).gameObject.SetActive(true);
                    zarobek6Godzin.transform.parent.gameObject.transform.GetChild(5).gameObject.SetActive(true);
                    zarobek12Godzin.transform.parent.gameObject.transform.GetChild(5).gameObject.SetActive(true);
                    zarobek24Godziny.transform.parent.gameObject.transform.GetChild(5).gameObject.SetActive(true);
                    break;
                default:
                    // Other languages take the translated template and put the formatted amount in
                    // place of its /1/ placeholder.
                    zarobek3Godziny.text = Tlumaczenia.instancja.Tlumaczenie("Natychmiastowe otrzymanie /1/", new List<string> { zarobek3GodzinyString }) + " " + Gra.instancja.banknotGrafika;
                    zarobek6Godzin.text = Tlumaczenia.instancja.Tlumaczenie("Natychmiastowe otrzymanie /1/", new List<string> { zarobek6GodzinString }) + " " + Gra.instancja.banknotGrafika;
                    zarobek12Godzin.text = Tlumaczenia.instancja.Tlumaczenie("Natychmiastowe otrzymanie /1/", new List<string> { zarobek12GodzinString }) + " " + Gra.instancja.banknotGrafika;
                    zarobek24Godziny.text = Tlumaczenia.instancja.Tlumaczenie("Natychmiastowe otrzymanie /1/", new List<string> { zarobek24GodzinyString }) + " " + Gra.instancja.banknotGrafika;
                    break;
            }
        }
    }

    public void OtworzOkno()
    {
        // The window becomes visible and clickable through its CanvasGroup.
        canvasGroup.alpha = 1f;
        canvasGroup.blocksRaycasts = true;
        Gra.instancja.WczytajKomponentDlaWszystkichChild(canvasGroup.gameObject);
        oknoOtwarte = true;
        Samouczek.instancja.WlaczOpisZakladki(5);
        // ZamknijOkno undoes this 10000-unit shift, so open and close calls must alternate or the
        // window drifts further each time.
        oknoBonusy.transform.localPosition -= new Vector3(0, 10000, 0);
        // The previews are computed before the labels are filled in Update, which only joins
        // these stored strings.
        zarobek3GodzinyString = Gra.instancja.FormatujKwote(ObliczZarobek(3));
        zarobek6GodzinString = Gra.instancja.FormatujKwote(ObliczZarobek(6));
        zarobek12GodzinString = Gra.instancja.FormatujKwote(ObliczZarobek(12));
        zarobek24GodzinyString = Gra.instancja.FormatujKwote(ObliczZarobek(24));
        // The open animation runs on the window's second child.
        StartCoroutine(AnimacjaOkien.instancja.Okno(oknoBonusy.transform.GetChild(1).GetComponent<RectTransform>(),true));
        // The analytics event is sent only after the last stand has been built.
        if (FunkcjeUnityAnalytics.instancja.WybudowanoOstatnieStanowisko())
        {
            Analytics.CustomEvent("Wejście w guzik Bonusy");
        }
    }

    public void ZamknijOkno()
    {
        canvasGroup.alpha = 0f;
        canvasGroup.blocksRaycasts = false;
        Gra.instancja.WczytajKomponentDlaWszystkichChild(canvasGroup.gameObject);
        oknoOtwarte = false;
        oknoBonusy.transform.localPosition += new Vector3(0, 10000, 0);
    }

    private bool MogeKupicProfit(DateTime t)
    {
        // The check treats a boost whose end has been clamped to now as purchasable.
        return t <= DateTime.UtcNow;
    }

    //czy uzytkownik moze zarobic darmowy zarobek
    bool MogeObejrzecReklameZaBonusDoZarobkow()
    {
        // An expired boost gives a negative difference and passes. For example, 5h left passes and
        // tops up to 8h, while 7h left does not pass.
        return (dataZakonczeniaBonusDoZarobkow - DateTime.UtcNow).TotalHours < 6;
    }

    public void OdbierzZarobek(int godziny)
    {
        // The coins are added before the crystals are charged. The amount is doubled when any
        // boost was active at the last Update.
        Gra.instancja.DodajMonety(ObliczZarobek(godziny), false, true);

        switch (godziny)
        {
            case 3:
                Gra.instancja.ZaplacKrysztalami(lokaty3, false, false);
                break;

            case 6:
                Gra.instancja.ZaplacKrysztalami(lokaty6, false, false);
                break;

            case 12:
                Gra.instancja.ZaplacKrysztalami(lokaty12, false, false);
                break;

            // Any hour count other than 3, 6 or 12 is charged the 24-hour price.
            default:
                Gra.instancja.ZaplacKrysztalami(lokaty24, false, false);
                break;
        }
    }

    public Int32 DodajUlepszenieStanowisk()
    {
        // The temporary and permanent levels are added together and scaled by 5, so levels 2 and 1
        // give 15.
        return ((PlayerPrefs.GetInt("Ulepszenie stanowisk", 0) + PlayerPrefs.GetInt("Ulepszenie stanowisk permanentne", 0))) * 5;
    }

    public Int32 DodajSileTapnieciaGracza()
    {
        return ((PlayerPrefs.GetInt("Siła tapnięć gracza", 0) + PlayerPrefs.GetInt("Siła tapnięć gracza permanentna", 0)));
    }

    public Single DodajZmniejszCzasBudowy(float r)
    {
        // Each combined level takes 10% off r, so r = 60 with 3 levels gives 42. Nothing clamps
        // the factor: 10 levels give 0, and more levels give a negative result.
        return (r * (1 - (PlayerPrefs.GetInt("Zmniejsz czas budowy", 0) + PlayerPrefs.GetInt("Zmniejsz czas budowy permanentnie", 0)) * 0.1f));
    }

    public Int32 DodajUlepszenieMagazynu()
    {
        // The combined levels are scaled by 10, so 1 and 2 give 30.
        return (10* (PlayerPrefs.GetInt("Ulepszenie magazynu", 0) + PlayerPrefs.GetInt("Ulepszenie magazynu permanentne", 0)));
    }

    /// <summary>
    /// Estimates earnings for a given number of hours from the last car in the list whose state is
    /// Odkryty.
    /// </summary>
    public long ObliczZarobek(int godziny)
    {
        // If no car is in state Odkryty, the earning stays 0 and the result is 0.
        long ileZarabiaSamochod = 0;
        float czasBudowySamochoduWektor = 0;
        foreach (var samochod in Samochody.instancja.wszystkieSamochody)
        {
            if (samochod.stan == StanSamochodu.Odkryty)
            {
                // Price and build time are read from the same car, so they always stay paired.
                ileZarabiaSamochod = samochod.PodstawowaCenaMinimalna;
                czasBudowySamochoduWektor = samochod.czasBudowy;
            }
        }

        // The check uses sumaProfitow from the last Update, so a boost bought since then counts
        // only after the next frame.
        if (sumaProfitow >= DateTime.UtcNow)
        {
            ileZarabiaSamochod *= 2;
        }

        float czasNaDodaniue = 60f * (float) godziny; //czas w minutach
        // Convert.ToInt64 rounds the float to the nearest whole number, with halves going to the
        // even number. It does not truncate. Without a build time (no car in state Odkryty, or its
        // time not yet set) nothing is earned, rather than dividing by 0.
        if (czasBudowySamochoduWektor == 0)
            return 0;
        // For example, 3 hours is 180; with a build time of 50 the ratio is 3.6, which gives 4. A
        // base price of 100, doubled to 200 by an active boost, then yields 800.
        long ilosciaSamachodow = Convert.ToInt64(czasNaDodaniue / czasBudowySamochoduWektor);
        return ilosciaSamachodow * ileZarabiaSamochod;
    }
}
