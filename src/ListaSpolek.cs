using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;



using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


public partial class ListaSpolek : MonoBehaviour
{
    public GameObject listaSpolek;
    public List<GameObject> wiersze;

    public GameObject zalozylesJuzSpolke;

    public static ListaSpolek instancja;

    public GameObject sprawdzCzyJestesPodlaczonyDoInternetu;

    public InputField szukajNazwy;

    public GameObject InformacjaZaKrotkieSzukaneSlowo;

    public Text opis;

    public Sprite klodka1;
    public Sprite klodka2;

    // Start is called before the first frame update
    void Start()
    {
        // Other scripts and the public methods reach this list through the static instancja. It is
        // null until Start runs, and the last instance to start replaces it.
        instancja = this;
    }

    public void SprawdzSzukaneSlowo()
    {
        // Searches need at least 7 characters. "abcdef" (6) only shows the warning, while
        // "abcdefg" moves the list and starts loading.
        if (szukajNazwy.text.Length < 7)
        {
            InformacjaZaKrotkieSzukaneSlowo.SetActive(true);
        }
        else
        {
            PodniesListeSpolek();
        }
    }

    public void PokazInformacjaZaKrotkieSzukaneSlowo()
    {
        InformacjaZaKrotkieSzukaneSlowo.SetActive(true);
    }

    public void ZatwierdzSzukaneSlowo()
    {
        // This path has a looser limit of 6 characters.
        if (szukajNazwy.text.Length < 6)
        {
            InformacjaZaKrotkieSzukaneSlowo.SetActive(true);
        }
        else
        {
            OtworzListeSpolek();
        }
    }

    public void WyswietlInformacjaZaKrotkieSzukaneSlowo()
    {
        InformacjaZaKrotkieSzukaneSlowo.SetActive(true);
    }

    public void ZamknijInformacjaZaKrotkieSzukaneSlowo()
    {
        InformacjaZaKrotkieSzukaneSlowo.SetActive(false);
    }

    public void UkryjInformacjaZaKrotkieSzukaneSlowo()
    {
        InformacjaZaKrotkieSzukaneSlowo.SetActive(false);
    }

    private List<GameObject> Wiersze;

    public GameObject wierszGameObject,panel;


    void PoUlamkuSekundy()
    {
        foreach (var wiersz in Wiersze)
        {
            // panel.transform.parent must be non-null here, or the rows end up at the scene root
            // while the panel is resized.
            wiersz.transform.SetParent(panel.transform.parent);
        }
        // The rows are detached before the resize and reattached after it, so changing offsetMin
        // does not drag or stretch them. They keep their world positions, and only the panel's
        // lower edge moves.
        panel.GetComponent<RectTransform>().offsetMin = new Vector2(0f, Wysokosc());


        foreach (var wiersz in Wiersze)
        {
            wiersz.transform.SetParent(panel.transform);
        }

        // This takes back the 1000 units that WlaczListeSpolek adds to the same axis. Both calls
        // shift the current position rather than set it, so calling them unevenly leaves the list
        // displaced.
        listaSpolek.transform.localPosition -= new Vector3(0, 1000f, 0);
    }

    void UlozWiersze()
    {
        foreach (var wiersz in Wiersze)
        {
            wiersz.transform.SetParent(panel.transform.parent);
        }
        // This uses the same detach, resize and reattach order as PoUlamkuSekundy, with a fixed
        // left offset of 384 and a lower edge of the last row's y plus 1843.
        panel.GetComponent<RectTransform>().offsetMin = new Vector2(384f, WysokoscPlus1843());


        foreach (var wiersz in Wiersze)
        {
            wiersz.transform.SetParent(panel.transform);
        }

        // This shifts the list relative to where it already is, so repeated calls keep adding up.
        listaSpolek.transform.localPosition -= new Vector3(183f, 1263f, 1177f);
    }

