/*
 * Drives one car model's card through four states: requirements unmet, not discovered, under
 * research and discovered. It restores its state, research end time and upgrade levels from
 * PlayerPrefs and writes every state change back. From those levels it derives the material
 * counts, the price range and the build time. Start schedules PoUlamkuSekundy at 0.1 s, CzasBudowy
 * at 1 s and ZmienAligment at 1.5 s through Invoke, and Update guards its own work until 0.5 s
 * after level load so the saved state is in place first. When the car is chosen for production, it
 * pushes its material counts and tap counts to every work stand.
 */
using Newtonsoft.Json;
using ScottGarland;
using System;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class Samochod : MonoBehaviour
{
    public int samochodIdNumber;
    /// <summary>
    /// The four panels, one per state; ZmienStan keeps exactly one of them active.
    /// </summary>
    public GameObject samochodOdkryty;
    public GameObject samochodBadany;
    public GameObject samochodNieOdkryty;
    public GameObject samochodWymaganiaNieSpelnione;

    public bool samochodOdkrytyNaPoczatkuGry;

    public StanSamochodu stan;
    public string typ;
    public Text typText;
    public long cenaMinimalna;
    public long cenaMaksymalna;
    public TextMeshProUGUI cena;
    public List<string> surowce;
    /// <summary>
    /// Per-material counts before the cost upgrade; stands read this list by index, so it keeps its
    /// original order between calls.
    /// </summary>
    public List<int> iloscSurowcowStart;
    /// <summary>
    /// Derived from iloscSurowcowStart by ZmienStatystyki, possibly shorter, and never empty.
    /// </summary>
    public List<int> iloscSurowcow;
    public GameObject materialy;

    public float czasBadania;
    public long cenaBadania;
    public TextMeshProUGUI cenaBadaniaText;
    public Text czasBadaniaText;

    public Slider czasBadaniaSlider;
    public Text pozostalyCzasBadania;

    /// <summary>
    /// End of research measured in game time (PanelLiczniki.instancja.czasWGrze) and saved under
    /// typ + "-KoniecBadania".
    /// </summary>
    System.DateTime KoniecBadania;

    public Button skrocBadanie;
    public Text produkuj;
    public Button produkujPrzycisk;

    /// <summary>
    /// Upgrade levels read in Start with default 1; level 1 means no effect, and each level above
    /// it changes the related value by 5%.
    /// </summary>
    public int zmniejszenieKosztuProdukcji;
    public int podniesienieWartościSamochodu;
    public int dopracowanieProjektu;
    public int SkrocenieCzasuBudowySamochodu;

    public Text czasBudowyText;
    public float czasBudowy;
    public float czasBudowyStart;

    public SamochodNaParkingu samochodNaParkingu;

    /// <summary>
    /// When set, both ends of the price range are cut to 80%.
    /// </summary>
    public bool obnizonaCene;

    public int tapniecia;

    public GameObject isActivePicture;
    public GameObject isInactivePicture;

    public int wymaganyPrestiz;
    public Text wyganyPrestizText;

    /// <summary>
    /// Child 3 of the not-discovered panel; Update enables it only when the player's coins cover
    /// cenaBadania.
    /// </summary>
    Button kupButton;

    /// <summary>
    /// The image that WlaczBlysk fades; it is assigned at the end of Start.
    /// </summary>
    Image Zasoby;
    public List<Sprite> spriteMaterialy;
    public long PodstawowaCenaMinimalna
    {
        get
        {
            // Reads the entries of iloscSurowcow (up to five; the cost reduction removes the last
            // ones), pairing entry i-1 with raw material number i.
            long zarobekCalkowity = 0;
            for (int i = 1; i <= iloscSurowcow.Count; i++)
            {
                long ilosc = iloscSurowcow[i - 1];
                long wartoscSurowca = Storehouse.Instance.GetRawMaterialByNumber(i).GetPrice();
                zarobekCalkowity += wartoscSurowca * ilosc;
            }
            // The sale value is twice the material cost before the vehicle-value growth is
            // applied; PodstawowaCenaMaksymalna is twice this again.
            zarobekCalkowity *= 2;
            return FactoryBuyer.instancja.ObliczWzrostWartosciPojazdow(zarobekCalkowity);
        }
    }
    public long PodstawowaCenaMaksymalna
    {
        get
        {
            return PodstawowaCenaMinimalna * 2;
        }
    }

    public Stand stand1;

    private void Update()
    {
        // The 0.5 s guard lets PoUlamkuSekundy (invoked at 0.1 s) restore stan first, so a saved
        // state is not overridden by this unlock.
        if (Time.timeSinceLevelLoad > 0.5f && stan == StanSamochodu.WymaganiaNieSpelnione && wymaganyPrestiz <= Gra.instancja.prestigeLevel)
        {
            stan = StanSamochodu.NieOdkryty;
            PlayerPrefs.SetString(typ, "NieOdkryty");
            PlayerPrefsManager.Save();
            ZmienStan();
        }
        if (stan == StanSamochodu.Badany)
        {
            // KoniecBadania is kept in game time, and so is the whole research the bar measures.
            // Dividing by the game-time acceleration gives the real remaining time that is shown.
            TimeSpan pozostaloWBadaniu = KoniecBadania - PanelLiczniki.instancja.czasWGrze;
            // Example: czasBadania 2 and acceleration 60 give 120 game hours; with 30 left, ile =
            // 1 - 30/120 = 0.75.
            double ile = 1 - pozostaloWBadaniu.TotalHours / (czasBadania * PanelLiczniki.instancja.normalnePrzyspieszenieCzasuGry);
            czasBadaniaSlider.value = System.Convert.ToSingle(ile);

            // Turns remaining game time into real time, e.g. 30 game hours / 60 = 30 minutes,
            // shown as "0h30m"; the acceleration is cast to int first.
            TimeSpan pozostalyCzasPracownika = new TimeSpan(pozostaloWBadaniu.Ticks / (int)PanelLiczniki.instancja.normalnePrzyspieszenieCzasuGry);

            pozostalyCzasBadania.text = (int)pozostalyCzasPracownika.TotalHours + "h" + pozostalyCzasPracownika.Minutes + "m";

            // Once the end time has passed, ile goes above 1 and the slider clamps it to its
            // maximum, so completion is read from the slider value.
            if (czasBadaniaSlider.value == 1)
            {
                stan = StanSamochodu.Odkryty;
                ZmienStan();
                PlayerPrefs.SetString(typ, "Odkryty");
                PlayerPrefsManager.Save();
                cena.gameObject.SetActive(false);
                // Shows and centres the price after a short delay; WlaczBlysk then flashes the
                // resource image.
                Invoke("ZmienAligment", 0.1f);
                StartCoroutine(WlaczBlysk());
            }

            if (Reklamy.instancja.CzyMogeWyswietlicReklame())
            {
                skrocBadanie.interactable = true;
            }
            else
            {
                skrocBadanie.interactable = false;
            }
        }
        if (Time.timeSinceLevelLoad > 0.5f)
        {
            kupButton.interactable = Gra.instancja.Monety >= (BigInteger)cenaBadania;
        }

        if (stan == StanSamochodu.Odkryty)
        {
            samochodNaParkingu.gameObject.SetActive(true);
        }
        else
        {
            samochodNaParkingu.gameObject.SetActive(false);
        }
    }

    IEnumerator WlaczBlysk()
    {
        // Raises alpha by 0.1 per frame up to 1 and then lowers it back to 0, about ten frames
        // each way.
        float alpha = 0;
        while (alpha < 1)
        {
            Zasoby.color = new Color(1, 1, 1, alpha);
            alpha = alpha + 0.1f;
            yield return null;
        }
        float j = 1;
        while (j >= 0)
        {
            Zasoby.color = new Color(1, 1, 1, j);
            j = j - 0.1f;
            yield return null;
        }
    }

    public bool BudowaTrwaZaKrotko(Samochod samochod)
    {
        // Reads the passed car rather than this one; it is true when the build time is at most 1
        // minute.
        if (samochod.czasBudowy <= 1)
            return true;
        return false;
    }

    public bool IstniejaCoNajmniejDwaMaterialy(Samochod samochod)
    {
        // Counts material units across all materials, e.g. [1] gives 1 (false) and [2,1] gives 3
        // (true).
        int suma = 0;
        foreach (int ilosc in samochod.iloscSurowcow)
        {
            suma += ilosc;
        }
        if (suma >= 2)
            return true;
        return false;
    }

    public void CzasBudowy(float ile)
    {
        if (czasBudowy < 1)
            czasBudowy = 1;
        czasBudowy = ile;
        // Formats with one decimal and a comma separator, e.g. 4.5 shows as "4,5m".
        czasBudowyText.text = Tlumaczenia.instancja.Tlumaczenie("Szacowany czas budowy:") + " " + czasBudowy.ToString("0.0").Replace(".", ",") + "m";
    }

    private void CzasBudowy()
    {
        // Each tap counts as 15 seconds: 20 taps give 20*3*5/60 = 5.0 minutes.
        czasBudowy = tapniecia * 3 * 5 / 60f;
        // czasBudowyStart is the unreduced baseline that ZmienStatystyki shortens, so it must be
        // set before that call.
        czasBudowyStart = czasBudowy;
        czasBudowyText.text = Tlumaczenia.instancja.Tlumaczenie("Szacowany czas budowy:") + " " + czasBudowy.ToString("0.0").Replace(".", ",") + "m";
        ZmienStatystyki();
        CzasBudowy(czasBudowy);
    }

    private void Surowce()
    {
        // Slots run over the unreduced material count; children alternate text (2i) and icon
        // (2i+1), and slots past the reduced list are hidden.
        for (int i = 0; i < iloscSurowcowStart.Count; i++)
        {
            Text tekst = materialy.transform.GetChild(i * 2).GetComponent<Text>();
            Image tekstPictures = materialy.transform.GetChild(i * 2 + 1).GetComponent<Image>();
            if (i < iloscSurowcow.Count)
            {
                tekst.gameObject.SetActive(true);
                tekstPictures.gameObject.SetActive(true);
                tekst.text = " " + iloscSurowcow[i].ToString() + "x ";
            }
            else
            {
                tekst.gameObject.SetActive(false);
                tekstPictures.gameObject.SetActive(false);
            }
        }
    }
    public void CountMinPrice()
    {
        // Each level of dopracowanieProjektu above 1 adds 5% of the base: base 1000 at level 3
        // gives 1000 + 2*50 = 1100.
        cenaMinimalna = PodstawowaCenaMinimalna + (System.Convert.ToInt64(dopracowanieProjektu) - 1) * (PodstawowaCenaMinimalna / 20);
        // Multiplies by (0.95 + 0.05*L) for upgrade level L, so L = 1 leaves the value alone and L
        // = 2 turns 1100 into 1155.
        cenaMinimalna = System.Convert.ToInt64(0.95 * cenaMinimalna + 0.05 * System.Convert.ToInt64(SpolkaUlepszenia.instancja.PobierzPoziomUlepszenia("Droższa sprzedaż samochodów")) * cenaMinimalna);

        if (obnizonaCene)
        {
            // Example: 1155 * 0.8 = 924; Convert.ToInt64 rounds a double to the nearest whole
            // number.
            long cena2 = System.Convert.ToInt64(cenaMinimalna * 0.8);
            cenaMinimalna = System.Convert.ToInt64(cena2);
        }
    }
    /// <summary>
    /// Same steps as CountMinPrice, driven by podniesienieWartościSamochodu; it reads
    /// cenaMinimalna, so CountMinPrice has to run first.
    /// </summary>
    public void CountMaxPrice()
    {
        cenaMaksymalna = PodstawowaCenaMaksymalna + (System.Convert.ToInt64(podniesienieWartościSamochodu) - 1) * (PodstawowaCenaMaksymalna / 20);
        cenaMaksymalna = System.Convert.ToInt64(0.95 * cenaMaksymalna + 0.05 * System.Convert.ToInt64(SpolkaUlepszenia.instancja.PobierzPoziomUlepszenia("Droższa sprzedaż samochodów")) * cenaMaksymalna);

        if (obnizonaCene)
        {
            long cena2 = System.Convert.ToInt64(cenaMaksymalna * 0.8);
            cenaMaksymalna = System.Convert.ToInt64(cena2);
        }
        // Keeps the range ordered when the min-side upgrade outgrows the max side.
        if (cenaMinimalna > cenaMaksymalna)
            cenaMaksymalna = cenaMinimalna;
    }

    private void Start()
    {
        kupButton = this.samochodNieOdkryty.transform.GetChild(3).GetComponent<Button>();
        Invoke("PoUlamkuSekundy", 0.1f);
        zmniejszenieKosztuProdukcji = PlayerPrefs.GetInt(typ + "-Zmniejszenie kosztu produkcji", 1);
        podniesienieWartościSamochodu = PlayerPrefs.GetInt(typ + "-Wartość samochodu poziom", 1);
        dopracowanieProjektu = PlayerPrefs.GetInt(typ + "-Dopracowanie projektu poziom", 1);
        SkrocenieCzasuBudowySamochodu = PlayerPrefs.GetInt(typ + "-Czas budowy samochodu poziom", 1);
        Invoke("CzasBudowy", 1);
        GameObject ikony = this.gameObject.transform.GetChild(0).GetChild(3).gameObject;
        // Icons sit at odd child indices, so i = 1, 3, 5 take sprites 0, 1, 2 (i / 2).
        for (int i = 1; i < ikony.transform.childCount; i += 2)
        {
            Image ikona = ikony.transform.GetChild(i).GetComponent<Image>();
            ikona.sprite = spriteMaterialy[i / 2];
            ikona.preserveAspect = true;
        }
        Invoke("ZmienAligment", 1.5f);
        Zasoby = this.samochodOdkryty.transform.GetChild(0).GetChild(0).GetComponent<Image>();
    }

    public void SkrocBadanie()
    {
        DodajGodziny();
    }

    public void Produkuj()
    {
        // Before 1 s, production setup waits until PoUlamkuSekundy and CzasBudowy have run.
        if (Time.timeSinceLevelLoad > 1)
            ProdukujInvoke();
        else
            Invoke("ProdukujInvoke", 1);
    }
    void ProdukujInvoke()
    {
        Samochody.instancja.wybranySamochod = this;
        ShowActivityState(true);
        foreach (Samochod p in Samochody.instancja.wszystkieSamochody)
        {
            if (p != this)
            {
                p.ShowActivityState(false);
            }
        }

        int ktoryStend = 0;
        foreach (Stand stand in DzialPersonalny.instancja.stanowiskaPracy)
        {
            // Stand n takes entry n of the unreduced counts, so the list needs at least as many
            // entries as there are stands.
            stand.wymaganaIloscMaterialow = iloscSurowcowStart[ktoryStend];
            ktoryStend += 1;
            // Taps scale by (1.05 - 0.05*level): level 1 keeps 20 taps; level 3 gives 20*0.95 =
            // 19.
            stand.SetProductionTapsNeeded(System.Convert.ToInt32((float)tapniecia * (1.05f - 0.05f * (float)SkrocenieCzasuBudowySamochodu)));
        }
        PlayerPrefs.SetString("Produkowany", typ);
        PlayerPrefsManager.Save();
        // Only past 2 s and while stand1 is producing does the last subassembly, if it is still at
        // upgrade level 0, take this car's type.
        if (Time.timeSinceLevelLoad > 2 && Samochody.instancja.ostatniSubassembly != null && Samochody.instancja.ostatniSubassembly.upgradeLevel == 0 && stand1.state == States.StandState.Production)
        { 
            Samochody.instancja.ostatniSubassembly.typ = this.typ;
        }
    }

    private void ZmienAligment()
    {
        cenaBadaniaText.alignment = TextAlignmentOptions.Center;
        if (stan == StanSamochodu.Odkryty)
        {
            cena.gameObject.SetActive(true);
            cena.alignment = TextAlignmentOptions.Center;
        }
    }

    private void ZmienStan()
    {
        // Any value other than the first three states falls to the requirements-unmet panel.
        if (stan == StanSamochodu.Odkryty)
        {
            samochodOdkryty.SetActive(true);
            samochodBadany.SetActive(false);
            samochodNieOdkryty.SetActive(false);
            samochodWymaganiaNieSpelnione.SetActive(false);
        }
        else if (stan == StanSamochodu.Badany)
        {
            samochodOdkryty.SetActive(false);
            samochodBadany.SetActive(true);
            samochodNieOdkryty.SetActive(false);
            samochodWymaganiaNieSpelnione.SetActive(false);
        }
        else if (stan == StanSamochodu.NieOdkryty)
        {
            samochodOdkryty.SetActive(false);
            samochodBadany.SetActive(false);
            samochodNieOdkryty.SetActive(true);
            samochodWymaganiaNieSpelnione.SetActive(false);
        }
        else
        {
            samochodOdkryty.SetActive(false);
            samochodBadany.SetActive(false);
            samochodNieOdkryty.SetActive(false);
            samochodWymaganiaNieSpelnione.SetActive(true);
        }
    }

    public string Cena()
    {
        return Gra.instancja.FormatujKwote(cenaMinimalna) + " - " + Gra.instancja.FormatujKwote(cenaMaksymalna);
    }

    public void ZmienStatystyki()
    {
        // The cost reduction removes units from the last materials first, so the list is reversed
        // here and both lists are reversed back at the end.
        iloscSurowcowStart.Reverse();

        // Units to remove: one per level above 1.
        int ile = zmniejszenieKosztuProdukcji - 1;
        iloscSurowcow = new List<int>();
        foreach (int i in iloscSurowcowStart)
        {
            iloscSurowcow.Add(i);

        }

        for (int i = 0; i < iloscSurowcow.Count; i++)
        {
            // Drains the current entry until the budget runs out or the entry reaches zero; a
            // zeroed entry is removed and the loop moves on. Example: [3,2,1] at level 3 reverses
            // to [1,2,3], becomes [2,3] and then [1,3], and ends as [3,1].
            while (ile > 0)
            {
                ile--;
                iloscSurowcow[i]--;
                if (iloscSurowcow[i] == 0)
                {
                    iloscSurowcow.RemoveAt(i);
                    i--;
                    break;
                }
            }
           
        }
        // At least one unit of material always remains.
        if (iloscSurowcow.Count == 0)
        {
            iloscSurowcow.Add(1);
        }


        iloscSurowcowStart.Reverse();
        iloscSurowcow.Reverse();
        CountMinPrice();
        CountMaxPrice();
        // Build time falls by 5% of the baseline per level: baseline 5 at level 3 gives 5 - 2*0.25
        // = 4.5.
        CzasBudowy(czasBudowyStart - (SkrocenieCzasuBudowySamochodu - 1) * (czasBudowyStart / 20));
        Samochody.instancja.CenaSprzedazy(cena, this);
        Surowce();
    }
    public void PoUlamkuSekundy()
    {
        czasBadaniaText.text = Tlumaczenia.instancja.Tlumaczenie("Czas badania:") + " " + czasBadania.ToString() + "h";
        wyganyPrestizText.text = Tlumaczenia.instancja.Tlumaczenie("Wymagania: Prestiż") + " " + wymaganyPrestiz.ToString();
        ZmienStatystyki();

        // With no saved value the car starts as requirements unmet, unless
        // samochodOdkrytyNaPoczatkuGry marks it discovered.
        string czyOdkryty = PlayerPrefs.GetString(typ, "WymaganiaNieSpelnione");

        if (czyOdkryty == "Odkryty" || samochodOdkrytyNaPoczatkuGry)
        {
            stan = StanSamochodu.Odkryty;
        }
        else if (czyOdkryty == "Badany")
        {
            stan = StanSamochodu.Badany;
            try
            {
                // If the saved end time is missing or fails to parse, research restarts for its
                // full length from the current game time.
                KoniecBadania = Gra.instancja.ZamienStringNaDate(PlayerPrefs.GetString(typ + "-KoniecBadania", string.Empty));
            }
            catch
            {
                KoniecBadania = PanelLiczniki.instancja.czasWGrze.AddHours(czasBadania * PanelLiczniki.instancja.normalnePrzyspieszenieCzasuGry);
            }
        }
        else if (czyOdkryty == "NieOdkryty")
        {
            stan = StanSamochodu.NieOdkryty;
        }
        else
        {
            stan = StanSamochodu.WymaganiaNieSpelnione;
        }
        // With no saved choice, the car whose typ is "Compact" counts as the one in production.
        bool CzyProdukowany = PlayerPrefs.GetString("Produkowany", "Compact") == typ;
        ShowActivityState(CzyProdukowany);
        if(CzyProdukowany)
        {
            Samochody.instancja.wybranySamochod = this;
            int ktoryStend = 0;
            // Repeats the stand setup from ProdukujInvoke so that a restored production choice
            // reaches the stands at load.
            foreach (Stand stand in DzialPersonalny.instancja.stanowiskaPracy)
            {
                stand.wymaganaIloscMaterialow = iloscSurowcowStart[ktoryStend];
                ktoryStend+= 1;
                stand.SetProductionTapsNeeded(System.Convert.ToInt32((float) tapniecia * (1.05f - 0.05f  * (float) SkrocenieCzasuBudowySamochodu)));
            }
        }



        typText.text = Tlumaczenia.instancja.Tlumaczenie("Typ:") + " " + Tlumaczenia.instancja.NazwaSamochodu(typ);
        cenaBadaniaText.text = Gra.instancja.FormatujKwote(cenaBadania) + " " + Gra.instancja.banknotGrafika;
        Samochody.instancja.CenaSprzedazy(cena, this);
        ZmienStan();
        Surowce();
    }
    public void Wynajdz()
    {
        stan = StanSamochodu.Badany;
        ZmienStan();
        // The end time is set in game hours, so research lasts czasBadania real hours at the
        // normal acceleration.
        KoniecBadania = PanelLiczniki.instancja.czasWGrze.AddHours(czasBadania * PanelLiczniki.instancja.normalnePrzyspieszenieCzasuGry);
        PlayerPrefs.SetString(typ, "Badany");
        PlayerPrefs.SetString(typ + "-KoniecBadania", Gra.instancja.ZamienDateNaString(KoniecBadania));
        PlayerPrefsManager.Save();
        long ile = cenaBadania;
        AnimacjaPlatnosci.instancja.WlaczAnimacje(Gra.instancja.FormatujKwote(ile), Color.red, true);
        // Nothing here checks the coin balance; Update only enables kupButton when coins cover the
        // cost.
        Gra.instancja.Zaplac(ile, true);
    }
    public void DodajGodziny()
    {
        // Moves the end earlier by half the full research length: 2 h at acceleration 60 takes off
        // 60 game hours, so two uses finish any research.
        KoniecBadania = KoniecBadania.AddHours(-1 * (czasBadania * PanelLiczniki.instancja.normalnePrzyspieszenieCzasuGry / 2));
        PlayerPrefs.SetString(typ + "-KoniecBadania", Gra.instancja.ZamienDateNaString(KoniecBadania));
        PlayerPrefsManager.Save();
    }

    public void ShowActivityState(bool CzyProdukowany)
    {
        // The car in production shows a disabled button labelled as produced; the others stay
        // clickable.
        produkuj.text = CzyProdukowany ? Tlumaczenia.instancja.Tlumaczenie("Produkowany") : Tlumaczenia.instancja.Tlumaczenie("Produkuj");
        produkujPrzycisk.interactable = !CzyProdukowany;
        isActivePicture.SetActive(CzyProdukowany);
        isInactivePicture.SetActive(!CzyProdukowany);
    }
}
