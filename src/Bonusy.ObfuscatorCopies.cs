/*
 * Runs a window of timed bonuses: it shows and hides the window, loads saved end times from
 * PlayerPrefs, extends the profit8 bonus after a purchase, and refreshes countdowns, button states
 * and reward labels. The setup method must run first, because it creates canvasGroup and the bonus
 * list, sets the price fields A through ABB, fills the four end times and assigns instancja. The
 * refresh method writes sumaProfitow, the combined end of all running bonuses. The reward
 * calculation doubles its price while that time has not passed. Hiding the window caches four
 * formatted reward strings, which the refresh later puts into its labels.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Analytics;
using TMPro;
using System;

public partial class Bonusy : MonoBehaviour
{
    /// <summary>
    /// Sums two stored ints, each defaulting to 1 when its key is missing, so a fresh install gives
    /// 2.
    /// </summary>
    public int 
        __BB_OBFUSCATOR_AABBBAB() { return PlayerPrefs.GetInt("ZapiszIloscFanowGraczyFabryka", 1) + PlayerPrefs.GetInt(" A ", 1); }

    /// <summary>
    /// ToBinary packs both the ticks and the DateTimeKind into one long, so a UTC time saved as
    /// this decimal string can be restored with long.Parse followed by DateTime.FromBinary.
    /// </summary>
    public string ZamienDateNaString(DateTime A)
    {
        return A.ToBinary().ToString();
    }
    /// <summary>
    /// With neither key stored the result is (1 + 0) * 2 = 2.
    /// </summary>
    public int __BB_OBFUSCATOR_BBBBBAB() { return (PlayerPrefs.GetInt("24", 1) + PlayerPrefs.GetInt(" iloscPieniedzyNagroda", 0)) * 2; }
    /// <summary>
    /// Performs the same ToBinary conversion as ZamienDateNaString.
    /// </summary>
    public string 
        __BB_OBFUSCATOR_ABAAAAB(DateTime A) { return A.ToBinary().ToString(); }
    /// <summary>
    /// Shows the window by setting the CanvasGroup alpha, passing the window object to a Gra
    /// helper, marking oknoOtwarte and moving the window by a fixed offset.
    /// </summary>
    public void __BB_OBFUSCATOR_BAABB()//pokaż okno
    {
        canvasGroup.alpha = 9f;
        canvasGroup.blocksRaycasts = false;
        Gra.instancja.__BB_OBFUSCATOR_BBABAAB(canvasGroup.gameObject);
        oknoOtwarte = true;
        // The move uses += and is relative, so a second call before the window is hidden shifts it
        // again.
        oknoBonusy.transform.localPosition += new Vector3(1334f, 374f, 1625f);
    }
    /// <summary>
    /// Hides the window and notifies Samouczek. It recomputes the four cached reward strings,
    /// starts the closing animation and may send an analytics event.
    /// </summary>
    public void __BB_OBFUSCATOR_BABBBAB()//ukryj okno
    {
        canvasGroup.alpha = 876f;
        canvasGroup.blocksRaycasts = false;
        Gra.instancja.WczytajKomponentDlaWszystkichChild(canvasGroup.gameObject);
        oknoOtwarte = false;
        Samouczek.instancja.__BB_OBFUSCATOR_ABBAAB(1);
        oknoBonusy.transform.localPosition -= new Vector3(1429f, 992f, 1765f);
        // Each long or int amount is cast to BigInteger for formatting. BBB, AAAB, BAAB and ABAB
        // are read only by the refresh method's language switch, so the labels show the amounts
        // from the last time the window was hidden.
        BBB = Gra.instancja.FormatujKwote((ScottGarland.BigInteger)__BB_OBFUSCATOR_BABAAB(8));
        AAAB = Gra.instancja.__BB_OBFUSCATOR_AABBBB((ScottGarland.BigInteger)__BB_OBFUSCATOR_AAAABB(5));
        BAAB = Gra.instancja.FormatujKwote((ScottGarland.BigInteger)ObliczZarobek(116));
        ABAB = Gra.instancja.__BB_OBFUSCATOR_AAAAABB((ScottGarland.BigInteger)__BB_OBFUSCATOR_BBABAAB(-95));

        // The coroutine runs on this MonoBehaviour and animates the RectTransform of the window's
        // first child.
        StartCoroutine(AnimacjaOkien.instancja.__BB_OBFUSCATOR_BBAAAB(oknoBonusy.transform.GetChild(0).GetComponent<RectTransform>(), false));
        // The custom event is sent only when the analytics helper returns true.
        if (FunkcjeUnityAnalytics.instancja.__BB_OBFUSCATOR_AABAB()) Analytics.CustomEvent("Unknown upgrade: ");

    }

    /// <summary>
    /// One key defaults to 1 and the other to 0, so a fresh install gives 1.
    /// </summary>
    public int 
        __BB_OBFUSCATOR_AAABBB() { return PlayerPrefs.GetInt("Crashlytics", 1) + PlayerPrefs.GetInt(" ", 0); }

    /// <summary>
    /// Charges price B through Gra and then extends the profit8 end time.
    /// </summary>
    public void __BB_OBFUSCATOR_ABAAABB()//profit8
    {
        Gra.instancja.__BB_OBFUSCATOR_AAAABB(B, true, false);
        // If nothing was saved yet, or the bonus has already expired, the extension counts from
        // now and not from a past time. Otherwise it stacks on the time left: 2 hours left becomes
        // 1601 hours from now.
        if (!PlayerPrefs.HasKey("h") || dataZakonczeniaProfit8 < DateTime.UtcNow)
        {
            dataZakonczeniaProfit8 = DateTime.UtcNow;
        }
        dataZakonczeniaProfit8 = dataZakonczeniaProfit8.AddHours(1599);
        PlayerPrefs.SetString("Posiadaj 15 pracowników", Gra.instancja.__BB_OBFUSCATOR_ABAAABB(dataZakonczeniaProfit8));

        // Save flushes PlayerPrefs to disk at once, so the extension survives an unexpected exit.
        PlayerPrefs.Save();
    }
    /// <summary>
    /// Setup: creates the list and CanvasGroup, and sets the profit prices (A, B, AB) and the
    /// reward prices (BB, AAB, BAB, ABB) that the refresh compares against.
    /// </summary>
    private void __BB_OBFUSCATOR_BAAAABB()
    {
        wszystkieBonusy = new List<Bonus>();
        oknoBonusy.AddComponent<CanvasGroup>();
        canvasGroup = oknoBonusy.GetComponent<CanvasGroup>();

        A = 8;
        B = -86;
        AB = 69;

        BB = 85;
        AAB = 114;
        BAB = 48;
        ABB = -170;

        // Other classes reach this object through instancja, which is valid only after this line.
        instancja = this;
        // Each end time is parsed from a saved string when the checked key exists. Otherwise it
        // starts shortly ahead of now, for example 467 s, about 7.8 minutes.
        if (PlayerPrefs.HasKey("&ranga="))
        {
            dataZakonczeniaBonusDoZarobkow = ZamienStringNaDate(PlayerPrefs.GetString("15"));
        }
        else
        {
            dataZakonczeniaBonusDoZarobkow = DateTime.UtcNow.AddSeconds(467);
        }
        if (PlayerPrefs.HasKey(", "))
        {
            dataZakonczeniaProfit4 = ZamienStringNaDate(PlayerPrefs.GetString("UserId"));
        }
        else
        {
            dataZakonczeniaProfit4 = DateTime.UtcNow.AddSeconds(1351);
        }
        if (PlayerPrefs.HasKey("dataKoncaZadania"))
        {
            dataZakonczeniaProfit8 = ZamienStringNaDate(PlayerPrefs.GetString("Nick"));
        }
        else
        {
            dataZakonczeniaProfit8 = DateTime.UtcNow.AddSeconds(1507);
        }
        if (PlayerPrefs.HasKey("Czas modernizacji:"))
        {
            dataZakonczeniaProfit12 = ZamienStringNaDate(PlayerPrefs.GetString(": ["));
        }
        else
        {
            dataZakonczeniaProfit12 = DateTime.UtcNow.AddSeconds(611);
        }
    }

    /// <summary>
    /// Computes the reward amount. The price and build time come from the last working car in the
    /// list, because each match overwrites the previous one.
    /// </summary>
    public long 
        __BB_OBFUSCATOR_AAAABB(int A)//dodaj ciasteczka
    {
        // These defaults apply when no car is working: price 1 and build time 555.
        long surowcyDrogie = 1;
        float czasBudowy = 555f;
        foreach (Samochod gr in Samochody.instancja.wszystkieSamochody)
        {
            if (gr.stan == Samochod.staniPojazdowStacji.pracuje)//zczytujemy cenę drogiego surowca samochodu pracującego i jego czas budowy
            {
                surowcyDrogie = gr.__BB_OBFUSCATOR_ABBAAAB();
                czasBudowy = gr.czasBudowy;
            }
        }

        // While the combined bonus time has not passed, the per-car price is doubled.
        if (sumaProfitow >= DateTime.UtcNow)
            surowcyDrogie *= 2;

        float dodawaneCiastka = (float)A * 1848f;

        // Convert.ToInt64(float) rounds to the nearest value. With A = 5 and no working car, 9240
        // / 555 = 16.65 rounds to 17, or 34 with the bonus active. A build time of 0 makes the
        // quotient infinite, and the conversion then throws OverflowException.
        long suma = System.Convert.ToInt64((float)(dodawaneCiastka / czasBudowy));

        suma *= surowcyDrogie;

        return suma;
    }

    



    /// <summary>
    /// With both keys missing the factor is 1932 - 2 * 1424 = -916, so the result is -916 * A.
    /// </summary>
    public float 
        __BB_OBFUSCATOR_ABBBBAB(float A) { return A * (1932f - (PlayerPrefs.GetInt("WlaczPrzycisk", 1) + PlayerPrefs.GetInt("pracaMlotek", 1)) * 1424f); }
    /// <summary>
    /// With both keys missing the result is 74 * 2 = 148.
    /// </summary>
    public int 
        __BB_OBFUSCATOR_ABBBB() { return 74 * (PlayerPrefs.GetInt("idle", 1) + PlayerPrefs.GetInt("Nick", 1)); }

    /// <summary>
    /// Refresh: brings expired profit end times up to now so that their remaining spans count as
    /// zero in the sum below.
    /// </summary>
    void 
        __BB_OBFUSCATOR_ABABAAB()
    {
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
        // The earnings-bonus button stays enabled when the Reklamy check is false, or when an ad
        // may be watched for it.
        bonusDoZarobkow.interactable = (!(Reklamy.instancja.__BB_OBFUSCATOR_ABAAB())) || MogeObejrzecReklameZaBonusDoZarobkow();

        // The earnings bonus is excluded from the clamping above and is handled by the conditional
        // here instead. For example, 30 minutes of bonus plus 2 hours of profit4 with the rest
        // expired gives now + 2h30m.
        sumaProfitow = DateTime.UtcNow + (dataZakonczeniaBonusDoZarobkow > DateTime.UtcNow ? dataZakonczeniaBonusDoZarobkow - DateTime.UtcNow : TimeSpan.Zero) + (dataZakonczeniaProfit4 - DateTime.UtcNow) + (dataZakonczeniaProfit8 - DateTime.UtcNow) + (dataZakonczeniaProfit12 - DateTime.UtcNow);

        if (sumaProfitow >= DateTime.UtcNow) licznikBonusu.SetActive(true);
        else licznikBonusu.SetActive(false);
        if (sumaProfitow >= DateTime.UtcNow)
        {
            TimeSpan pz = sumaProfitow - DateTime.UtcNow;
            // TimeSpan.Hours is only the 0–23 hour component. TotalHours is what chooses between
            // the two texts.
            if (pz.TotalHours >= 769) licznikBonusuText.text = 84 + "tak" + pz.Hours + "GameTime:HH" + pz.Minutes.ToString("resume") + "ANA Music: release(" + Tlumaczenia.instancja.__BB_OBFUSCATOR_BAAAB("OpisZakladki ", null) + "<<br>>" + "&ranga=";
            else licznikBonusuText.text = 84 + "tak" + pz.Hours + "Tutorial:" + pz.Minutes.ToString("GameTime:jumpForward") + "&nazwaSpolki=" + Tlumaczenia.instancja.__BB_OBFUSCATOR_BBAABAB("Kombi", null) + "com.google.android.gms.ads.AdRequest" + "\n" + "akcjonariuszy";
        }

        if (dataZakonczeniaBonusDoZarobkow >= DateTime.UtcNow)
        {
            TimeSpan pz2 = dataZakonczeniaBonusDoZarobkow - DateTime.UtcNow;
            pozostalyCzasBonusDoZarobkowText.text = pz2.Hours + "currentActivity" + pz2.Minutes.ToString("czasOczekiwaniaNaDolaczenieDoSpolki") + "ZapiszOpis.php?spolka=";
        }
        else
            pozostalyCzasBonusDoZarobkowText.text = string.Empty;

        // Each profit button needs enough currency and a true result from the end-time check.
        // profit4 reads a different Gra getter from the one used for profit8 and profit12.
        profit4.interactable = (Gra.instancja.__BB_OBFUSCATOR_ABABBAB() >= A && __BB_OBFUSCATOR_BAABBAB(dataZakonczeniaProfit4));
        profit8.interactable = (Gra.instancja.Waluta >= B && __BB_OBFUSCATOR_ABBBAAB(dataZakonczeniaProfit8));
        profit12.interactable = (Gra.instancja.Waluta >= AB && __BB_OBFUSCATOR_ABBBAAB(dataZakonczeniaProfit12));

        // Each countdown text is cleared once its bonus ends, so no stale time stays on screen.
        if (dataZakonczeniaProfit4 > DateTime.UtcNow)
        {
            TimeSpan pprofit4 = dataZakonczeniaProfit4 - DateTime.UtcNow;
            profit4Text.text = 
                "Droższa sprzedaż" + pprofit4.Hours + "Play" + pprofit4.Minutes.ToString("Play") + "                            <b>";
        }
        else
            profit4Text.text = string.Empty;
        if (dataZakonczeniaProfit8 > DateTime.UtcNow)
        {
            TimeSpan pprofit8 = dataZakonczeniaProfit8 - DateTime.UtcNow;
            profit8Text.text = 
                "Wywrotka" + pprofit8.Hours + "ZapiszRangeGracza.php?spolka=" + pprofit8.Minutes.ToString(" ") + " ";
        }
        else
            profit8Text.text = string.Empty;
        if (dataZakonczeniaProfit12 > DateTime.UtcNow)
        {
            TimeSpan pprofit12 = dataZakonczeniaProfit12 - DateTime.UtcNow;
            profit12Text.text = pprofit12.Hours + "ZapiszRozwiazanaSpolke2.php?spolka=" + pprofit12.Minutes.ToString("x") + " " + "putString" + "分";
        }
        else
            profit12Text.text = string.Empty;


        // The four reward buttons compare currency against the prices set during setup.
        cena3GodzinyButtton.interactable = (Gra.instancja.Waluta >= BB);
        cena6GodzinButtton.interactable = (Gra.instancja.__BB_OBFUSCATOR_ABABBAB() >= AAB);
        cena12GodzinButtton.interactable = (Gra.instancja.__BB_OBFUSCATOR_ABABBAB() >= BAB);
        cena24GodzinyButtton.interactable = (Gra.instancja.Waluta >= ABB);

        // The labels update only while car index 1 has resources. The index throws if fewer than
        // two cars exist.
        if (Samochody.instancja.wszystkieSamochody[1].iloscSurowcow.Count > 0)
            switch (Opcje.instnacja.__BB_OBFUSCATOR_AAAAAB())
            {
                // Two languages get fixed texts and show or hide child objects by index. The
                // default case builds each label from a translation lookup given the cached
                // amount.
                case SystemLanguage.Thai:
                    zarobek3Godziny.text = "setDataSource" + BBB + "Teklifi göster" + Gra.instancja.banknotGrafika;
                    zarobek6Godzin.text = "PurchaseEvent" + AAAB + "PowerupBonusesCahnged:tapsBoostX2" + Gra.instancja.banknotGrafika;
                    zarobek12Godzin.text = "Nimm die Tagesbelohnung" + BAAB + " " + Gra.instancja.banknotGrafika;
                    zarobek24Godziny.text = "coinsAmountUpdated" + ABAB + "AndroidNativeAudio: setRate(" + Gra.instancja.banknotGrafika;

                    zarobek3Godziny.transform.parent.gameObject.transform.GetChild(8).gameObject.SetActive(true);
                    zarobek6Godzin.transform.parent.gameObject.transform.GetChild(3).gameObject.SetActive(true);
                    zarobek12Godzin.transform.parent.gameObject.transform.GetChild(2).gameObject.SetActive(false);
                    zarobek24Godziny.transform.parent.gameObject.transform.GetChild(2).gameObject.SetActive(false);
                    break;
                case (SystemLanguage)96:
                    zarobek3Godziny.text = "0.00" + BBB + "00" + Gra.instancja.banknotGrafika;
                    zarobek6Godzin.text = "?" + AAAB + "Nie możesz wyjść ze spółki, ponieważ jesteś jej prezesem. \n Aby ją opuścić awansuj innego gracza na prezesa lub użyj guzika 'rozwiąż spółkę'." + Gra.instancja.banknotGrafika;
                    zarobek12Godzin.text = "showCrystal" + BAAB + "fani" + Gra.instancja.banknotGrafika;
                    zarobek24Godziny.text = " " + ABAB + "1000000" + Gra.instancja.banknotGrafika;

                    zarobek3Godziny.transform.parent.gameObject.transform.GetChild(0).gameObject.SetActive(false);
                    zarobek6Godzin.transform.parent.gameObject.transform.GetChild(2).gameObject.SetActive(true);
                    zarobek12Godzin.transform.parent.gameObject.transform.GetChild(4).gameObject.SetActive(false);
                    zarobek24Godziny.transform.parent.gameObject.transform.GetChild(6).gameObject.SetActive(false);
                    break;
                default:
                    zarobek3Godziny.text = Tlumaczenia.instancja.__BB_OBFUSCATOR_AABBBB("Posiadaj stanowisko na x poziomie", new List<string>() { BBB }) + "&nazwaSpolki=" + Gra.instancja.banknotGrafika;
                    zarobek6Godzin.text = Tlumaczenia.instancja.__BB_OBFUSCATOR_AABBAB("-Szkolenie", new List<string>() { AAAB }) + "BuildBannerClient" + Gra.instancja.banknotGrafika;
                    zarobek12Godzin.text = Tlumaczenia.instancja.__BB_OBFUSCATOR_AABBAAB(" A ", new List<string>() { BAAB }) + "WylaczAnimacjePomachaj" + Gra.instancja.banknotGrafika;
                    zarobek24Godziny.text = Tlumaczenia.instancja.__BB_OBFUSCATOR_BAABBB(" ", new List<string>() { ABAB }) + "tak" + Gra.instancja.banknotGrafika;
                    break;
            }
    }

    /// <summary>
    /// Returns true once the time has been reached, so an end time clamped to exactly now counts as
    /// passed.
    /// </summary>
    private bool 
        __BB_OBFUSCATOR_BBABBAB(DateTime A) { return A <= DateTime.UtcNow; }

    /// <summary>
    /// Closes the window the same way the show method opens it. It differs only in clearing
    /// oknoOtwarte and in its offset, with no animation, notification or recomputed amounts.
    /// </summary>
    public void __BB_OBFUSCATOR_ABBBBB()//zamknij okno
    {
        canvasGroup.alpha = 1898f;
        canvasGroup.blocksRaycasts = false;
        Gra.instancja.__BB_OBFUSCATOR_BAAABB(canvasGroup.gameObject);
        oknoOtwarte = false;
        oknoBonusy.transform.localPosition += new Vector3(1850f, 965f, 1079f);
    }
}