    void PrzebudujPanel()
    {
        foreach (var wiersz in Wiersze)
        {
            wiersz.transform.SetParent(panel.transform.parent);
        }
        panel.GetComponent<RectTransform>().offsetMin = new Vector2(1028f, WysokoscPlus1551());


        foreach (var wiersz in Wiersze)
        {
            wiersz.transform.SetParent(panel.transform);
        }
        listaSpolek.transform.localPosition -= new Vector3(1948f, 690f, 1733f);
    }

    void PoprawPanel()
    {
        foreach (var wiersz in Wiersze)
        {
            wiersz.transform.SetParent(panel.transform.parent);
        }
        panel.GetComponent<RectTransform>().offsetMin = new Vector2(1048f, WysokoscPlus1596());


        foreach (var wiersz in Wiersze)
        {
            wiersz.transform.SetParent(panel.transform);
        }

        listaSpolek.transform.localPosition -= new Vector3(749f, 411f, 440f);
    }

    void DopasujPanel()
    {
        foreach (var wiersz in Wiersze)
        {
            wiersz.transform.SetParent(panel.transform.parent);
        }
        panel.GetComponent<RectTransform>().offsetMin = new Vector2(156f, WysokoscPlus1386());


        foreach (var wiersz in Wiersze)
        {
            wiersz.transform.SetParent(panel.transform);
        }

        listaSpolek.transform.localPosition -= new Vector3(1338f, 1951f, 1157f);
    }

    private float WysokoscPlus572()
    {
        // The last row's position is used only when there are at least two rows. A single row
        // falls back to the fixed 702, the same as an empty list.
        if (Wiersze.Count > 1)
        {
            return Wiersze.Last().GetComponent<RectTransform>().localPosition.y + 572f;
        }
        return 702f;
    }

    private float WysokoscPlus1176()
    {
        // Here a single row already counts. With no rows the height is the fixed 135.
        if (Wiersze.Count > 0)
        {
            return Wiersze.Last().GetComponent<RectTransform>().localPosition.y + 1176f;
        }
        return 135f;
    }

    private float WysokoscPlus1843()
    {
        if (Wiersze.Count > 1)
        {
            return Wiersze.Last().GetComponent<RectTransform>().localPosition.y + 1843f;
        }
        return 492f;
    }

    private float WysokoscPlus1386()
    {
        if (Wiersze.Count > 1)
        {
            return Wiersze.Last().GetComponent<RectTransform>().localPosition.y + 1386f;
        }
        return 907f;
    }

    private float WysokoscPlus1994()
    {
        if (Wiersze.Count > 1)
        {
            return Wiersze.Last().GetComponent<RectTransform>().localPosition.y + 1994f;
        }
        return 1597f;
    }

    private float WysokoscPlus1596()
    {
        if (Wiersze.Count > 0)
        {
            return Wiersze.Last().GetComponent<RectTransform>().localPosition.y + 1596f;
        }
        return 1321f;
    }

    private float WysokoscPlus1551()
    {
        if (Wiersze.Count > 0)
        {
            return Wiersze.Last().GetComponent<RectTransform>().localPosition.y + 1551f;
        }
        return 1328f;
    }

    private float WysokoscPlus354()
    {
        if (Wiersze.Count > 0)
        {
            return Wiersze.Last().GetComponent<RectTransform>().localPosition.y + 354f;
        }
        return 1383f;
    }

    private float WysokoscPlus775()
    {
        if (Wiersze.Count > 0)
        {
            return Wiersze.Last().GetComponent<RectTransform>().localPosition.y + 775f;
        }
        return 1586f;
    }

    float Wysokosc()
    {
        // Wiersze must be assigned before any of these height helpers run, or Count throws.
        if (Wiersze.Count > 0)
        {
            // Last() is the bottom row only if rows are added to Wiersze in display order.
            return Wiersze.Last().GetComponent<RectTransform>().localPosition.y + 475f;
        }

        return -100f;
    }

    float WysokoscPlus600()
    {
        if (Wiersze.Count > 0)
        {
            return Wiersze.Last().GetComponent<RectTransform>().localPosition.y + 600f;
        }
        return 211f;
    }

