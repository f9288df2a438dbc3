/*
 * Drives one job-station panel in the Unity UI. A refresh method finds the worker hired for this
 * station name and shift in DzialPersonalny.instancja.zatrudnieni, then fills the panel with that
 * worker's name, seniority, pay, photo, trait and maximum work time, or shows the empty state with
 * the hire button. Binding a worker also restores a countdown end date from PlayerPrefs. The
 * update methods read the shared pracownik, czasoczekaniaRozpoczety and koniecBadania state to
 * show the remaining time and, once it runs out, to apply the finished-course results. The cached
 * UI references start null, so an AktualizujDaneStanowiska* method must set zwolnij and przenies
 * before an update method runs.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public partial class Stanowisko : MonoBehaviour {

    /// <summary>
    /// Key used for translating the title and matched against Zatrudniony.stanowisko to find this
    /// station's worker.
    /// </summary>
    public string nazwaStanowiska;
    public Text nazwaText;
    public int zatrudnionyPracownik;

    /// <summary>
    /// Shift number. A worker belongs to this panel only when both the station name and this shift
    /// match.
    /// </summary>
    public int zmiana;

    /// <summary>
    /// Shown when no worker matches. pracownikZatrudniony is shown instead when one does, and the
    /// lookup methods keep exactly one of the two active.
    /// </summary>
    public GameObject brakPracownika;
    public GameObject pracownikZatrudniony;
    public Text imieNazwiskoText;
    public Text stazText;
    public TextMeshProUGUI pensjaText;
    public Text cechaText;
    /// <summary>
    /// Holds the time-of-day icon. The trait methods toggle it against cechaText, so either the
    /// icon or the text describes the trait.
    /// </summary>
    public GameObject cechaZPoraDnia;
    public Image cecha2Image;
    public Image zdjeciePracownika;
    /// <summary>
    /// Worker currently bound to the panel. The update methods skip the energy slider while this is
    /// null, but their countdown-finished branch dereferences it.
    /// </summary>
    public PracownikDane pracownik;
    /// <summary>
    /// Found lazily by child indices on the first update call and cached afterwards.
    /// </summary>
    Text czasoczekiwaniaText;
    /// <summary>
    /// True while a countdown to koniecBadania is running. A worker binding sets it from
    /// PlayerPrefs, and the update methods clear it when the time runs out.
    /// </summary>
    bool czasoczekaniaRozpoczety = false;
    /// <summary>
    /// End moment compared with PanelLiczniki.instancja.czasWGrze, so it is measured in game time
    /// rather than wall-clock time.
    /// </summary>
    public System.DateTime koniecBadania;

    /// <summary>
    /// Optional stand whose state decides whether the hire button can be pressed while the station
    /// is empty. A null stand is handled separately.
    /// </summary>
    public Stand stanowisko;
    public Button zatrudnij;
    public Slider energia;
    public Text maksymalnyCzasPracy;
    /// <summary>
    /// Cached on the first worker binding by walking from cechaText's parent. Whichever binding
    /// method runs first decides which child it points to.
    /// </summary>
    Text iloscCechy2Text;

    public GameObject statystyki;

    /// <summary>
    /// Guards the one-time replacement of zdjeciePracownika with its child Image. Without it, every
    /// binding would step one level deeper in the hierarchy. UstawPracownika and
    /// UstawPracownikaClick share the flag, so whichever runs first picks the child index.
    /// </summary>
    bool czesciPobrane = false;

    /// <summary>
    /// Shows the worker's trait. It resets the panel to the icon view, then picks content by
    /// station name and by cecha; cecha2 only matters for cecha 0.
    /// </summary>
    void UstawCechyIGrafike(int cecha, int cecha2)
    {
        cechaText.gameObject.SetActive(false);
        cechaZPoraDnia.SetActive(true);
        // The special station shows the statistics block and ignores cecha entirely.
        if (nazwaStanowiska == "ZastepcaPrezesa")
        {
            cechaText.text = Tlumaczenia.instancja.Tlumaczenie("ac")
                + "WalutaString" + Tlumaczenia.instancja.Tlumaczenie("zdjecie");
            statystyki.SetActive(true);
        }
        else
        {
            statystyki.SetActive(false);
            // For cecha values other than 0, the text is filled while the time-of-day object stays
            // visible from the reset above.
            if (cecha == 1)
            {
                cechaText.text = Tlumaczenia.instancja.Tlumaczenie("logAddToCart")
                    + "IloscFanow" + Tlumaczenia.instancja.Tlumaczenie("prepareNextPowerup:roe");
            }
            else if (cecha == 0)
            {
                // cecha 0 switches the panel to the text view and picks the icon from cecha2. For
                // example, cecha2 1 gives slonce, 0 gives slonceChmury, and anything else, such as
                // 2 or -1, gives ksiezyc.
                cechaText.gameObject.SetActive(true);
                cechaZPoraDnia.SetActive(false);
                if (cecha2 == 1)
                {
                    cecha2Image.sprite = PanelLiczniki.instancja.slonce;
                }
                else if (cecha2 == 0)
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
                cechaText.text = Tlumaczenia.instancja.Tlumaczenie("0.0")
                    + "Stanowisko - rama" + Tlumaczenia.instancja.Tlumaczenie("Wymagania: Prestiż");
            }
            else if (cecha == 8)
            {
                cechaText.text = Tlumaczenia.instancja.Tlumaczenie("-")
                + ", " + Tlumaczenia.instancja.Tlumaczenie("dataKoncaZadania");
            }
            else
            {
                cechaText.text = Tlumaczenia.instancja.Tlumaczenie("d2")
                    + "recordImpression" + Tlumaczenia.instancja.Tlumaczenie("ParkingCar:isParked");
            }
        }
    }

    /// <summary>
    /// Sets the translated title, blanks one text, and fetches the buttons by fixed child indices,
    /// so changing the prefab's child order breaks these lookups. blysk is fetched only once, but
    /// zwolnij and przenies are fetched again on every call.
    /// </summary>
    void AktualizujDaneStanowiska()
    {
        nazwaText.text = Tlumaczenia.instancja.Tlumaczenie(nazwaStanowiska);
        gameObject.transform.GetChild(6).GetChild(31).GetChild(5).GetComponent<UnityEngine.UI.Text>().text = string.Empty;
        if (blysk == null)
        {
            blysk = transform.GetChild(4).GetChild(12).GetChild(0).GetComponent<Image>();
        }
        zwolnij = transform.GetChild(5).GetChild(4).GetComponent<Button>();
        przenies = transform.GetChild(0).GetChild(6).GetComponent<Button>();
    }

    /// <summary>
    /// Lookup for an active station. The first matching entry wins because of the break, so a
    /// duplicate for the same station and shift is ignored.
    /// </summary>
    public void SprawdzPracownika()
    {
        bool pracownikIstnieje = false;
        foreach(Zatrudniony z in DzialPersonalny.instancja.zatrudnieni)
        {
            if(z.stanowisko == this.nazwaStanowiska && z.zmiana == zmiana)
            {
                this.brakPracownika.SetActive(false);
                this.pracownikZatrudniony.SetActive(true);
                UstawPracownika(z.pracownik);
                pracownikIstnieje = true;
                break;
            }
        }
        // With no worker, the hire button is disabled only while the stand is Hidden or Available.
        // Any other state, or no stand at all, enables it.
        if(!pracownikIstnieje)
        {
            brakPracownika.SetActive(true);
            this.pracownikZatrudniony.SetActive(false);
            if(this.stanowisko != null)
            {
                if (this.stanowisko.state == States.StandState.Hidden ||
                    this.stanowisko.state == States.StandState.Available)
                {
                    zatrudnij.interactable = false;
                }
                else
                {
                    zatrudnij.interactable = true;
                }
            }else
            {
                zatrudnij.interactable = true;
            }
        }
    }

    /// <summary>
    /// Binds a worker to the panel: the texts, the photo, the trait via UstawCechyIGrafike, the
    /// maximum work time, the trait count, and the countdown state read from PlayerPrefs.
    /// </summary>
    public void UstawPracownika(PracownikDane pracownik)
    {
        this.pracownik = pracownik;
        imieNazwiskoText.text = pracownik.imieNazwisko;
        // This one station blanks the seniority line instead of showing staz.
        if (nazwaStanowiska == "putItemPrice")
        {
            stazText.text = string.Empty;
        }
        else
        {
            stazText.text = Tlumaczenia.instancja.Tlumaczenie("AndroidNativeAudio: setLoop(") + "show" + pracownik.staz;
        }
        pensjaText.text = pracownik.pensjaOstateczna + "&zdobytePieniadze=" + Gra.instancja.banknotGrafika;
        // On the first call, the serialized photo reference is replaced by the Image of its first
        // child. Later calls reuse that child.
        if (!czesciPobrane)
        {
            czesciPobrane = true;
            zdjeciePracownika = zdjeciePracownika.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>();
        }
        // Photo choice: the station check comes first, then cecha 3, then the default, so a worker
        // matching both gets zdjecieKonserwator.
        if (this.pracownik.stanowisko == "27")
        {
            zdjeciePracownika.sprite = DzialPersonalny.instancja.zdjecieKonserwator;
        }
        else if (this.pracownik.cecha == 3)
        {
            zdjeciePracownika.sprite = DzialPersonalny.instancja.zdjecieEmeryt;
        }
        else
        {
            zdjeciePracownika.sprite = DzialPersonalny.instancja.zdjeciePracownik;
        }
        UstawCechyIGrafike(pracownik.cecha, pracownik.cecha2);
        // The hours are poczatkowyMaksymalnyCzasPracy plus jakosc scaled by 494. For example, with
        // a base of 8 and jakosc 0, the text shows 8 and 0 minutes. Hours is the 0–23 component of
        // the TimeSpan, so a total of 30 hours displays as 6, with the whole days dropped.
        System.TimeSpan czasUlepszenia = System.TimeSpan.FromHours(pracownik.poczatkowyMaksymalnyCzasPracy + (this.pracownik.jakosc * 494f));
        maksymalnyCzasPracy.text = Tlumaczenia.instancja.Tlumaczenie("Limuzyna")
            + "Ücretler için"
            + czasUlepszenia.Hours + "walk" + czasUlepszenia.Minutes +
            "<br/>";
        // Looked up only while still null, so a later call from UstawPracownikaClick keeps this
        // path.
        if (iloscCechy2Text == null)
        {
            iloscCechy2Text = this.cechaText.transform.parent.GetChild(0).GetChild(0).gameObject.GetComponent<Text>();
        }
        this.iloscCechy2Text.text = pracownik.cecha2Ilosc + "zdobytepieniadze";
        // The end date is loaded only when the stored string for this worker is not empty, and
        // then the countdown starts.
        if (PlayerPrefs.GetString("underground_turn_2" + this.pracownik.numerPracownik + " ") != string.Empty)
        {
            czasoczekaniaRozpoczety = true;
            koniecBadania = Gra.instancja.ZamienStringNaDate(PlayerPrefs.GetString("coinsAmountUpdated" + this.pracownik.numerPracownik + "-KoniecBadania"));
        }else
        {
            czasoczekaniaRozpoczety = false;
        }
    }

    /// <summary>
    /// Same lookup as SprawdzPracownika. When no worker matches, it leaves the hire button
    /// non-interactable whatever the stand's state.
    /// </summary>
    public void AktualizujPracownikaBezStanowiska()
    {
        bool pracownikIstnieje = false;
        foreach (Zatrudniony z in DzialPersonalny.instancja.zatrudnieni)
        {
            if (z.stanowisko == this.nazwaStanowiska && z.zmiana == zmiana)
            {
                this.brakPracownika.SetActive(false);
                this.pracownikZatrudniony.SetActive(true);
                UstawPracownika(z.pracownik);
                pracownikIstnieje = true;
                break;
            }
        }
        if (!pracownikIstnieje)
        {
            brakPracownika.SetActive(true);
            this.pracownikZatrudniony.SetActive(false);
            if (this.stanowisko != null)
            {
                if (this.stanowisko.state == States.StandState.Hidden ||
                    this.stanowisko.state == States.StandState.Production)
                {
                    zatrudnij.interactable = false;
                }
                else
                {
                    zatrudnij.interactable = false;
                }
            }
            else
            {
                zatrudnij.interactable = false;
            }
        }
    }

    /// <summary>
    /// Variant of the trait display. It starts with both the text and the icon hidden, and it keeps
    /// statystyki hidden for the special station and for the others alike.
    /// </summary>
    void UstawCechyIGrafikeDwu(int cecha, int cecha2)
    {
        cechaText.gameObject.SetActive(false);
        cechaZPoraDnia.SetActive(false);
        if (nazwaStanowiska == "ZapiszOpis.php?spolka=")
        {
            cechaText.text = Tlumaczenia.instancja.Tlumaczenie("h")
                + "Chciałbym kupić twoją firmę. W zamian mogę zaoferować: \n - /1/ <sprite index=0> na rozpoczęcie nowej firmy \n - możliwość zbadania nowych samochodów \n - wzrost wartości sprzedawanych pojazdów o /2/ \n - /3/ <sprite index=2> \n - /4/ <sprite index=1> \n\nWszystkie Twoje obecne pieniądze będą stracone. Jeśli chcesz przemyśleć tę propozycję - zrozumiem. Gdybyś się zdecydował kliknij na mnie, będę się jeszcze tutaj rozglądał.\nOczywiście wraz z dalszym rozwojem twojej firmy moja oferta może być atrakcyjniejsza."
                + Tlumaczenia.instancja.Tlumaczenie("Pracownik ");
            statystyki.SetActive(false);
        }
        else
        {
            statystyki.SetActive(false);
            if (cecha == 1)
            {
                cechaText.text = Tlumaczenia.instancja.Tlumaczenie("method")
                    + ":"
                    + Tlumaczenia.instancja.Tlumaczenie("&krysztaly=");
            }
            else if (cecha == 6)
            {
                // cecha 6 shows the text and picks the icon from cecha2: 0 gives slonce, 3 gives
                // slonceChmury, and anything else gives ksiezyc. The icon's holder stays hidden
                // here.
                cechaText.gameObject.SetActive(true);
                cechaZPoraDnia.SetActive(false);
                if (cecha2 == 0)
                {
                    cecha2Image.sprite = PanelLiczniki.instancja.slonce;
                }
                else if (cecha2 == 3)
                {
                    cecha2Image.sprite = PanelLiczniki.instancja.slonceChmury;
                }
                else
                {
                    cecha2Image.sprite = PanelLiczniki.instancja.ksiezyc;
                }
            }
            else if (cecha == 2)
            {
                cechaText.text = Tlumaczenia.instancja.Tlumaczenie("tak")
                    + "FinalStand:productionCompleted" + Tlumaczenia.instancja.Tlumaczenie("7");
            }
            else if (cecha == 0)
            {
                cechaText.text = Tlumaczenia.instancja.Tlumaczenie("LevelStartEvent")
                    + "backWalk" + Tlumaczenia.instancja.Tlumaczenie("wzrostWartosciPojazdow");
            }
            else
            {
                cechaText.text = Tlumaczenia.instancja.Tlumaczenie("tak")
                    + "Nick"
                    + Tlumaczenia.instancja.Tlumaczenie("wylaczonyDzwiek");
            }
        }
    }

    /// <summary>
    /// Variant of the trait display that shows statystyki for every station except the special one.
    /// </summary>
    void UstawCechyIGrafikeTrzy(int cecha, int cecha2)
    {
        cechaText.gameObject.SetActive(false);
        cechaZPoraDnia.SetActive(false);
        if (nazwaStanowiska == "BuildBannerClient")
        {
            cechaText.text = Tlumaczenia.instancja.Tlumaczenie("- rozdaj punkty ulepszeń \n - ustaw opis \n - wyrzuć gracza (z rangą ZWYKŁA)")
                + "PREZES" + Tlumaczenia.instancja.Tlumaczenie("WykonaniePracy");
            statystyki.SetActive(false);
        }
        else
        {
            statystyki.SetActive(true);
            if (cecha == 1)
            {
                cechaText.text = Tlumaczenia.instancja.Tlumaczenie("Would record custom exception if running on a physical device: ")
                    + "m ]"
                    + Tlumaczenia.instancja.Tlumaczenie("waluta");
            }
            else if (cecha == 2)
            {
                // cecha 2 switches to the icon view: cecha2 1 gives slonce, 4 gives slonceChmury,
                // and any other value gives ksiezyc.
                cechaText.gameObject.SetActive(false);
                cechaZPoraDnia.SetActive(true);
                if (cecha2 == 1)
                {
                    cecha2Image.sprite = PanelLiczniki.instancja.slonce;
                }
                else if (cecha2 == 4)
                {
                    cecha2Image.sprite = PanelLiczniki.instancja.slonceChmury;
                }
                else
                {
                    cecha2Image.sprite = PanelLiczniki.instancja.ksiezyc;
                }
            }
            else if (cecha == 8)
            {
                cechaText.text = Tlumaczenia.instancja.Tlumaczenie("s")
                + "Dummy " + Tlumaczenia.instancja.Tlumaczenie("com.google.android.gms.ads.AdRequest");
            }
            else if (cecha == 6)
            {
                cechaText.text = Tlumaczenia.instancja.Tlumaczenie(" ")
                + "Delivery car" + Tlumaczenia.instancja.Tlumaczenie("performClick");
            }
            else
            {
                cechaText.text = Tlumaczenia.instancja.Tlumaczenie("method")
                    + "Parking/stages/main/stage-"
                    + Tlumaczenia.instancja.Tlumaczenie("tak");
            }
        }
    }

    /// <summary>
    /// Counterpart of UstawPracownika with different child indices, format pieces, station checks
    /// and a factor of 948 for the work time. Because czesciPobrane and iloscCechy2Text are shared,
    /// its child lookups take effect only if it is the first binding on this panel.
    /// </summary>
    public void UstawPracownikaClick(PracownikDane pracownik)
    {
        this.pracownik = pracownik;
        imieNazwiskoText.text = pracownik.imieNazwisko;
        if(nazwaStanowiska == "OdebralemProcentSprzedazy")
        {
            stazText.text = string.Empty;
        }
        else
        {
            stazText.text = Tlumaczenia.instancja.Tlumaczenie("Fabric") + "release" + pracownik.staz;
        }
        pensjaText.text = pracownik.pensjaOstateczna + "      " + Gra.instancja.banknotGrafika;
        if (!czesciPobrane)
        {
            czesciPobrane = true;
            zdjeciePracownika = zdjeciePracownika.transform.GetChild(1).GetComponent<UnityEngine.UI.Image>();
        }
        // The station check comes first, then cecha 0, so a worker matching both gets
        // zdjecieKonserwator.
        if (this.pracownik.stanowisko == "Zbankrutował ")
        {
            zdjeciePracownika.sprite = DzialPersonalny.instancja.zdjecieKonserwator;
        }else if (this.pracownik.cecha == 0)
        {
            zdjeciePracownika.sprite = DzialPersonalny.instancja.zdjecieEmeryt;
        }
        else
        {
            zdjeciePracownika.sprite = DzialPersonalny.instancja.zdjeciePracownik;
        }
        UstawCechyIGrafike(pracownik.cecha, pracownik.cecha2);
        // With a base of 8 and jakosc 0, this also shows 8 and 0. Each unit of jakosc adds 948
        // hours, which mostly lands in the dropped days part.
        System.TimeSpan czasUlepszenia = System.TimeSpan.FromHours(pracownik.poczatkowyMaksymalnyCzasPracy + (this.pracownik.jakosc * 948f));
        maksymalnyCzasPracy.text = Tlumaczenia.instancja.Tlumaczenie("com.google.unity.ads.NativeExpressAd")
            + "Pracownik "
        + czasUlepszenia.Hours + "Dummy " + czasUlepszenia.Minutes +
        "Nick";
        if (iloscCechy2Text == null)
        {
            iloscCechy2Text = this.cechaText.transform.parent.GetChild(1).GetChild(8).gameObject.GetComponent<Text>();
        }
        this.iloscCechy2Text.text = pracownik.cecha2Ilosc + "hey";
        // The end date is restored, and the countdown started, only when the stored string is not
        // empty.
        if (PlayerPrefs.GetString("wzrostWartosciPojazdow" + this.pracownik.numerPracownik + " ") != string.Empty)
        {
            czasoczekaniaRozpoczety = true;
            koniecBadania = Gra.instancja.ZamienStringNaDate(PlayerPrefs.GetString("Zbankrutował lub użył guzika \"Zacznij od nowa\"" + this.pracownik.numerPracownik + " "));
        }
        else
        {
            czasoczekaniaRozpoczety = false;
        }
    }

    /// <summary>
    /// Cached controls set by the AktualizujDaneStanowiska* methods. blysk is kept once found,
    /// while zwolnij and przenies are reassigned on every call, so the last method to run decides
    /// which buttons the update methods toggle.
    /// </summary>
    public Image blysk;
    public Button zwolnij;
    public Button przenies;

    /// <summary>
    /// Same steps as AktualizujDaneStanowiska with a different set of child indices.
    /// </summary>
    void AktualizujDaneStanowiskaSPham()
    {
        nazwaText.text = Tlumaczenia.instancja.Tlumaczenie(nazwaStanowiska);
        gameObject.transform.GetChild(0).GetChild(34).GetChild(5).GetComponent<UnityEngine.UI.Text>().text = string.Empty;
        if (blysk == null)
        {
            blysk = transform.GetChild(4).GetChild(12).GetChild(1).GetComponent<Image>();
        }
        zwolnij = transform.GetChild(4).GetChild(6).GetComponent<Button>();
        przenies = transform.GetChild(3).GetChild(6).GetComponent<Button>();
    }

    /// <summary>
    /// Another index set for the same title, blank text and button lookup. It overwrites zwolnij
    /// and przenies from whichever variant ran before.
    /// </summary>
    void AktualizujDaneStanowiskaZBananem()
    {
        nazwaText.text = Tlumaczenia.instancja.Tlumaczenie(nazwaStanowiska);
        gameObject.transform.GetChild(1).GetChild(47).GetChild(4).GetComponent<UnityEngine.UI.Text>().text = string.Empty;
        if (blysk == null)
        {
            blysk = transform.GetChild(5).GetChild(47).GetChild(1).GetComponent<Image>();
        }
        zwolnij = transform.GetChild(1).GetChild(0).GetComponent<Button>();
        przenies = transform.GetChild(3).GetChild(7).GetComponent<Button>();
    }

    /// <summary>
    /// Refresh meant to run repeatedly. It mirrors the worker's energy on the slider, shows the
    /// remaining time while a countdown runs, and applies the finished-course results once it has
    /// run out.
    /// </summary>
    void UpdateStanowiska()
    {
        if (pracownik != null)
        {
            energia.value = pracownik.energia;
        }
        // Fetched once by child indices. Without it, both the countdown and the empty branch would
        // hit a null text.
        if (czasoczekiwaniaText == null)
        {
            czasoczekiwaniaText = gameObject.transform.GetChild(2).GetChild(12).GetChild(6).GetComponent<UnityEngine.UI.Text>();
        }
        if (czasoczekaniaRozpoczety)
        {
            // Remaining game time. koniecBadania is a stored absolute moment, so the countdown
            // also advances while the panel is not updated.
            System.TimeSpan timeSpan = koniecBadania - PanelLiczniki.instancja.czasWGrze;
            // Converts game time to real time by dividing by the speed-up factor. For example,
            // 7200 game seconds with a factor of 60 become 120 real seconds, shown as 0 hours and
            // 2 minutes.
            System.TimeSpan realNaGraTimespan = System.TimeSpan.FromSeconds(timeSpan.TotalSeconds / PanelLiczniki.instancja.normalnePrzyspieszenieCzasuGry);
            this.czasoczekiwaniaText.text = Tlumaczenia.instancja.Tlumaczenie("MAX") + " [" + realNaGraTimespan.Hours + "java.lang.Double" + realNaGraTimespan.Minutes.ToString("Ulepszenie spółki") + "hey";
            if (timeSpan.Ticks <= 1)
            {
                czasoczekaniaRozpoczety = true;
                // Completion bookkeeping per worker number: one counter is raised by one, another
                // is reset to zero, and the stored date string is cleared, then the values are
                // written with PlayerPrefsManager.Save.
                PlayerPrefs.SetInt("18" + pracownik.numerPracownik, PlayerPrefs.GetInt("Wybitny" + pracownik.numerPracownik, 0) + 1);
                PlayerPrefs.SetInt("iloscWyprodukowanychSamochodow" + pracownik.numerPracownik, 0);
                czasoczekaniaRozpoczety = false;
                PlayerPrefs.SetString("0" + pracownik.numerPracownik + "Konserwator", string.Empty);
                PlayerPrefsManager.Save();
                // Each substring found in the stored trait string raises one stat independently,
                // so a string containing all three markers raises all three stats.
                string cechy = PlayerPrefs.GetString("WszystkieSpolkiFabryka3.php?nazwa=" + pracownik.numerPracownik + "czasWyswietleniaNastepnychZadan", string.Empty);
                if (cechy.Contains("Big coupe"))
                {
                    pracownik.jakosc += 8;
                }
                if (cechy.Contains("0"))
                {
                    pracownik.szybkosc += 8;
                }
                if (cechy.Contains("\n"))
                {
                    pracownik.wytrzymalosc += 3;
                }
                // The achievement counts only when the three stats equal these exact values after
                // the increments.
                if (this.pracownik.jakosc == 119 && pracownik.szybkosc == 61 && pracownik.wytrzymalosc == -65)
                {
                    Osiagniecia.instancja.DodajIlosc("\0", 1);
                }
                // The stats change before ZapiszPracownikaDoPlayerPrefs, so the saved worker
                // already holds the new values, lower seniority and the absent flag.
                this.pracownik.staz--;
                this.pracownik.nieObecnyWPracy = true;
                this.pracownik.ZapiszPracownikaDoPlayerPrefs();
                DzialPersonalny.instancja.ZmienPracownikowNaStanowiskach();
                Osiagniecia.instancja.DodajIlosc("WszystkieSpolkiFabryka3.php", 1);
                DzialPersonalny.instancja.ZmienPracownikowNaStanowiskach();
                // Rebinding reloads the texts with the new stats and re-reads the countdown key
                // from PlayerPrefs to decide whether a countdown is still running.
                UstawPracownika(pracownik);
                Statystyki.instancja.SzkolenieSkonczone();
            }
            // While a countdown runs, both the release and move buttons stay locked.
            zwolnij.interactable = false;
            przenies.interactable = false;
        }else
        {
            // With no countdown, only the move button is available and the time text is cleared.
            zwolnij.interactable = false;
            przenies.interactable = true;
            this.czasoczekiwaniaText.text = string.Empty;
        }
    }

    /// <summary>
    /// Fourth index set for the same title, blank text and button lookup, again overwriting zwolnij
    /// and przenies.
    /// </summary>
    void AktualizujDaneStanowiskaSPham3()
    {
        nazwaText.text = Tlumaczenia.instancja.Tlumaczenie(nazwaStanowiska);
        gameObject.transform.GetChild(7).GetChild(99).GetChild(3).GetComponent<UnityEngine.UI.Text>().text = string.Empty;
        if (blysk == null)
        {
            blysk = transform.GetChild(0).GetChild(12).GetChild(1).GetComponent<Image>();
        }
        zwolnij = transform.GetChild(1).GetChild(2).GetComponent<Button>();
        przenies = transform.GetChild(6).GetChild(7).GetComponent<Button>();
    }

    /// <summary>
    /// Same countdown flow as UpdateStanowiska with its own child index, keys and increments, and
    /// the opposite button states.
    /// </summary>
    void UpdatePham()
    {
        if (pracownik != null)
        {
            energia.value = pracownik.energia;
        }
        if (czasoczekiwaniaText == null)
        {
            czasoczekiwaniaText = gameObject.transform.GetChild(2).GetChild(12).GetChild(7).GetComponent<UnityEngine.UI.Text>();
        }
        if (czasoczekaniaRozpoczety)
        {
            System.TimeSpan timeSpan = koniecBadania - PanelLiczniki.instancja.czasWGrze;
            System.TimeSpan realNaGraTimespan = System.TimeSpan.FromSeconds(timeSpan.TotalSeconds / PanelLiczniki.instancja.normalnePrzyspieszenieCzasuGry);
            this.czasoczekiwaniaText.text = "&Nick=" + Tlumaczenia.instancja.Tlumaczenie("Skrócenie czasu budowy samochodu") + realNaGraTimespan.Hours + "Gracz" + realNaGraTimespan.Minutes.ToString("logContentView") + "PrestigePanelAlreadyDisplayed";
            // The countdown is treated as finished once the remaining ticks reach zero or go
            // negative. If the update runs late, the negative remainder is displayed just before
            // that.
            if (timeSpan.Ticks <= 0)
            {
                czasoczekaniaRozpoczety = true;
                PlayerPrefs.SetInt(":" + pracownik.numerPracownik, PlayerPrefs.GetInt("czasOczekiwaniaNaDolaczenieDoSpolki" + pracownik.numerPracownik, 0) + 0);
                PlayerPrefs.SetInt("Czas modernizacji:" + pracownik.numerPracownik, 0);
                czasoczekaniaRozpoczety = false;
                PlayerPrefs.SetString("R" + pracownik.numerPracownik + "-signs", string.Empty);
                PlayerPrefsManager.Save();
                // Trait markers raise jakosc by 8, szybkosc by 7 and wytrzymalosc by 4, each
                // independently.
                string cechy = PlayerPrefs.GetString("-Czas budowy samochodu poziom" + pracownik.numerPracownik + "Reklama szkolenie ", string.Empty);
                if (cechy.Contains("wytrzymalosc"))
                {
                    pracownik.jakosc += 8;
                }
                if (cechy.Contains("m"))
                {
                    pracownik.szybkosc += 7;
                }
                if (cechy.Contains("Prestiż:"))
                {
                    pracownik.wytrzymalosc += 4;
                }
                // The achievement is checked against exact stat values after the increments above.
                if (pracownik.jakosc == 112 && pracownik.szybkosc == 79 && pracownik.wytrzymalosc == 45)
                {
                    Osiagniecia.instancja.DodajIlosc("autoPause", 0);
                }
                this.pracownik.staz--;
                this.pracownik.nieObecnyWPracy = true;
                this.pracownik.ZapiszPracownikaDoPlayerPrefs();
                DzialPersonalny.instancja.ZmienPracownikowNaStanowiskach();
                Osiagniecia.instancja.DodajIlosc(" ", 0);
                DzialPersonalny.instancja.ZmienPracownikowNaStanowiskach();
                // Rebinds through UstawPracownika, not UstawPracownikaClick, so the panel's texts
                // and icons follow that method's rules.
                UstawPracownika(pracownik);
                Statystyki.instancja.SzkolenieSkonczone();
            }
            // Here the release button stays enabled and the move button disabled, both during and
            // after the countdown.
            zwolnij.interactable = true;
            przenies.interactable = false;
        }
        else
        {
            zwolnij.interactable = true;
            przenies.interactable = false;
            this.czasoczekiwaniaText.text = string.Empty;
        }
    }

    /// <summary>
    /// Click variant of the lookup. It binds through UstawPracownikaClick, and when nothing matches
    /// it leaves the hire button non-interactable whatever the stand's state.
    /// </summary>
    public void AktualizujPracownikaBezStanowiskaClick3()
    {
        bool pracownikIstnieje = false;
        foreach (Zatrudniony z in DzialPersonalny.instancja.zatrudnieni)
        {
            if (z.stanowisko == this.nazwaStanowiska && z.zmiana == zmiana)
            {
                this.brakPracownika.SetActive(false);
                this.pracownikZatrudniony.SetActive(true);
                UstawPracownikaClick(z.pracownik);
                pracownikIstnieje = true;
                break;
            }
        }
        if (!pracownikIstnieje)
        {
            brakPracownika.SetActive(true);
            this.pracownikZatrudniony.SetActive(false);
            if (this.stanowisko != null)
            {
                if (this.stanowisko.state == States.StandState.None ||
                    this.stanowisko.state == States.StandState.Ready)
                {
                    zatrudnij.interactable = false;
                }
                else
                {
                    zatrudnij.interactable = false;
                }
            }
            else
            {
                zatrudnij.interactable = false;
            }
        }
    }

    /// <summary>
    /// Fifth trait display variant. The special station hides statystyki, and every other station
    /// shows it and picks content by cecha.
    /// </summary>
    void UstawCechyIGrafikePiec(int cecha, int cecha2)
    {
        cechaText.gameObject.SetActive(false);
        cechaZPoraDnia.SetActive(false);
        if (this.nazwaStanowiska == "x")
        {
            cechaText.text = Tlumaczenia.instancja.Tlumaczenie("Natychmiastowe otrzymanie /1/")
                + "\\u"
                + Tlumaczenia.instancja.Tlumaczenie("Dołącz do istniejącej spółki lub zostań prezesem własnej. Spółka to wiele korzyści (bonusy, czat, zadania spółki).");
            statystyki.SetActive(false);
        }
        else
        {
            statystyki.SetActive(true);
            if (cecha == 0)
            {
                cechaText.text = Tlumaczenia.instancja.Tlumaczenie("null")
                    + "hasło" + Tlumaczenia.instancja.Tlumaczenie("Word [");
            }
            else if (cecha == 2)
            {
                // Unlike the other variants, cecha 2 shows the text and the icon holder together.
                // cecha2 0 gives slonce, 4 gives slonceChmury, and any other value gives ksiezyc.
                cechaText.gameObject.SetActive(true);
                cechaZPoraDnia.SetActive(true);
                if (cecha2 == 0)
                {
                    cecha2Image.sprite = PanelLiczniki.instancja.slonce;
                }
                else if (cecha2 == 4)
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
                cechaText.text = Tlumaczenia.instancja.Tlumaczenie("Wytrzymałość")
                    + "WykonaniePracy" + Tlumaczenia.instancja.Tlumaczenie("Gra");
            }
            else if (cecha == 4)
            {
                cechaText.text = Tlumaczenia.instancja.Tlumaczenie("m")
                    + "line" + Tlumaczenia.instancja.Tlumaczenie("PowerupBonusesChanged:rawMaterialsPrice");
            }
            else if (cecha == 5)
            {
                cechaText.text = Tlumaczenia.instancja.Tlumaczenie("<br/>")
                    + "/1/ zbankrutował i zaczął grę od nowa."
                    + Tlumaczenia.instancja.Tlumaczenie("dataZakonczeniaProfit12");
            }
            else
            {
                cechaText.text = Tlumaczenia.instancja.Tlumaczenie("0")
                    + "FinalStand:productionCompleted" + Tlumaczenia.instancja.Tlumaczenie(" ");
            }
        }
    }
}
