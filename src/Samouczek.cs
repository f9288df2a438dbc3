/*
 * Drives a one-time, step-numbered tutorial and a set of tab descriptions, remembering in
 * PlayerPrefs what was already shown. Each step number indexes a group of GameObjects in
 * tablicaTablic that is switched on or off, and steps with text also fill a shared description
 * panel through the translation service. Steps 0 and 1 also grey out and lock their own images and
 * buttons until the step is closed. A step's "Samouczek n" key and the global skip key both stop a
 * step from showing again. aktualnySamouczek links the text path to the closing path.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Samouczek : MonoBehaviour
{

    /// <summary>
    /// Assigned in Start, so other scripts that read it before this component starts see null.
    /// </summary>
    public static Samouczek instancja;
    /// <summary>
    /// Indexed directly by step number, so it needs an entry for every step number passed in, such
    /// as 11 and 14.
    /// </summary>
    public Tablica[] tablicaTablic;
    public GameObject opisZakladek;
    public Text opisZakladekText;
    public Text opisZakladekMaloPamieciText;
    public Text opisZakladekWybrany;
    public GameObject asystent;
    public GameObject asystentMaloPamieci;
    /// <summary>
    /// Hidden from the Inspector and filled in the constructor; positions 0 to 5 are the nrOpisu
    /// values accepted by WlaczOpisZakladki.
    /// </summary>
    [HideInInspector]
    public List<string> opisyZakladek;
    public UpgradeStandPanel upgradeStandPanel;
    public UpgradeParkingPanel upgradeParkingPanel;
    public UpgradeStorehousePanel upgradeStorehousePanel;

    public List<Image> grafikiDoWyszarzenia1;
    public List<Image> grafikiDoWyszarzenia2;
    public List<Button> przyciskiDoWyszarzenia1;
    public List<Button> przyciskiDoWyszarzenia2;

    /// <summary>
    /// Step whose text is showing now; it starts at 0 and is set only by the text overload of
    /// WlaczSamouczek.
    /// </summary>
    private int aktualnySamouczek;
    /// <summary>
    /// In-memory copy of the persisted skip choice, so repeated checks need no PlayerPrefs lookup.
    /// </summary>
    private bool pominSamouczekBool;

    public Samouczek()
    {
        List<string> noweOpisyZakladek = new List<string>();
        noweOpisyZakladek.Add("Tutaj możesz monitorować stan swoich surowców oraz dokupić je na zapas.");
        noweOpisyZakladek.Add("Gdy pracownik nabierze doświadczenia można wysłać go na szkolenie. Pamiętaj, że w czasie jego trwania nie będzie mógł stawić się w pracy.");
        noweOpisyZakladek.Add("Dołącz do istniejącej spółki lub zostań prezesem własnej. Spółka to wiele korzyści (bonusy, czat, zadania spółki).");
        noweOpisyZakladek.Add("Możesz tutaj ulepszyć produkowany samochód lub zlecić badanie nowego modelu. Niektóre z modeli wymagają \"prestiż\" - możesz go zdobyć dobrze rozwijając firmę i sprzedając ją zainteresowanemu kupcowi.");
        noweOpisyZakladek.Add("Wykonuj zadania i zdobywaj fanów. Raz w tygodniu odbywa się pojedynek fanów w którym wybieramy najbardziej aktywny kraj!");
        noweOpisyZakladek.Add("Tutaj możesz wydać swoje kryształy. Pamiętaj, że tylko bonusy permanentne zostaną z tobą na stałe - nawet po prestiżu.");
        opisyZakladek = noweOpisyZakladek;
    }

    void Start()
    {
        asystent.SetActive(true);
        asystentMaloPamieci.SetActive(false);
        // Description text always goes to the normal-panel label here; the low-memory label is not
        // chosen by this code.
        opisZakladekWybrany = opisZakladekText;

        instancja = this;
        pominSamouczekBool = PlayerPrefs.GetString("pominSamouczek") == "tak";

    }

    /// <summary>
    /// Undoes what WlaczSamouczek did for a step: restores full colour and interactivity for steps
    /// 0 and 1 and hides the step's objects.
    /// </summary>
    public void WylaczSamouczek(int nrTablicy, bool wylaczOpisZakladki = true)
    {

        if (nrTablicy == 0)
        {
            foreach (var item in grafikiDoWyszarzenia1)
            {
                item.color = new Color(1f, 1f, 1f, 1f);
            }

            foreach (var item in przyciskiDoWyszarzenia1)
            {
                item.interactable = true;
            }
        }

        if (nrTablicy == 1)
        {
            foreach (var item in grafikiDoWyszarzenia2)
            {
                item.color = new Color(1f, 1f, 1f, 1f);
            }

            foreach (var item in przyciskiDoWyszarzenia2)
            {
                item.interactable = true;
            }
        }

        foreach (var item in tablicaTablic[nrTablicy].tablica)
        {
            item.SetActive(false);
        }

        // WylaczOpisZakladki calls back in with false, which stops the two methods from calling
        // each other endlessly.
        if (wylaczOpisZakladki)
        {
            WylaczOpisZakladki();
        }

        // Closing step 7 while the staff positions view accepts raycasts chains straight into step
        // 8, which moves aktualnySamouczek to 8 if step 8 has not been shown yet.
        if (aktualnySamouczek == 7)
        {
            if (DzialPersonalny.instancja.dzialStanowiska.blocksRaycasts)
            {
                WlaczSamouczek("Każdy dzień ma trzy zmiany - każda symbolizowana jest inną ikonką pory dnia. Zwróć uwagę na którą zmianę zatrudniasz pracownika, ponieważ będzie pracował tylko w wyznaczonej dla niego porze.", 8);
            }
        }
    }

    public GameObject pominSamouczekPrzycisk;
    /// <summary>
    /// Persists the skip choice and closes the current panel; no step or description opens
    /// afterwards, even after a restart.
    /// </summary>
    public void PominSamouczek()
    {
        PlayerPrefs.SetString("pominSamouczek", "tak");
        PlayerPrefs.Save();
        pominSamouczekBool = true;
        WylaczOpisZakladki();
    }
    public int minimalnaIloscPamieci;

    public void WlaczOpisZakladki(int nrOpisu)
    {
        // Each description is shown at most once; its key is saved as soon as it opens, so closing
        // the app does not bring it back.
        if (!pominSamouczekBool && PlayerPrefs.GetString("OpisZakladki " + nrOpisu) != "tak")
        {
            pominSamouczekPrzycisk.SetActive(true);
            opisZakladek.SetActive(true);
            // An nrOpisu outside 0 to 5 throws here, because the list has six entries.
            opisZakladekWybrany.text = Tlumaczenia.instancja.Tlumaczenie(opisyZakladek[nrOpisu], null);
            PlayerPrefs.SetString("OpisZakladki " + nrOpisu, "tak");
            PlayerPrefs.Save();
        }
    }

    /// <summary>
    /// Hides the objects of the current step as well as the panel.
    /// </summary>
    public void WylaczOpisZakladki()
    {
        WylaczSamouczek(aktualnySamouczek, false);
        opisZakladek.SetActive(false);
    }

    public void WlaczSamouczek(int nrTablicy, bool wylaczOpisZakladki = false, int nrTablWDzieciach = 0)
    {

        // The "Samouczek n" key is written only at the end, so nested calls for the same step
        // still pass this check.
        if (!pominSamouczekBool && PlayerPrefs.GetString("Samouczek " + nrTablicy) != "tak")
        {
            if (nrTablicy == 0)
            {
                foreach (var item in grafikiDoWyszarzenia1)
                {
                    // Grey at 0.75 with full alpha; WylaczSamouczek sets the colour back to plain
                    // white, not to any earlier tint.
                    item.color = new Color(0.75f, 0.75f, 0.75f, 1);
                }

                foreach (var item in przyciskiDoWyszarzenia1)
                {
                    item.interactable = false;
                }
            }

            if (nrTablicy == 1)
            {
                foreach (var item in grafikiDoWyszarzenia2)
                {
                    item.color = new Color(0.75f, 0.75f, 0.75f, 1);
                }

                foreach (var item in przyciskiDoWyszarzenia2)
                {
                    item.interactable = false;
                }
            }

            // Steps 5 and 7 point at the left panel, so it is opened if it is closed.
            if (nrTablicy == 5 || nrTablicy == 7)
            {
                if (!Menu.instancja.panelLewyWlaczony)
                {
                    Menu.instancja.WlaczLubWylaczPanelLewy();
                }
            }

            // Step 11 shows only one child, chosen by nrTablWDzieciach, then shows its text. The
            // nested call works because this step's key is not saved yet. Step 11 is not in the
            // text overload's list, so that call does not loop back here.
            if (nrTablicy == 11)
            {
                tablicaTablic[nrTablicy].tablica[nrTablWDzieciach].SetActive(true);
                WlaczSamouczek("Stanowisko wymaga przeglądu, napraw je sam lub zatrudnij konserwatora w dziale personalnym.", nrTablicy);
            }
            else
            {
                foreach (var item in tablicaTablic[nrTablicy].tablica)
                {
                    item.SetActive(true);

                    // Objects whose name contains "również" also switch on their parent, which may
                    // be inactive.
                    if (item.name.Contains("również"))
                    {
                        item.transform.parent.gameObject.SetActive(true);
                    }

                    if (wylaczOpisZakladki)
                    {
                        // Hides the first child of each object; every object in the group must
                        // have at least one child, or GetChild throws.
                        item.transform.GetChild(0).gameObject.SetActive(false);
                    }
                }
            }

            PlayerPrefs.SetString("Samouczek " + nrTablicy, "tak");
            PlayerPrefs.Save();
        }
    }

    /// <summary>
    /// Delayed retry used while a blocking window is open.
    /// </summary>
    IEnumerator WlaczSamouczek(string text, int nrTablicy, float time)
    {
        yield return new WaitForSeconds(time);
        WlaczSamouczek(text, nrTablicy);
    }

    public void WlaczSamouczek(string text, int nrTablicy)
    {
        // While the offline income panel or the no-internet window is visible, the step is retried
        // every 0.5 s until both are closed.
        if (OfflineIncomeCalculator.Instance.offlineIncomePanel.activeInHierarchy ||
        BrakInternetu.instancja.okno.activeInHierarchy)
        {
            StartCoroutine(WlaczSamouczek(text, nrTablicy, 0.5f));
        }
        else
        {
            if (!pominSamouczekBool && PlayerPrefs.GetString("Samouczek " + nrTablicy) != "tak")
            {
                aktualnySamouczek = nrTablicy;
                // For these steps the object group is shown too. That call runs its own once-only
                // check, which still passes because the key is saved below it.
                if (nrTablicy == 2 || nrTablicy == 3 || nrTablicy == 5 || nrTablicy == 7 || nrTablicy == 8 || nrTablicy == 9 || nrTablicy == 10 || nrTablicy == 14)
                {
                    WlaczSamouczek(nrTablicy, false, 0);
                }
                opisZakladek.SetActive(true);

                // Step 10 hides the skip button, so that step cannot be skipped from the panel.
                if (nrTablicy == 10)
                {
                    pominSamouczekPrzycisk.SetActive(false);
                }
                else
                {
                    pominSamouczekPrzycisk.SetActive(true);
                }

                opisZakladekWybrany.text = Tlumaczenia.instancja.Tlumaczenie(text, null);
                PlayerPrefs.SetString("Samouczek " + nrTablicy, "tak");
                PlayerPrefs.Save();
            }
        }
    }
}