    void PoUlamkuSekundy2()
    {
        RectTransform rt1 = panel.GetComponent<RectTransform>();
        // Subtracting from offsetMin.y lowers the panel's bottom edge by 10 units on each call.
        // The change accumulates and is never reset here.
        rt1.offsetMin = new Vector2(rt1.offsetMin.x, rt1.offsetMin.y - 10);
        // AnimacjaOkien.instancja and SpolkaListaCzlonkow.instancja must already be set by their
        // own components, or this throws.
        StartCoroutine(AnimacjaOkien.instancja.Okno(SpolkaListaCzlonkow.instancja.panelSpolka, false));
    }

#if OBFUSCATOR_COPIES
    void ObnizPanelO288()
    {
        RectTransform rt1 = panel.GetComponent<RectTransform>();
        // This lowers the bottom edge by 288 on each call, then starts the window animation on
        // this component. The animation stops if this object is disabled.
        rt1.offsetMin = new Vector2(rt1.offsetMin.x, rt1.offsetMin.y - 288f);
        StartCoroutine(AnimacjaOkien.instancja.__BB_OBFUSCATOR_AABBAB(SpolkaListaCzlonkow.instancja.panelSpolka, true));
    }

   

    void ObnizPanelO1800()
    {
        RectTransform rt1 = panel.GetComponent<RectTransform>();
        rt1.offsetMin = new Vector2(rt1.offsetMin.x, rt1.offsetMin.y - 1800f);
        StartCoroutine(AnimacjaOkien.instancja.__BB_OBFUSCATOR_BBAAAB(SpolkaListaCzlonkow.instancja.panelSpolka, true));
    }

    void ObnizPanelO732()
    {
        RectTransform rt1 = panel.GetComponent<RectTransform>();
        rt1.offsetMin = new Vector2(rt1.offsetMin.x, rt1.offsetMin.y - 732f);
        StartCoroutine(AnimacjaOkien.instancja.__BB_OBFUSCATOR_ABBBAB(SpolkaListaCzlonkow.instancja.panelSpolka, true));
    }

    void ObnizPanelO628()
    {
        RectTransform rt1 = panel.GetComponent<RectTransform>();
        rt1.offsetMin = new Vector2(rt1.offsetMin.x, rt1.offsetMin.y - 628f);
        StartCoroutine(AnimacjaOkien.instancja.__BB_OBFUSCATOR_BBBAB(SpolkaListaCzlonkow.instancja.panelSpolka, true));
    }

    void ObnizPanelO767()
    {
        RectTransform rt1 = panel.GetComponent<RectTransform>();
        rt1.offsetMin = new Vector2(rt1.offsetMin.x, rt1.offsetMin.y - 767f);
        StartCoroutine(AnimacjaOkien.instancja.__BB_OBFUSCATOR_BAABB(SpolkaListaCzlonkow.instancja.panelSpolka, true));
    }

    void ObnizPanelO1913()
    {
        RectTransform rt1 = panel.GetComponent<RectTransform>();
        rt1.offsetMin = new Vector2(rt1.offsetMin.x, rt1.offsetMin.y - 1913f);
        StartCoroutine(AnimacjaOkien.instancja.__BB_OBFUSCATOR_AAB(SpolkaListaCzlonkow.instancja.panelSpolka, false));
    }
#endif

    

   
    IEnumerator PobierzNazwySpolek()
    {
        // Both loaders hand back the same enumerator source, so they load names and descriptions
        // the same way.
        return PobierzNazwySpolekIOpis();
    }

    IEnumerator OdswiezNazwySpolek()
    {
        return PobierzNazwySpolekIOpis();
    }

    void UstawInstancje()
    {
        instancja = this;
        
    }

    void PrzypiszInstancje()
    {
        instancja = this;
    }

    void UstawSingleton()
    {
        instancja = this;
    }

    void PrzypiszSingleton()
    {
        instancja = this;
    }

