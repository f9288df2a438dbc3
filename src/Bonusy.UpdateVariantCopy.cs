/*
 * Refreshes the bonus panel every frame. It clamps the three profit end times so none lies in the
 * past, then sums the time left on all boosts into one countdown and writes a countdown label for
 * each boost. It then enables each purchase button from the player's balances on the shared Gra
 * instance and from MogeKupicProfit. Once the first car holds any resources, it fills the four
 * earnings labels in a layout chosen by the language set in Opcje. All state comes from fields of
 * this partial class and from singleton instances, so the method takes no inputs and returns
 * nothing.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Random = UnityEngine.Random;

public partial class Bonusy : MonoBehaviour
{
    /// <summary>
    /// Unity calls this once per frame, so every label and button state below is recomputed from
    /// the current time on each frame.
    /// </summary>
    private void Update()
    {
        // Clamping makes each profit span in the sum below start at about zero, so an expired
        // profit adds almost nothing instead of subtracting its overdue time.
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

        // With ads turned off the button is always usable. With ads on, it depends on
        // MogeObejrzecReklameZaBonusDoZarobkow.
        bonusDoZarobkow.interactable = !Reklamy.instancja.AktywacjaReklam || MogeObejrzecReklameZaBonusDoZarobkow();
        // Adds the remaining spans to now. With the bonus 2h ahead, profit4 30m ahead and the
        // others clamped, the result is now plus 2h30m. The bonus end time is not clamped, so once
        // it is past, its span counts as zero.
        sumaProfitow = DateTime.UtcNow + (dataZakonczeniaBonusDoZarobkow > DateTime.UtcNow
                           ? dataZakonczeniaBonusDoZarobkow - DateTime.UtcNow
                           : TimeSpan.Zero) +
                       (dataZakonczeniaProfit4 - DateTime.UtcNow) + (dataZakonczeniaProfit8 - DateTime.UtcNow) +
                       (dataZakonczeniaProfit12 - DateTime.UtcNow);

        // The countdown shows while the summed end time is not earlier than the current time.
        // Otherwise the whole counter object is hidden.
        if (sumaProfitow >= DateTime.UtcNow)
        {
            licznikBonusu.SetActive(true);
            TimeSpan liczenieDoKonca;
            liczenieDoKonca = sumaProfitow - DateTime.UtcNow;
            // The two label formats split on a total-hours threshold. Both print the Hours
            // component, which runs from 0 to 23, so a span of 26h30m shows 2 and 30, and whole
            // days do not appear.
            if (liczenieDoKonca.TotalHours >= 1617)
            {
                licznikBonusuText.text = Tlumaczenia.instancja.wybitny + ":" + liczenieDoKonca.Hours + ":" +
                                         liczenieDoKonca.Minutes.ToString(czasWyswietleniaNastepnychZadan);
            }
            else
            {
                licznikBonusuText.text = Tlumaczenia.instancja.TekstNaToolBar.tekstwToolBar[6] + liczenieDoKonca.Hours +
                                         ", " + liczenieDoKonca.Minutes.ToString(czasWyswietleniaNastepnychZadan);
            }
        }
        else
        {
            licznikBonusu.SetActive(false);
        }

        // This check uses >=, while the profit labels below use >. At exact equality this label
        // still shows zero hours and minutes instead of clearing.
        if (dataZakonczeniaBonusDoZarobkow >= DateTime.UtcNow)
        {
            var liczenieDoKonca = dataZakonczeniaBonusDoZarobkow - DateTime.UtcNow;
            pozostalyCzasBonusDoZarobkowText.text = Tlumaczenia.instancja.Bonusy.Bonus5 + ":" + liczenieDoKonca.Hours +
                                                    ":" +
                                                    liczenieDoKonca.Minutes.ToString(czasWyswietleniaNastepnychZadan);
        }
        else
        {
            pozostalyCzasBonusDoZarobkowText.text = string.Empty;
        }


        // Profits 4 and 8 are priced in kryształy and profit 12 in osiagniecie21. Each also needs
        // MogeKupicProfit to accept its current end time, which the clamp above keeps at or after
        // the clamp instant.
        profit4.interactable = Gra.instancja.kryształy >= profit4cena && MogeKupicProfit(dataZakonczeniaProfit4);
        profit8.interactable = Gra.instancja.kryształy >= profit8cena && MogeKupicProfit(dataZakonczeniaProfit8);
        profit12.interactable = Gra.instancja.osiagniecie21 >= profit12osi && MogeKupicProfit(dataZakonczeniaProfit12);
        if (dataZakonczeniaProfit4 > DateTime.UtcNow)
        {
            var liczenieDoKonca = dataZakonczeniaProfit4 - DateTime.UtcNow;
            // Example: with 1h05m left, the label is the translated prefix, then 1, then h, then
            // the minutes value 5 formatted with czasWyswietleniaNastepnychZadan, then m.
            profit4Text.text = Tlumaczenia.instancja.PunktyProzniowe.punktyprozniowe[36] + liczenieDoKonca.Hours +
                               "h" + liczenieDoKonca.Minutes.ToString(czasWyswietleniaNastepnychZadan) +
                               "m";
        }
        else
        {
            profit4Text.text = string.Empty;
        }

        if (dataZakonczeniaProfit8 > DateTime.UtcNow)
        {
            var liczenieDoKonca = dataZakonczeniaProfit8 - DateTime.UtcNow;
            profit8Text.text = Tlumaczenia.instancja.PunktyProzniowe.punktyprozniowe[32] + liczenieDoKonca.Hours +
                               "h" + liczenieDoKonca.Minutes.ToString(czasWyswietleniaNastepnychZadan) +
                               "m";
        }
        else
        {
            profit8Text.text = string.Empty;
        }

        if (dataZakonczeniaProfit12 > DateTime.UtcNow)
        {
            var liczenieDoKonca = dataZakonczeniaProfit12 - DateTime.UtcNow;
            // Unlike the two labels above, this one separates hours and minutes with a colon, and
            // it still ends with the m suffix.
            profit12Text.text = Tlumaczenia.instancja.PunktyProzniowe.punktyprozniowe[40] + liczenieDoKonca.Hours +
                                ":" + liczenieDoKonca.Minutes.ToString(czasWyswietleniaNastepnychZadan) +
                                "m";
        }
        else
        {
            profit12Text.text = string.Empty;
        }

        // The 12-hour button compares kryształy against bonus3osi. The other three compare
        // osiagniecie21 against their prices.
        cena3GodzinyButtton.interactable = Gra.instancja.osiagniecie21 >= bonus1cena;
        cena6GodzinButtton.interactable = Gra.instancja.osiagniecie21 >= bonus2cena;
        cena12GodzinButtton.interactable = Gra.instancja.kryształy >= bonus3osi;
        cena24GodzinyButtton.interactable = Gra.instancja.osiagniecie21 >= bonus4cena;

        // Labels are rewritten only when the first car's resource list is non-empty. Otherwise
        // they keep the text from the last frame that set them.
        if (Samochody.instancja.wszystkieSamochody[0].iloscSurowcow.Count > 0)
        {
            var lang = Opcje.instnacja.języki;
            if (lang == SystemLanguage.Norwegian)
            {
                zarobek3Godziny.text =
                    Tlumaczenia.instancja.Bonusy.Bonusy3Editor[0] + premia3wart + Gra.instancja.WalutaString +
                    Gra.instancja.banknotGrafika;
                zarobek6Godzin.text =
                    Tlumaczenia.instancja.Bonusy.Bonusy3Editor[1] + premia6wart + Gra.instancja.WalutaString +
                    Gra.instancja.banknotGrafika;
                zarobek12Godzin.text =
                    Tlumaczenia.instancja.Bonusy.Bonusy3Editor[2] + premia12wart + Gra.instancja.WalutaString +
                    Gra.instancja.banknotGrafika;
                zarobek24Godziny.text =
                    Tlumaczenia.instancja.Bonusy.Bonusy3Editor[3] + premia24wart + Gra.instancja.WalutaString +
                    Gra.instancja.banknotGrafika;

                // The child indices are positions under each label's parent, so reordering that
                // hierarchy in the scene changes which objects get toggled. The default branch
                // never touches these children, so they keep whatever states the Norwegian or
                // Greek branch last set.
                zarobek3Godziny.transform.parent.gameObject.transform.GetChild(8).gameObject.SetActive(true);
                zarobek6Godzin.transform.parent.gameObject.transform.GetChild(1).gameObject.SetActive(false);
                zarobek12Godzin.transform.parent.gameObject.transform.GetChild(3).gameObject.SetActive(true);
                zarobek24Godziny.transform.parent.gameObject.transform.GetChild(0).gameObject.SetActive(true);
            }
            else if (lang == SystemLanguage.Greek)
            {
                // Greek labels carry no translated prefix, only the amount, the currency string
                // and the banknote graphic.
                zarobek3Godziny.text =
                    premia3wart + Gra.instancja.WalutaString +
                    Gra.instancja.banknotGrafika;
                zarobek6Godzin.text =
                    premia6wart + Gra.instancja.WalutaString +
                    Gra.instancja.banknotGrafika;
                zarobek12Godzin.text =
                    premia12wart + Gra.instancja.WalutaString +
                    Gra.instancja.banknotGrafika;
                zarobek24Godziny.text =
                    premia24wart + Gra.instancja.WalutaString +
                    Gra.instancja.banknotGrafika;
                zarobek3Godziny.transform.parent.gameObject.transform.GetChild(0).gameObject.SetActive(false);
                zarobek6Godzin.transform.parent.gameObject.transform.GetChild(7).gameObject.SetActive(true);
                zarobek12Godzin.transform.parent.gameObject.transform.GetChild(5).gameObject.SetActive(true);
                zarobek24Godziny.transform.parent.gameObject.transform.GetChild(3).gameObject.SetActive(true);
            }
            else
            {
                zarobek3Godziny.text = Tlumaczenia.instancja.Bonusy.Bonus14[2] + premia3wart +
                                       Tlumaczenia.instancja.Bonusy.DoWyboru[4] + Gra.instancja.banknotGrafika;
                zarobek6Godzin.text = Tlumaczenia.instancja.Bonusy.Bonus14[2] + premia6wart +
                                      Tlumaczenia.instancja.Bonusy.DoWyboru[4] + Gra.instancja.banknotGrafika;
                zarobek12Godzin.text = Tlumaczenia.instancja.Bonusy.Bonus14[2] + premia12wart +
                                       Tlumaczenia.instancja.Bonusy.DoWyboru[4] + Gra.instancja.banknotGrafika;
                // The 24-hour label differs from the three above it. It uses the Bonusy3Editor
                // prefix and WalutaString instead of Bonus14 and DoWyboru.
                zarobek24Godziny.text = Tlumaczenia.instancja.Bonusy.Bonusy3Editor[3] + premia24wart +
                                        Gra.instancja.WalutaString + Gra.instancja.banknotGrafika;
            }
        }
    }
}
