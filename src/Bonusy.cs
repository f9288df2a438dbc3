using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using System;
using UnityEngine.Analytics;

public partial class Bonusy : MonoBehaviour
{
    public GameObject oknoBonusy;

    public static Bonusy instancja;

    public Button bonusDoZarobkow;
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

    public void Profit8()
    {
        // Crystals are charged before the end date is extended; the button is only interactable
        // while the balance covers profit8Kosz.
        Gra.instancja.PayWithCrystals(profit8Kosz, false, false);

        // A missing saved key or a past end date restarts from now; otherwise the purchase stacks,
        // so 3h left plus a purchase gives 11h.
        if (!PlayerPrefs.HasKey("dataZakonczeniaProfit8") || dataZakonczeniaProfit8 < DateTime.UtcNow)
        {
            dataZakonczeniaProfit8 = DateTime.UtcNow;
        }

        // The end date is saved in UTC through ZamienDateNaString, so the stored time is not tied
        // to the device's time zone.
        dataZakonczeniaProfit8 = dataZakonczeniaProfit8.AddHours(8);

        PlayerPrefs.SetString("dataZakonczeniaProfit8", Gra.instancja.ZamienDateNaString(dataZakonczeniaProfit8));
        PlayerPrefs.Save();
    }

    void Update()
    {
        // Expired end dates are pulled up to now so they add zero to the total below and their
        // buttons and labels treat them as inactive.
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

        // The ad bonus needs both an ad to be ready and its own cooldown to allow watching.
        bonusDoZarobkow.interactable = Reklamy.instancja.CzyMogeWyswietlicReklame() && MogeObejrzecReklameZaBonusDoZarobkow();

        // The total stacks every boost's remaining time onto now, so 2h of ad bonus plus 8h of
        // Profit8 shows a 10:00h counter.
        sumaProfitow = DateTime.UtcNow + (dataZakonczeniaBonusDoZarobkow - DateTime.UtcNow) + (dataZakonczeniaProfit4 - DateTime.UtcNow) + (dataZakonczeniaProfit8 - DateTime.UtcNow) + (dataZakonczeniaProfit12 - DateTime.UtcNow);

        if (sumaProfitow >= DateTime.UtcNow)
        {
            licznikBonusu.SetActive(true);
            TimeSpan t = sumaProfitow - DateTime.UtcNow;
            // TimeSpan.Hours only runs 0 to 23, so this branch adds 24 back for totals of a day or
            // more, e.g. 25h30m gives Hours 1 and shows 25:30h.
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

        // The ad bonus end date is not clamped in this method, so this check alone hides its label
        // once it has run out.
        if (dataZakonczeniaBonusDoZarobkow >= DateTime.UtcNow)
        {
            TimeSpan t = dataZakonczeniaBonusDoZarobkow - DateTime.UtcNow;

            pozostalyCzasBonusDoZarobkowText.text = t.Hours + ":" + t.Minutes.ToString("00") + "h";
        }
        else
        {
            pozostalyCzasBonusDoZarobkowText.text = string.Empty;
        }

        // Each boost is gated by both the crystal balance and MogeKupicProfit for its own end
        // date.
        profit4.interactable = Gra.instancja.crystals >= profit4Kosz && MogeKupicProfit(dataZakonczeniaProfit4);
        profit8.interactable = Gra.instancja.crystals >= profit8Kosz && MogeKupicProfit(dataZakonczeniaProfit8);
        profit12.interactable = Gra.instancja.crystals >= profit12Kosz && MogeKupicProfit(dataZakonczeniaProfit12);

        // This uses a strict comparison because an expired date equals now after the clamp above,
        // which leaves the label empty.
        if (dataZakonczeniaProfit4 > DateTime.UtcNow)
        {
            TimeSpan t = dataZakonczeniaProfit4 - DateTime.UtcNow;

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

        // These buttons depend only on the crystal balance and have no cooldown.
        cena3GodzinyButtton.interactable = Gra.instancja.crystals >= lokaty3;
        cena6GodzinButtton.interactable = Gra.instancja.crystals >= lokaty6;
        cena12GodzinButtton.interactable = Gra.instancja.crystals >= lokaty12;
        cena24GodzinyButtton.interactable = Gra.instancja.crystals >= lokaty24;

        // The earnings labels are only rewritten once the first car has at least one resource
        // entry.
        if (Samochody.instancja.wszystkieSamochody[0].iloscSurowcow.Count > 0)
        {
            switch (Opcje.instnacja.Jezyk())
            {
                case SystemLanguage.Russian:
                    zarobek3Godziny.text = "Мгновенно получить " + zarobek3GodzinyString + " " + Gra.instancja.banknotGrafika;
                    zarobek6Godzin.text = "Мгновенно получить " + zarobek6GodzinString + " " + Gra.instancja.banknotGrafika;
                    zarobek12Godzin.text = "Мгновенно получить " + zarobek12GodzinString + " " + Gra.instancja.banknotGrafika;
                    zarobek24Godziny.text = "Мгновенно получить " + zarobek24GodzinyString + " " + Gra.instancja.banknotGrafika;
                    // The fixed child index enables a language-specific object, so the children
                    // under each earnings label must keep this order.
                    zarobek3Godziny.transform.parent.gameObject.transform.GetChild(4).gameObject.SetActive(true);
                    zarobek6Godzin.transform.parent.gameObject.transform.GetChild(4).gameObject.SetActive(true);
                    zarobek12Godzin.transform.parent.gameObject.transform.GetChild(4).gameObject.SetActive(true);
                    zarobek24Godziny.transform.parent.gameObject.transform.GetChild(4).gameObject.SetActive(true);
                    break;
                case SystemLanguage.Turkish:
                    zarobek3Godziny.text = " استلام الفوري " + zarobek3GodzinyString + " " + Gra.instancja.banknotGrafika;
                    zarobek6Godzin.text = " استلام الفوري " + zarobek6GodzinString + " " + Gra.instancja.banknotGrafika;
                    zarobek12Godzin.text = " استلام الفوري " + zarobek12GodzinString + " " + Gra.instancja.banknotGrafika;
                    zarobek24Godziny.text = " استلام الفوري " + zarobek24GodzinyString + " " + Gra.instancja.banknotGrafika;
                    // This language uses a different child index than the one above, so both
                    // positions must stay in the hierarchy.
                    zarobek3Godziny.transform.parent.gameObject.transform.GetChild(5).gameObject.SetActive(true);
                    zarobek6Godzin.transform.parent.gameObject.transform.GetChild(5).gameObject.SetActive(true);
                    zarobek12Godzin.transform.parent.gameObject.transform.GetChild(5).gameObject.SetActive(true);
                    zarobek24Godziny.transform.parent.gameObject.transform.GetChild(5).gameObject.SetActive(true);
                    break;
                default:
                    // Other languages get the text from Tlumaczenia, with the earnings string
                    // filling the /1/ placeholder.
                    zarobek3Godziny.text = Tlumaczenia.instancja.Tlumaczenie("Natychmiastowe otrzymanie /1/", new List<string> { zarobek3GodzinyString }) + " " + Gra.instancja.banknotGrafika;
                    zarobek6Godzin.text = Tlumaczenia.instancja.Tlumaczenie("Natychmiastowe otrzymanie /1/", new List<string> { zarobek6GodzinString }) + " " + Gra.instancja.banknotGrafika;
                    zarobek12Godzin.text = Tlumaczenia.instancja.Tlumaczenie("Natychmiastowe otrzymanie /1/", new List<string> { zarobek12GodzinString }) + " " + Gra.instancja.banknotGrafika;
                    zarobek24Godziny.text = Tlumaczenia.instancja.Tlumaczenie("Natychmiastowe otrzymanie /1/", new List<string> { zarobek24GodzinyString }) + " " + Gra.instancja.banknotGrafika;
                    break;
            }
        }
    }

    public void ZamknijOkno()
    {
        // Closing hides the window through its CanvasGroup and moves it far up instead of
        // deactivating the object, so Update keeps running while it is closed.
        canvasGroup.alpha = 0f;
        canvasGroup.blocksRaycasts = false;
        Gra.instancja.WczytajKomponentDlaWszystkichChild(canvasGroup.gameObject);
        oknoOtwarte = false;
        // The window is shifted 10000 units, so opening it must move it back by the same amount.
        oknoBonusy.transform.localPosition += new Vector3(0, 10000, 0);
    }
}