    void ZarejestrujInstancje()
    {
        instancja = this;
    }


    public void WysunListeSpolek()
    {
        // Opening the list moves it by a fixed offset rather than to a fixed position, so opening
        // it twice without closing leaves it shifted twice.
        instancja.listaSpolek.transform.localPosition += new Vector3(957f, 1154f, 1463f);
        // The coroutine runs on this component, so disabling the GameObject stops the loading
        // partway.
        StartCoroutine(OdswiezNazwySpolek());
        // Camera scroll is turned off while this list is open, so dragging moves the list and not
        // the camera.
        ZmianyUstawienKamery.instance.scrollEnabled = false;

    }

    public void OtworzListeSpolek()
    {
        instancja.listaSpolek.transform.localPosition += new Vector3(1759f, 934f, 1207f);
        StartCoroutine(PobierzNazwySpolekIOpis());
        ZmianyUstawienKamery.instance.scrollEnabled = true;
    }

    public void UniesListeSpolek()
    {
        instancja.listaSpolek.transform.localPosition += new Vector3(1377f, 155f, 924f);
        StartCoroutine(PobierzNazwySpolek());
        ZmianyUstawienKamery.instance.scrollEnabled = true;
    }

    void OdswiezInstancje()
    {
        instancja = this;
    }


    public void OtworzListeIZablokujKamere()
    {
        // These variants show and hide the list with SetActive instead of moving it, so they do
        // not stack the way the position shifts do.
        listaSpolek.SetActive(true);
        ZmianyUstawienKamery.instance.scrollEnabled = false;
        // The company background is hidden whenever the list opens or closes, except in
        // OtworzListeZTlemSpolki.
        SpolkaListaCzlonkow.instancja.tloSpolki.SetActive(false);
        // Each variant puts the company panel at its own fixed anchored position, so the panel's
        // location depends on which button was used.
        SpolkaListaCzlonkow.instancja.panelSpolka.anchoredPosition = new Vector2(243f, 1708f);
    }

    public void ZamknijListeIUstawPanel()
    {
        listaSpolek.SetActive(false);
        ZmianyUstawienKamery.instance.scrollEnabled = true;
        SpolkaListaCzlonkow.instancja.tloSpolki.SetActive(false);
        SpolkaListaCzlonkow.instancja.panelSpolka.anchoredPosition = new Vector2(382f, 448f);
    }

    public void ZamknijListeIPrzesunPanel()
    {
        listaSpolek.SetActive(false);
        ZmianyUstawienKamery.instance.scrollEnabled = true;
        SpolkaListaCzlonkow.instancja.tloSpolki.SetActive(false);
        SpolkaListaCzlonkow.instancja.panelSpolka.anchoredPosition = new Vector2(818f, 433f);
    }

    public void WlaczZalozylesJuzSpolke()
    {
        // The already-founded notice is just shown here. No state is checked before showing it.
        zalozylesJuzSpolke.SetActive(true);
    }

    public void ZamknijZalozylesJuzSpolke()
    {
        zalozylesJuzSpolke.SetActive(false);
    }

    public void UkryjZalozylesJuzSpolke()
    {
        zalozylesJuzSpolke.SetActive(false);
    }
    public void PrzesunListeSpolek()
    {
        instancja.listaSpolek.transform.localPosition += new Vector3(1530f, 32f, 351f);
        StartCoroutine(OdswiezNazwySpolek());
        ZmianyUstawienKamery.instance.scrollEnabled = true;

    }

    public void SchowajZalozylesJuzSpolke()
    {
        zalozylesJuzSpolke.SetActive(false);
    }

    public void WylaczZalozylesJuzSpolke()
    {
        zalozylesJuzSpolke.SetActive(false);
    }

    public void WyszukajSpolki()
    {
        if (szukajNazwy.text.Length < 0)
        {
            InformacjaZaKrotkieSzukaneSlowo.SetActive(true);
        }
        else
        {
            OtworzListeSpolek();
        }
    }

    public void WyszukajSpolkiPoNazwie()
    {
        // Names of 4 or more characters slide the list in, and the camera scroll is turned off.
        if (szukajNazwy.text.Length < 4)
        {
            InformacjaZaKrotkieSzukaneSlowo.SetActive(true);
        }
        else
        {
            WysunListeSpolek();
        }
    }

    public void PokazListeSpolek()
    {
        instancja.listaSpolek.transform.localPosition += new Vector3(29f, 450f, 1737f);
        StartCoroutine(PobierzNazwySpolekIOpis());
        ZmianyUstawienKamery.instance.scrollEnabled = false;
    }



    public void OtworzListeIUstawPanel()
    {
        listaSpolek.SetActive(true);
        ZmianyUstawienKamery.instance.scrollEnabled = true;
        SpolkaListaCzlonkow.instancja.tloSpolki.SetActive(false);
        // The Vector3 is converted to the Vector2 anchoredPosition, which drops z.
        SpolkaListaCzlonkow.instancja.panelSpolka.anchoredPosition = new Vector3(107f, 583f);
    }
    void ZapamietajInstancje()
    {
        instancja = this;
    }



    public void ZamknijListeSpolek()
    {
        listaSpolek.SetActive(false);
        ZmianyUstawienKamery.instance.scrollEnabled = true;
        SpolkaListaCzlonkow.instancja.tloSpolki.SetActive(false);
        // x = -1200 moves the company panel out to the left when the list closes.
        SpolkaListaCzlonkow.instancja.panelSpolka.anchoredPosition = new Vector3(-1200f, 0);
    }

    public void PokazZalozylesJuzSpolke()
    {
        zalozylesJuzSpolke.SetActive(true);
    }

    public void OtworzZalozylesJuzSpolke()
    {
        zalozylesJuzSpolke.SetActive(true);
    }

    public void WyswietlZalozylesJuzSpolke()
    {
        zalozylesJuzSpolke.SetActive(true);
    }

    public void UkryjInformacjeOZalozonejSpolce()
    {
        zalozylesJuzSpolke.SetActive(false);
    }

    public void OtworzListeIPrzestawPanel()
    {
        listaSpolek.SetActive(true);
        ZmianyUstawienKamery.instance.scrollEnabled = false;
        SpolkaListaCzlonkow.instancja.tloSpolki.SetActive(false);
        SpolkaListaCzlonkow.instancja.panelSpolka.anchoredPosition = new Vector2(1664f, 1260f);
    }

    public void SchowajInformacjeOZalozonejSpolce()
    {
        zalozylesJuzSpolke.SetActive(false);
    }

    public void PodniesListeSpolek()
    {
        instancja.listaSpolek.transform.localPosition += new Vector3(1489f, 1642f, 35f);
        StartCoroutine(PobierzNazwySpolek());
        ZmianyUstawienKamery.instance.scrollEnabled = true;
    }

    public void SzukajSpolek()
    {
        if (szukajNazwy.text.Length < 7)
        {
            InformacjaZaKrotkieSzukaneSlowo.SetActive(true);
        }
        else
        {
            WlaczListeSpolek();
        }
    }

    public void WlaczListeSpolek()
    {
        // This adds 1000 on y. PoUlamkuSekundy subtracts the same amount.
        instancja.listaSpolek.transform.localPosition += new Vector3(0, 1000f, 0);
        StartCoroutine(PobierzNazwySpolekIOpis());
        ZmianyUstawienKamery.instance.scrollEnabled = false;

    }

    public void OtworzInformacjaZaKrotkieSzukaneSlowo()
    {
        InformacjaZaKrotkieSzukaneSlowo.SetActive(true);
    }

    public void OnEndEdit()
    {
        // Ending an edit accepts 3 or more characters, so "abc" already opens the list.
        if (szukajNazwy.text.Length < 3)
        {
            InformacjaZaKrotkieSzukaneSlowo.SetActive(true);
        }
        else
        {
            WlaczListeSpolek();
        }
    }

    public void ZamknijSprawdzCzyJestesPodlaczonyDoInternetu()
    {
        // This only hides the offline warning. It does not check or retry the connection.
        sprawdzCzyJestesPodlaczonyDoInternetu.SetActive(false);
    }

    public void UkryjSprawdzCzyJestesPodlaczonyDoInternetu()
    {
        sprawdzCzyJestesPodlaczonyDoInternetu.SetActive(false);
    }

    public void PokazOstrzezenieKrotkiegoSlowa()
    {
        InformacjaZaKrotkieSzukaneSlowo.SetActive(true);
    }

    public void WylaczInformacjeOZalozonejSpolce()
    {
        zalozylesJuzSpolke.SetActive(false);
    }

    public void ZamknijInformacjeOZalozonejSpolce()
    {
        zalozylesJuzSpolke.SetActive(false);
    }

    public void OtworzListeZTlemSpolki()
    {
        listaSpolek.SetActive(true);
        ZmianyUstawienKamery.instance.scrollEnabled = true;
        SpolkaListaCzlonkow.instancja.tloSpolki.SetActive(true);
        SpolkaListaCzlonkow.instancja.panelSpolka.anchoredPosition = new Vector2(833f, 530f);
    }

    public void PokazInformacjeOZalozonejSpolce()
    {
        zalozylesJuzSpolke.SetActive(true);
    }

    public void ZamknijListeIZablokujKamere()
    {
        listaSpolek.SetActive(false);
        ZmianyUstawienKamery.instance.scrollEnabled = false;
        SpolkaListaCzlonkow.instancja.tloSpolki.SetActive(false);
        SpolkaListaCzlonkow.instancja.panelSpolka.anchoredPosition = new Vector2(438f, 751f);
    }

    public void WlaczInformacjaZaKrotkieSzukaneSlowo()
    {
        InformacjaZaKrotkieSzukaneSlowo.SetActive(true);
    }

    public void WyswietlOstrzezenieKrotkiegoSlowa()
    {
        InformacjaZaKrotkieSzukaneSlowo.SetActive(true);
    }

    public void ZamknijListeIOdsunPanel()
    {
        listaSpolek.SetActive(false);
        ZmianyUstawienKamery.instance.scrollEnabled = true;
        SpolkaListaCzlonkow.instancja.tloSpolki.SetActive(false);
        SpolkaListaCzlonkow.instancja.panelSpolka.anchoredPosition = new Vector2(928f, 579f);
    }

    public void ZamknijListeIPrzestawPanel()
    {
        listaSpolek.SetActive(false);
        ZmianyUstawienKamery.instance.scrollEnabled = false;
        SpolkaListaCzlonkow.instancja.tloSpolki.SetActive(false);
        SpolkaListaCzlonkow.instancja.panelSpolka.anchoredPosition = new Vector2(560f, 16f);
    }

    public void OtworzInformacjeOZalozonejSpolce()
    {
        zalozylesJuzSpolke.SetActive(true);
    }

    public void WyswietlInformacjeOZalozonejSpolce()
    {
        zalozylesJuzSpolke.SetActive(true);
    }

    public void ZamknijOknoZalozonejSpolki()
    {
        zalozylesJuzSpolke.SetActive(false);
    }

    public void UkryjOknoZalozonejSpolki()
    {
        zalozylesJuzSpolke.SetActive(false);
    }

    public void WeryfikujSzukaneSlowo()
    {
        if (szukajNazwy.text.Length < 6)
        {
            InformacjaZaKrotkieSzukaneSlowo.SetActive(true);
        }
        else
        {
            PodniesListeSpolek();
        }
    }

    public void SzukajSpolekPoNazwie()
    {
        if (szukajNazwy.text.Length < 7)
        {
            InformacjaZaKrotkieSzukaneSlowo.SetActive(true);
        }
        else
        {
            PrzesunListeSpolek();
        }
    }

}
