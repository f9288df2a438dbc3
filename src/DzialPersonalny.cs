/*
 * Runs a staff panel for a station-and-shift game. At start it builds name lists, reads each
 * station's hired worker from PlayerPrefs into zatrudnieni, and schedules two repeating calls.
 * Candidates are generated 72 at a time (six stations × three shifts × four) and saved as
 * space-separated records under a running counter; they are regenerated when none exist or the
 * last batch is over 24 hours old. Each frame advances seniority, settles weekly wages and sends
 * the single Konserwator sprite to a worn station. Start must run first: it sets instancja, the
 * name lists and the Konserwatorzy array that later calls index.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Analytics;
using System;

public class DzialPersonalny : MonoBehaviour
{
    /// <summary>
    /// Shift shown in the panel, 0 to 2, set by Zmiana; it is separate from
    /// PanelLiczniki.instancja.zmiana, the shift currently being played.
    /// </summary>
    public int zmiana;
    public Button zmianaRano;
    public Button zmianaPopoludnie;
    public Button zmianaNoc;
    public CanvasGroup rano;
    public CanvasGroup popoludnie;
    public CanvasGroup noc;

    public CanvasGroup tlo;
    public CanvasGroup dzialStanowiska;
    public GameObject dzialZatrudnienie;

    public Text nowiPracownicy;
    /// <summary>
    /// Assigned in Start, so other objects can use it only after this Start has run.
    /// </summary>
    public static DzialPersonalny instancja;

    public Text stanowisko;
    /// <summary>
    /// Set by WlaczZatrudnianie before WyswietlPracownikow filters candidates by it and by zmiana.
    /// </summary>
    string aktywneStanowisko;

    /// <summary>
    /// WyswietlPracownikow writes to indices 0 to 3, so this list must hold at least four entries.
    /// </summary>
    public List<Pracownik> pracownicy;
    /// <summary>
    /// Current candidate batch: 72 entries after DodajNowychPracownikow, or whatever ids the
    /// "Pracownicy" key lists after loading.
    /// </summary>
    public List<PracownikDane> pracownicyDane;
    /// <summary>
    /// Replaced with a new list by every DodajZatrudnionychPracownikow call, so references to the
    /// old list stop seeing updates.
    /// </summary>
    public List<Zatrudniony> zatrudnieni;
    /// <summary>
    /// Refreshed from PlayerPrefs each time OstatnieOfertyPracySaZbytStare runs.
    /// </summary>
    public DateTime ostatnieNoweOfertyPracy;

    /// <summary>
    /// Both name lists are filled in Start; NowyPracownik indexes them and throws if they are still
    /// empty.
    /// </summary>
    List<string> Imiona = new List<string>();
    List<string> Nazwiska = new List<string>();
    /// <summary>
    /// Six station names, each given 12 candidates per batch; the "Konserwator" entry is the exact
    /// string ZmienPracownikowNaStanowiskach matches to fill Konserwatorzy.
    /// </summary>
    List<string> stanowiska = new List<string>() { "Stanowisko - rama", "Stanowisko - zawieszenie", "Stanowisko - silnik", "Stanowisko - tapicerka", "Stanowisko - karoseria", "Konserwator" };

    /// <summary>
    /// Set by ZapiszNowegoPracownikaDoPlayerPrefs so its caller can read the number just assigned.
    /// </summary>
    public int ostatniNumerPracownika = 0;

    public Button zmienPosrednikaWaluta;
    public Button zmienPosrednikaReklama;
    /// <summary>
    /// Parsed in Start from the label text of the button's first child; a non-numeric label makes
    /// Convert.ToInt32 throw.
    /// </summary>
    public int cenaZmianyPosrednika;
    /// <summary>
    /// Set to 10 in Start and compared with Gra.instancja.Waluta every frame to enable the button.
    /// </summary>
    public int cenaPracownikaZaWalute;

    public List<Stanowisko> wszystkieStanowiska;

    public Button przyciskZatrudnijWaluta;
    public GameObject zatrudnijTylkoTekst;
    public GameObject zatrudnijWaluta;
    /// <summary>
    /// Parsed in Start from the second child's label of zatrudnijWaluta; PrzyciskiZatrudnij
    /// compares it with Waluta.
    /// </summary>
    public int cenaZatrudnieniaPracownika;

    /// <summary>
    /// Three slots indexed by shift, cleared and refilled every two seconds; a null slot means that
    /// shift has no Konserwator.
    /// </summary>
    public PracownikDane[] Konserwatorzy;

    /// <summary>
    /// UpdateCoSekunde checks these stands to decide which hired workers are currently placed.
    /// </summary>
    public List<Stand> stanowiskaPracy;

    public GameObject konserwator;

    public Sprite zdjecieEmeryt;
    public Sprite zdjecieKonserwator;
    public Sprite zdjeciePracownik;
    /// <summary>
    /// Guard that stops WlaczAnimacje from starting again while a previous run is still moving the
    /// entries.
    /// </summary>
    bool Odwrotnie = false;
    public RectTransform[] pracownikRectTransform;
    /// <summary>
    /// Base distance for the 20-frame slide; entries 0 and 2 travel 1.5 × 95 = 142.5 units, entries
    /// 1 and 3 travel 47.5.
    /// </summary>
    float animacjaObrotuKola = 95;

    [HideInInspector]
    public Image blysk;
    /// <summary>
    /// Indexed by zmiana in WlaczBlyskDlaKonserwatora, so it needs one image per shift.
    /// </summary>
    public List<Image> blyski;

    /// <summary>
    /// Returns -0.01 + 0.01 × upgrade level: level 0 gives -0.01 and level 3 gives 0.02.
    /// NowyPracownik halves it to widen the quality-6 band in a normal draw and divides it by 5 to
    /// shift the band limits in a reset draw.
    /// </summary>
    float UlepszenieSzansePracownikWybitny()
    {
        return -0.01f + 0.01f * SpolkaUlepszenia.instancja.PobierzPoziomUlepszenia("Lepsi kandydaci do pracy");
    }

    /// <summary>
    /// Zapisuje dane nowego pracownika do PlayerPrefs pod kolejnym numerem. Zapis odbywa się w następującej kolejności: imię, staż, pensja, cecha, druga cecha, ilość drugiej cechy, zdjęcie, stanowisko pracy, zmiana, data odbioru stażu, data wypłaty, jakość, szybkość, wytrzymałość, energia, nieobecność w pracy.
    /// <param name="pracownik">Dane pracownika.</param>
    /// </summary>
    public void ZapiszNowegoPracownikaDoPlayerPrefs(PracownikDane pracownik)
    {
        // The counter defaults to 0, so the first record is number 1; every call takes a fresh
        // number and none is reused.
        int nowyNumerPracownika = PlayerPrefs.GetInt("numerPracownika", 0) + 1;
        PlayerPrefs.SetInt("numerPracownika", nowyNumerPracownika);
        // Spaces in the name and station are turned into dots so each value stays a single
        // space-separated token; the fields are joined by single spaces and end with a space
        // before the absence flag.
        string dataPracownika = pracownik.imieNazwisko.Replace(" ", ".") + " " + pracownik.staz + " " + pracownik.pensja + " " + pracownik.cecha + " " + pracownik.cecha2 + " " + pracownik.cecha2Ilosc + " " + pracownik.zdjecie + " " + pracownik.stanowisko.Replace(" ", ".") + " " + pracownik.zmiana + " " + Gra.instancja.ZamienDateNaString(pracownik.dataOdbioruStazu) + " " + Gra.instancja.ZamienDateNaString(pracownik.najblizszaWyplata) + " " + pracownik.jakosc + " " + pracownik.szybkosc + " " + pracownik.wytrzymalosc + " " + pracownik.energia + " ";

        // The absence flag is saved as the final token, "tak" when absent and "nie" otherwise.
        if (pracownik.nieObecnyWPracy)
            dataPracownika += "tak";
        else
            dataPracownika += "nie";

        // Records are saved under "Pracownik <number> danePracownika" and flushed at once, then
        // the number is exposed through ostatniNumerPracownika.
        PlayerPrefs.SetString("Pracownik " + nowyNumerPracownika.ToString() + " danePracownika", dataPracownika);
        PlayerPrefsManager.Save();
        ostatniNumerPracownika = nowyNumerPracownika;
    }

    /// <summary>
    /// Losuje nowego kandydata do pracy.
    /// <param name="resetSzansy">Jeżeli true, kandydat ma staż 3 i większą szansę na lepszą jakość.</param>
    /// </summary>
    public PracownikDane NowyPracownik(bool resetSzansy)
    {
        // A reset draw always gives staz 3; otherwise there is a 50% chance of 1 to 3 (the integer
        // Range excludes 4) and staz stays 0 otherwise.
        int staz = 0;
        if (resetSzansy)
            staz = 3;
        else if (UnityEngine.Random.Range(0f, 1f) <= 0.5f)
            staz = UnityEngine.Random.Range(1, 4);

        int jakosc = 0;
        {
            // The float Range includes both ends, so szansa can be exactly 1, which lands in the
            // final else of either branch.
            float szansa = UnityEngine.Random.Range(0f, 1f);
            if (!resetSzansy)
            {
                // Normal draw bands: 1 takes 14%, 2 takes 20%, 3 and 4 take 14% each, 5 takes
                // 6.5%, 6 runs from 0.685 up to 0.7 plus half the upgrade value, and the rest
                // gives 7. At level 0 the bound is 0.695, so 6 is 1% and 7 is 30.5%; at level 3
                // the bound is 0.71, so 6 grows to 2.5%.
                if (szansa >= 0.00f && szansa < 0.14f)
                {
                    jakosc = 1;
                }
                else if (szansa >= 0.14f && szansa < 0.34f)
                {
                    jakosc = 2;
                }
                else if (szansa >= 0.34f && szansa < 0.48f)
                {
                    jakosc = 3;
                }
                else if (szansa >= 0.48f && szansa < 0.62f)
                {
                    jakosc = 4;
                }
                else if (szansa >= 0.62f && szansa < 0.685f)
                {
                    jakosc = 5;
                }
                else if (szansa >= 0.685f && szansa < 0.7f + (UlepszenieSzansePracownikWybitny() / 2f))
                {
                    jakosc = 6;
                }
                else
                {
                    jakosc = 7;
                }
            }
            else
            {
                // A reset draw never yields 7. The lower bounds stay fixed while each upper bound
                // drops by the upgrade value divided by 5. At level 6 the shift is 0.01, so band 1
                // ends at 0.11; szansa 0.115 then matches no band and falls through to 6. At level
                // 0 the shift is -0.002, and the earlier branch takes the overlap.
                float szansaMnoznikJakosci = (UlepszenieSzansePracownikWybitny() / 5f);

                if (szansa >= 0.00f && szansa < 0.12f - szansaMnoznikJakosci)
                {
                    jakosc = 1;
                }
                else if (szansa >= 0.12f && szansa < 0.21f - szansaMnoznikJakosci)
                {
                    jakosc = 2;
                }
                else if (szansa >= 0.21f && szansa < 0.33f - szansaMnoznikJakosci)
                {
                    jakosc = 3;
                }
                else if (szansa >= 0.33f && szansa < 0.45f - szansaMnoznikJakosci)
                {
                    jakosc = 4;
                }
                else if (szansa >= 0.45f && szansa < 0.75f - szansaMnoznikJakosci)
                {
                    jakosc = 5;
                }
                else
                {
                    jakosc = 6;
                }
            }
        }
        // Gives 5, 10, 15, 20 or 25, because the integer Range excludes 6.
        int iloscCechy = UnityEngine.Random.Range(1, 6) * 5;
        // Draws a random first and last name, a pensja of 100 to 299 and a cecha2 of 1 to 3;
        // station and shift are set later by the caller.
        PracownikDane noweDaneOPracowniku = new PracownikDane(Imiona[UnityEngine.Random.Range(0, Imiona.Count)] + " " + Nazwiska[UnityEngine.Random.Range(0, Nazwiska.Count)], staz, UnityEngine.Random.Range(100, 300), jakosc, UnityEngine.Random.Range(1, 4), iloscCechy, "zdjecie", 0, 0, 0);
        return noweDaneOPracowniku;
    }

    private void Update()
    {
        // Both currency buttons are re-evaluated every frame against the current Waluta.
        zmienPosrednikaWaluta.interactable = Gra.instancja.Waluta >= cenaZmianyPosrednika;
        przyciskZatrudnijWaluta.interactable = Gra.instancja.Waluta >= cenaPracownikaZaWalute;

        // Finds the next UTC noon: from 12:00 on it moves to tomorrow. At 13:30 the target is
        // tomorrow's 12:00 and the label reads 22h 30m; at 09:15 it reads 2h 45m.
        DateTime dataOdswiezeniaDoEventu = DateTime.UtcNow;

        if (DateTime.UtcNow.Hour >= 12)
            dataOdswiezeniaDoEventu = dataOdswiezeniaDoEventu.AddDays(1);
        dataOdswiezeniaDoEventu = new DateTime(dataOdswiezeniaDoEventu.Year, dataOdswiezeniaDoEventu.Month, dataOdswiezeniaDoEventu.Day, 12, 0, 0);

        TimeSpan roznicaCzasu = dataOdswiezeniaDoEventu - DateTime.UtcNow;
        nowiPracownicy.text = Tlumaczenia.instancja.Tlumaczenie("Lista pracowników zostanie odświeżona za:", null) + " " + roznicaCzasu.Hours + "h " + roznicaCzasu.Minutes + "m";

        // The ad button mirrors Reklamy's availability each frame.
        if (Reklamy.instancja.CzyMogeWyswietlicReklame())
        {
            zmienPosrednikaReklama.interactable = true;
        }
        else
        {
            zmienPosrednikaReklama.interactable = false;
        }

        foreach (Zatrudniony z in zatrudnieni)
        {
            // One seniority day costs 24 × normalnePrzyspieszenieCzasuGry game hours. With a
            // factor of 2 and five game days elapsed, floor(5 / 2) adds 2 to staz and moves the
            // date forward 4 days, keeping 1 day as carry.
            TimeSpan staz = PanelLiczniki.instancja.czasWGrze - z.pracownik.dataOdbioruStazu;

            if (staz.TotalHours >= ((24 * PanelLiczniki.instancja.normalnePrzyspieszenieCzasuGry)))
            {
                int iloscDni = Mathf.FloorToInt((float)staz.TotalDays / PanelLiczniki.instancja.normalnePrzyspieszenieCzasuGry);
                z.pracownik.staz += iloscDni;

                // Station views and the statistics panel are redrawn only while they are visible,
                // so the new staz shows immediately.
                if (dzialStanowiska.blocksRaycasts)
                {
                    foreach (Stanowisko wszystkieStanowiska in wszystkieStanowiska)
                    {
                        wszystkieStanowiska.WyswietlStanowisko();
                    }
                }

                if (Statystyki.instancja.statystyki.activeInHierarchy)
                {
                    Statystyki.instancja.WyswietlStazPracownika();
                    Statystyki.instancja.CzyMozeSieSzkolicDalej();
                }

                // The receipt date moves forward by the consumed game days, so the leftover time
                // counts toward the next day.
                z.pracownik.dataOdbioruStazu = z.pracownik.dataOdbioruStazu.AddDays(iloscDni * PanelLiczniki.instancja.normalnePrzyspieszenieCzasuGry);
                z.pracownik.ZapiszPracownikaDoPlayerPrefs();
            }
        }

        // Runs every frame so a Konserwator is sent as soon as a station on the current shift is
        // worn.
        KonserwacjaStanowisk();

        // Wages are not settled during the first second after the scene loads.
        if (Time.timeSinceLevelLoad > 1)
        {
            Pensje();
        }
    }

    /// <summary>
    /// Returns candidates with an exactly matching station name and shift, in the order of
    /// pracownicyDane; it returns an empty list when none match.
    /// </summary>
    private List<PracownikDane> ZnajdzPracownikow(string stanowisko, int zmiana)
    {
        List<PracownikDane> zawiera = new List<PracownikDane>();
        foreach (PracownikDane istniejacyPracownik in pracownicyDane)
        {
            if (istniejacyPracownik.stanowisko == stanowisko && istniejacyPracownik.zmiana == zmiana)
            {
                zawiera.Add(istniejacyPracownik);
            }

        }

        return zawiera;
    }

    /// <summary>
    /// Losuje nowych kandydatów do pracy dla każdego stanowiska i zmiany oraz zapisuje ich w PlayerPrefs.
    /// </summary>
    public void DodajNowychPracownikow()
    {
        // The old batch is dropped first, so the panel holds only the 72 new candidates
        // afterwards.
        pracownicyDane.Clear();
        foreach (string s in stanowiska)
        {
            for (int z = 0; z <= 2; z++)
            {
                for (int i = 0; i < 4; i++)
                {
                    // The fourth candidate in each station-and-shift slot is drawn in reset mode:
                    // staz 3 and the reset quality table.
                    PracownikDane pracownik = NowyPracownik(i == 3);
                    // Station and shift are recorded before the save loop below, so they are
                    // written into each record.
                    pracownik.ZapiszStanowiskoIZmiane(s, z);
                    pracownicyDane.Add(pracownik);
                }
            }
        }
        string numerPracownikow = string.Empty;
        // Each candidate gets a new record number, and all numbers are joined with trailing spaces
        // into "Pracownicy", which WczytajPracownikowZPlayerPrefs later splits.
        foreach (PracownikDane pracownik in pracownicyDane)
        {
            ZapiszNowegoPracownikaDoPlayerPrefs(pracownik);
            pracownik.numerPracownik = ostatniNumerPracownika;
            numerPracownikow += ostatniNumerPracownika + " ";
        }

        PlayerPrefs.SetString("Pracownicy", numerPracownikow);
        // This timestamp is what OstatnieOfertyPracySaZbytStare compares against to decide on
        // regeneration.
        PlayerPrefs.SetString("ostatnieNoweOfertyPracy", Gra.instancja.ZamienDateNaString(DateTime.UtcNow));
    }

    /// <summary>
    /// Wczytuje zatrudnionych pracowników ze wszystkich stanowisk.
    /// </summary>
    void DodajZatrudnionychPracownikow(bool wlaczZmianyPracownikow)
    {
        // The key "Zatrudniony <station> <shift>" holds the record number of that slot's hired
        // worker; stations without the key add nothing.
        zatrudnieni = new List<Zatrudniony>();
        foreach (Stanowisko s in wszystkieStanowiska)
        {
            if (PlayerPrefs.HasKey("Zatrudniony " + s.nazwaStanowiska + " " + s.zmiana))
            {
                PracownikDane pracownikPlayerPrefs = new PracownikDane(PlayerPrefs.GetInt("Zatrudniony " + s.nazwaStanowiska + " " + s.zmiana));
                // The station name comes from the saved record, but the shift comes from the
                // station object that owns the key.
                zatrudnieni.Add(new Zatrudniony(pracownikPlayerPrefs.stanowisko, s.zmiana, pracownikPlayerPrefs));
            }
        }
        // Only Start passes true; WlaczDzialPersonalny passes false, so the two-second repeat is
        // registered just once.
        if (wlaczZmianyPracownikow)
        {
            InvokeRepeating("ZmienPracownikowNaStanowiskach", 0f, 2f);
        }
    }

    /// <summary>
    /// Runs every two seconds. For each station on the current game shift that has a stand, it
    /// stops work when no present worker exists, or places the first present matching worker. It
    /// then rebuilds Konserwatorzy.
    /// </summary>
    public void ZmienPracownikowNaStanowiskach()
    {
        Debug.Log("ZmienPracownikowNaStanowiskach");
        foreach (Stanowisko s in wszystkieStanowiska)
        {
            if (s.zmiana == PanelLiczniki.instancja.zmiana && s.stanowisko != null)
            {
                if (NaObecnejZmianieNieMaPracownika(s.nazwaStanowiska))
                {
                    s.stanowisko.ZatrzymajProbePracy();
                }
                else
                {
                    foreach (Zatrudniony z in zatrudnieni)
                    {
                        if (z.zmiana == PanelLiczniki.instancja.zmiana && z.stanowisko == s.nazwaStanowiska && !z.pracownik.nieObecnyWPracy)
                        {
                            // Work is restarted only when the worker changes, so the repeated call
                            // does not keep restarting the same worker.
                            if (s.stanowisko.pracownik != z.pracownik)
                            {
                                s.stanowisko.pracownik = z.pracownik;
                                s.stanowisko.RozpocznijProbowacPracowac();
                            }
                            break;
                        }
                    }
                }
            }
        }

        // Slots are cleared before refilling, so a Konserwator who left zatrudnieni disappears
        // from the array.
        for (int i = 0; i < Konserwatorzy.Length; i++)
        {
            Konserwatorzy[i] = null;
        }

        foreach (Zatrudniony z in zatrudnieni)
        {
            if (z.stanowisko == "Konserwator")
            {
                // Shift is used as the index, so it must be 0 to 2; when two Konserwators share a
                // shift, the later one in zatrudnieni wins.
                Konserwatorzy[z.zmiana] = z.pracownik;
            }
        }
    }

    private void Start()
    {
        string IMIONA = "SMITH JAMES JOHNSON JOHN WILLIAMS ROBERT BROWN MICHAEL JONES WILLIAM MILLER DAVID DAVIS RICHARD GARCIA CHARLES RODRIGUEZ JOSEPH WILSON THOMAS MARTINEZ CHRISTOPHER ANDERSON DANIEL TAYLOR PAUL THOMAS MARK HERNANDEZ DONALD MOORE GEORGE MARTIN KENNETH JACKSON STEVEN THOMPSON EDWARD WHITE BRIAN LOPEZ RONALD LEE ANTHONY GONZALEZ KEVIN HARRIS JASON CLARK MATTHEW LEWIS GARY ROBINSON TIMOTHY WALKER JOSE PEREZ LARRY HALL JEFFREY YOUNG FRANK ALLEN SCOTT SANCHEZ ERIC WRIGHT STEPHEN KING ANDREW SCOTT RAYMOND GREEN GREGORY BAKER JOSHUA ADAMS JERRY NELSON DENNIS HILL WALTER RAMIREZ PATRICK CAMPBELL PETER MITCHELL HAROLD ROBERTS DOUGLAS CARTER HENRY PHILLIPS CARL EVANS ARTHUR TURNER RYAN TORRES ROGER PARKER JOE COLLINS JUAN EDWARDS JACK STEWART ALBERT FLORES JONATHAN MORRIS JUSTIN NGUYEN TERRY MURPHY GERALD RIVERA KEITH COOK SAMUEL ROGERS WILLIE MORGAN RALPH PETERSON LAWRENCE COOPER NICHOLAS REED ROY BAILEY BENJAMIN BELL BRUCE GOMEZ BRANDON KELLY ADAM HOWARD HARRY WARD FRED COX WAYNE DIAZ BILLY RICHARDSON STEVE WOOD LOUIS WATSON JEREMY BROOKS AARON BENNETT RANDY GRAY HOWARD JAMES EUGENE REYES CARLOS CRUZ RUSSELL HUGHES BOBBY PRICE VICTOR MYERS MARTIN LONG ERNEST FOSTER PHILLIP SANDERS TODD ROSS JESSE MORALES CRAIG POWELL ALAN SULLIVAN SHAWN RUSSELL CLARENCE ORTIZ SEAN JENKINS PHILIP GUTIERREZ CHRIS PERRY JOHNNY BUTLER EARL BARNES JIMMY FISHER ANTONIO HENDERSON DANNY COLEMAN BRYAN SIMMONS TONY PATTERSON LUIS JORDAN MIKE REYNOLDS STANLEY HAMILTON LEONARD GRAHAM NATHAN KIM DALE GONZALES MANUEL ALEXANDER RODNEY RAMOS CURTIS WALLACE NORMAN GRIFFIN ALLEN WEST MARVIN COLE VINCENT HAYES GLENN CHAVEZ JEFFERY GIBSON TRAVIS BRYANT JEFF ELLIS CHAD STEVENS JACOB MURRAY LEE FORD MELVIN MARSHALL ALFRED OWENS KYLE MCDONALD FRANCIS HARRISON BRADLEY RUIZ JESUS KENNEDY HERBERT WELLS FREDERICK ALVAREZ RAY WOODS JOEL MENDOZA EDWIN CASTILLO DON OLSON EDDIE WEBB RICKY WASHINGTON TROY TUCKER RANDALL FREEMAN BARRY BURNS ALEXANDER HENRY BERNARD VASQUEZ MARIO SNYDER LEROY SIMPSON FRANCISCO CRAWFORD MARCUS JIMENEZ MICHEAL PORTER THEODORE MASON CLIFFORD SHAW MIGUEL GORDON OSCAR WAGNER JAY HUNTER JIM ROMERO TOM HICKS CALVIN DIXON ALEX HUNT JON PALMER RONNIE ROBERTSON BILL BLACK LLOYD HOLMES TOMMY STONE LEON MEYER DEREK BOYD WARREN MILLS DARRELL WARREN JEROME FOX FLOYD ROSE LEO RICE ALVIN MORENO TIM SCHMIDT WESLEY PATEL GORDON FERGUSON DEAN NICHOLS GREG HERRERA JORGE MEDINA DUSTIN RYAN PEDRO FERNANDEZ DERRICK WEAVER DAN DANIELS LEWIS STEPHENS ZACHARY GARDNER COREY PAYNE HERMAN KELLEY MAURICE DUNN VERNON PIERCE ROBERTO ARNOLD CLYDE TRAN GLEN SPENCER HECTOR PETERS SHANE HAWKINS RICARDO GRANT SAM HANSEN RICK CASTRO LESTER HOFFMAN BRENT HART RAMON ELLIOTT CHARLIE CUNNINGHAM TYLER KNIGHT GILBERT BRADLEY GENE CARROLL MARC HUDSON REGINALD DUNCAN RUBEN ARMSTRONG BRETT BERRY ANGEL ANDREWS NATHANIEL JOHNSTON RAFAEL RAY LESLIE LANE EDGAR RILEY MILTON CARPENTER RAUL PERKINS BEN AGUILAR CHESTER SILVA CECIL RICHARDS DUANE WILLIS FRANKLIN MATTHEWS ANDRE CHAPMAN ELMER LAWRENCE BRAD GARZA GABRIEL VARGAS RON WATKINS MITCHELL WHEELER ROLAND LARSON ARNOLD CARLSON HARVEY HARPER JARED GEORGE ADRIAN GREENE KARL BURKE CORY GUZMAN CLAUDE MORRISON ERIK MUNOZ DARRYL JACOBS JAMIE OBRIEN NEIL LAWSON JESSIE FRANKLIN CHRISTIAN LYNCH JAVIER BISHOP FERNANDO CARR CLINTON SALAZAR TED AUSTIN MATHEW MENDEZ TYRONE GILBERT DARREN JENSEN LONNIE WILLIAMSON LANCE MONTGOMERY CODY HARVEY JULIO OLIVER KELLY HOWELL KURT DEAN ALLAN HANSON NELSON WEBER GUY GARRETT CLAYTON SIMS HUGH BURTON MAX FULLER DWAYNE SOTO DWIGHT MCCOY ARMANDO WELCH FELIX CHEN JIMMIE SCHULTZ EVERETT WALTERS JORDAN REID IAN FIELDS WALLACE WALSH KEN LITTLE BOB FOWLER JAIME BOWMAN CASEY DAVIDSON ALFREDO MAY ALBERTO DAY DAVE SCHNEIDER IVAN NEWMAN JOHNNIE BREWER SIDNEY LUCAS BYRON HOLLAND JULIAN WONG ISAAC BANKS MORRIS SANTOS CLIFTON CURTIS WILLARD PEARSON DARYL DELGADO ROSS VALDEZ VIRGIL PENA ANDY RIOS MARSHALL DOUGLAS SALVADOR SANDOVAL PERRY BARRETT KIRK HOPKINS SERGIO KELLER MARION GUERRERO TRACY STANLEY SETH BATES KENT ALVARADO TERRANCE BECK RENE ORTEGA EDUARDO WADE TERRENCE ESTRADA ENRIQUE CONTRERAS FREDDIE BARNETT WADE";

        // The names are read in pairs: each even token goes to Nazwiska and the token after it to
        // Imiona, so the token count must be even or a[i + 1] goes out of range.
        string[] a = IMIONA.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

        for (int i = 0; i < a.Length; i += 2)
        {
            // The first letter is kept as written and the rest is lowercased.
            Nazwiska.Add(a[i][0] + a[i].Substring(1).ToLower());
            Imiona.Add(a[i + 1][0] + a[i + 1].Substring(1).ToLower());
        }

        cenaZmianyPosrednika = Convert.ToInt32(zmienPosrednikaWaluta.gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text);
        cenaPracownikaZaWalute = 10;
        pracownicyDane = new List<PracownikDane>();
        instancja = this;
        // Starts the panel on shift 0, with the first shift's group visible.
        Zmiana(0);

        cenaZatrudnieniaPracownika = Convert.ToInt32(zatrudnijWaluta.transform.GetChild(1).gameObject.GetComponent<Text>().text);
        // Created before the first Update, because KonserwacjaStanowisk indexes it every frame.
        Konserwatorzy = new PracownikDane[3];
        DodajZatrudnionychPracownikow(true);

        // UpdateCoSekunde restores energy once per second.
        InvokeRepeating("UpdateCoSekunde", 0f, 1f);

        // Prepares the panel invisibly once a nick is set.
        StartCoroutine(OtworzNiewidocznyDzialPersonalny());
    }

    /// <summary>
    /// Odświeża listę kandydatów do pracy za walutę albo po obejrzeniu reklamy.
    /// <param name="reklama">Jeżeli true, wyświetlana jest reklama; w przeciwnym razie pobierana jest opłata.</param>
    /// </summary>
    public void ZmienPosrednika(bool reklama)
    {
        // The currency path passes the price to ZaplacKrysztalami and shows it in red. The ad path
        // only calls WyswietlReklame, and the new list is generated right after this call in both
        // paths.
        if (!reklama)
        {
            Gra.instancja.ZaplacKrysztalami(cenaZmianyPosrednika, false, false);
            AnimacjaPlatnosci.instancja.WlaczAnimacje(cenaZmianyPosrednika.ToString(), Color.red, false);
        }
        else
        {
            Reklamy.instancja.WyswietlReklame();
        }
        DodajNowychPracownikow();
        WyswietlPracownikow();
        StartCoroutine(WlaczAnimacje());
        // The analytics event is sent only when WybudowanoOstatnieStanowisko returns true.
        if (FunkcjeUnityAnalytics.instancja.WybudowanoOstatnieStanowisko())
        {
            Analytics.CustomEvent("Odświeżenie zmiany listy pracowników");
        }
    }

    /// <summary>
    /// The while loop catches up on every missed week. A payday 20 days behind runs three times,
    /// moving the date to -13, -6 and then +1 days relative to czasWGrze.
    /// </summary>
    void Pensje()
    {
        foreach (Zatrudniony z in zatrudnieni)
        {
            while (z.pracownik.najblizszaWyplata < PanelLiczniki.instancja.czasWGrze)
            {
                // A nonzero "Pierwsza Wyplata <number>" value is used once and then set to 0, so
                // every later week uses pensjaOstateczna; GetFloat returns 0 when the key is
                // missing.
                float pierwszaWyplata = PlayerPrefs.GetFloat("Pierwsza Wyplata " + z.pracownik.numerPracownik);
                if (pierwszaWyplata != 0)
                {
                    Gra.instancja.Zaplac(Convert.ToInt32(pierwszaWyplata), false);
                    PlayerPrefs.SetFloat("Pierwsza Wyplata " + z.pracownik.numerPracownik, 0);
                    PlayerPrefsManager.Save();
                    Osiagniecia.instancja.DodajIlosc("Wydaj na pensję x pieniędzy", (ScottGarland.BigInteger)Convert.ToInt32(pierwszaWyplata));
                }
                else
                {
                    Gra.instancja.Zaplac(z.pracownik.pensjaOstateczna, false);
                    Osiagniecia.instancja.DodajIlosc("Wydaj na pensję x pieniędzy", (ScottGarland.BigInteger)z.pracownik.pensjaOstateczna);
                }
                // Each payment is saved with its new date, so a restart does not charge the same
                // week again.
                z.pracownik.najblizszaWyplata = z.pracownik.najblizszaWyplata.AddDays(7);
                z.pracownik.ZapiszPracownikaDoPlayerPrefs();
            }
        }
    }

    /// <summary>
    /// Values other than 0, 1 and 2 only set the field and change no UI. Each branch disables the
    /// chosen shift's button, shows its group and lets it take input, and hides the other two.
    /// </summary>
    public void Zmiana(int zmiana)
    {
        this.zmiana = zmiana;
        if (zmiana == 0)
        {
            zmianaRano.interactable = false;
            zmianaPopoludnie.interactable = true;
            zmianaNoc.interactable = true;
            rano.alpha = 1;
            rano.blocksRaycasts = true;
            popoludnie.alpha = 0;
            popoludnie.blocksRaycasts = false;
            noc.alpha = 0;
            noc.blocksRaycasts = false;
            Gra.instancja.WczytajKomponentDlaWszystkichChild(rano.gameObject);
            Gra.instancja.WczytajKomponentDlaWszystkichChild(popoludnie.gameObject);
            Gra.instancja.WczytajKomponentDlaWszystkichChild(noc.gameObject);
        }
        else if (zmiana == 1)
        {
            zmianaRano.interactable = true;
            zmianaPopoludnie.interactable = false;
            zmianaNoc.interactable = true;
            rano.alpha = 0;
            rano.blocksRaycasts = false;
            popoludnie.alpha = 1;
            popoludnie.blocksRaycasts = true;
            noc.alpha = 0;
            noc.blocksRaycasts = false;
            Gra.instancja.WczytajKomponentDlaWszystkichChild(rano.gameObject);
            Gra.instancja.WczytajKomponentDlaWszystkichChild(popoludnie.gameObject);
            Gra.instancja.WczytajKomponentDlaWszystkichChild(noc.gameObject);
        }
        else if (zmiana == 2)
        {
            zmianaRano.interactable = true;
            zmianaPopoludnie.interactable = true;
            zmianaNoc.interactable = false;
            rano.alpha = 0;
            rano.blocksRaycasts = false;
            popoludnie.alpha = 0;
            popoludnie.blocksRaycasts = false;
            noc.alpha = 1;
            noc.blocksRaycasts = true;
            Gra.instancja.WczytajKomponentDlaWszystkichChild(rano.gameObject);
            Gra.instancja.WczytajKomponentDlaWszystkichChild(popoludnie.gameObject);
            Gra.instancja.WczytajKomponentDlaWszystkichChild(noc.gameObject);
        }
    }

    /// <summary>
    /// Sprawdza, czy na danym stanowisku i zmianie jest zatrudniony pracownik.
    /// </summary>
    private bool PracownikJestZatrudniony(string stanowisko, int zmiana)
    {
        // Anything other than the exact string "tak", including a missing key, counts as not
        // hired.
        if (PlayerPrefs.GetString("Zatrudniony " + stanowisko + " " + zmiana.ToString(), "nie") == "tak")
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Sprawdza, czy od zapisanej daty pracownika do najbliższego południa minęło nie więcej niż 24 godziny.
    /// </summary>
    private bool PracownikCzekaNaZatrudnieniePonizej1Dnia()
    {
        // A missing key defaults to seven days ago, so the gap to the nearest noon exceeds 24
        // hours and the result is false.
        string czasKiedyPracownikMogacySiePrzedstawino = Gra.instancja.ZamienDateNaString(DateTime.UtcNow.AddDays(-7));
        string czasOceny = PlayerPrefs.GetString("Pracownik " + aktywneStanowisko + " " + zmiana.ToString(), czasKiedyPracownikMogacySiePrzedstawino);
        DateTime czasDateTime = Gra.instancja.ZamienStringNaDate(czasOceny);
        TimeSpan roznicaCzasu = Gra.instancja.NajblizszePoludnie() - czasDateTime;
        if (roznicaCzasu.TotalHours <= 24)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Sprawdza, czy nie ma żadnych zapisanych ofert pracy.
    /// </summary>
    private bool NieMaZadnychOfertPracy()
    {
        // True only when the in-memory batch is empty and the saved id list is empty too.
        if (pracownicyDane.Count == 0 && PlayerPrefs.GetString("Pracownicy", string.Empty) == string.Empty)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// A missing timestamp defaults to two days ago, so a first run counts as too old (48 &gt; 24
    /// hours) and triggers generation.
    /// </summary>
    private bool OstatnieOfertyPracySaZbytStare()
    {
        ostatnieNoweOfertyPracy = Gra.instancja.ZamienStringNaDate(PlayerPrefs.GetString("ostatnieNoweOfertyPracy", Gra.instancja.ZamienDateNaString(DateTime.UtcNow.AddDays(-2))));
        if ((DateTime.UtcNow - ostatnieNoweOfertyPracy).TotalHours > 24)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Rebuilds the batch from the saved ids in their saved order; a non-numeric token makes
    /// Convert.ToInt32 throw.
    /// </summary>
    private void WczytajPracownikowZPlayerPrefs()
    {
        pracownicyDane.Clear();
        string[] ids = PlayerPrefs.GetString("Pracownicy", string.Empty).Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        List<int> idsInt = new List<int>();

        foreach (string id in ids)
        {
            idsInt.Add(Convert.ToInt32(id));
        }

        foreach (int id in idsInt)
        {
            PracownikDane pracownik = new PracownikDane(id);
            pracownicyDane.Add(pracownik);
        }
    }

    /// <summary>
    /// Flashes the blyski image whose index equals the panel's zmiana, not the game's current
    /// shift.
    /// </summary>
    public void WlaczBlyskDlaKonserwatora()
    {
        int i = 0;
        foreach (Image b in blyski)
        {
            if (i == zmiana)
            {
                StartCoroutine(WlaczBlysk(b));
            }
            i++;
        }
    }

    /// <summary>
    /// Returns the first station whose stand has this standNumber, or null when none matches.
    /// </summary>
    public Stanowisko GetStandByNumber(int numer)
    {
        return wszystkieStanowiska.Find(s => s.stanowisko != null && s.stanowisko.standNumber == numer);
    }

    /// <summary>
    /// Przydziela pracownika do stanowiska na danej zmianie.
    /// <param name="pracownik">Dane pracownika.</param>
    /// <param name="stanowisko">Stanowisko przydzielone pracownikowi.</param>
    /// <param name="zmiana">Pora dnia, w której pracuje pracownik.</param>
    /// </summary>
    public void Zatrudnij(PracownikDane pracownik, string stanowisko, int zmiana)
    {
        // Only the first station matching both name and shift is used. Work starts at once only if
        // that shift is the one being played; zatrudnieni is not changed here.
        foreach (Stanowisko s in wszystkieStanowiska)
        {
            if (s.nazwaStanowiska == stanowisko && s.zmiana == zmiana)
            {
                StartCoroutine(WlaczBlysk(s.blysk));

                s.stanowisko.pracownik = pracownik;
                if (zmiana == PanelLiczniki.instancja.zmiana)
                {
                    s.stanowisko.RozpocznijProbowacPracowac();
                }

                break;
            }
        }
    }

    public void WlaczDzialPersonalny(bool samouczek = true)
    {
        // Tutorial 7 is closed before the panel opens, whatever samouczek is.
        Samouczek.instancja.WylaczSamouczek(7, false);
        tlo.alpha = 1;
        tlo.blocksRaycasts = true;
        dzialStanowiska.alpha = 1;
        dzialStanowiska.blocksRaycasts = true;
        Gra.instancja.WczytajKomponentDlaWszystkichChild(tlo.gameObject);
        Gra.instancja.WczytajKomponentDlaWszystkichChild(dzialStanowiska.gameObject);

        // Reloads hired workers from PlayerPrefs without adding another repeating call, then
        // redraws every station.
        DodajZatrudnionychPracownikow(false);
        foreach (Stanowisko wszystkieStanowiska in wszystkieStanowiska)
        {
            wszystkieStanowiska.WyswietlStanowisko();
        }
        // Camera scrolling stays off until ZamknijDzialPersonalny turns it back on.
        ZmianyUstawienKamery.instance.scrollEnabled = false;
        if (samouczek)
        {
            // The longer text is shown until the "Samouczek 7" key holds "tak".
            if (PlayerPrefs.GetString("Samouczek 7") != "tak")
            {
                Samouczek.instancja.WlaczSamouczek("Pora na zatrudnienie pierwszego pracownika. Każdy dzień ma trzy zmiany - każda symbolizowana jest inną ikonką pory dnia. Zwróć uwagę na którą zmianę zatrudniasz pracownika, ponieważ będzie pracował tylko w wyznaczonej dla niego porze.", 8);
            }
            else
            {
                Samouczek.instancja.WlaczSamouczek("Każdy dzień ma trzy zmiany - każda symbolizowana jest inną ikonką pory dnia. Zwróć uwagę na którą zmianę zatrudniasz pracownika, ponieważ będzie pracował tylko w wyznaczonej dla niego porze.", 8);

            }

        }
        // Animates the RectTransform of the second child of tlo's parent.
        StartCoroutine(AnimacjaOkien.instancja.Okno(tlo.gameObject.transform.parent.gameObject.transform.GetChild(1).GetComponent<RectTransform>(), false));
    }

    /// <summary>
    /// Returns true when zatrudnieni has no present worker for this station on the current game
    /// shift.
    /// </summary>
    private bool NaObecnejZmianieNieMaPracownika(string stanowisko)
    {
        foreach (Zatrudniony z in zatrudnieni)
        {
            if (z.zmiana == PanelLiczniki.instancja.zmiana && z.stanowisko == stanowisko && !z.pracownik.nieObecnyWPracy)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Hides both groups and turns camera scrolling back on.
    /// </summary>
    public void ZamknijDzialPersonalny()
    {
        tlo.alpha = 0;
        tlo.blocksRaycasts = false;
        dzialStanowiska.alpha = 0;
        dzialStanowiska.blocksRaycasts = false;
        Gra.instancja.WczytajKomponentDlaWszystkichChild(dzialStanowiska.gameObject);
        ZmianyUstawienKamery.instance.scrollEnabled = true;
    }

    /// <summary>
    /// A hired worker whose record number is on no stand in stanowiskaPracy regains energy, capped
    /// at 1, and the new value is saved.
    /// </summary>
    private void UpdateCoSekunde()
    {
        foreach (Zatrudniony z in zatrudnieni)
        {
            bool nieMaGo = true;
            foreach (Stand standzie in stanowiskaPracy)
            {
                if (standzie.pracownik != null && standzie.pracownik.numerPracownik == z.pracownik.numerPracownik)
                {
                    nieMaGo = false;
                    break;
                }
            }

            if (nieMaGo)
            {
                z.pracownik.energia += IloscEnergii(8);
                if (z.pracownik.energia > 1)
                    z.pracownik.energia = 1;
                z.pracownik.ZapiszPracownikaDoPlayerPrefs();
            }
        }
    }

    /// <summary>
    /// Returns energy per call: 1 / (czasGry / factor × 3600). With factor 4 and czasGry 8 that is
    /// 1 / 7200, so at one call per second an empty worker refills in 7200 seconds.
    /// </summary>
    internal float IloscEnergii(float czasGry)
    {
        float czaspracownika = czasGry / PanelLiczniki.instancja.normalnePrzyspieszenieCzasuGry;

        czaspracownika *= 3600;
        return 1 / czaspracownika;
    }

    /// <summary>
    /// The Konserwator sprite is shown only while the current shift has a Konserwator.
    /// </summary>
    void KonserwacjaStanowisk()
    {
        // Only the first worn station on the current shift is considered per frame; later worn
        // stations wait, and any repair attempt on them is stopped, until the first is repaired.
        bool nieSmiglujZBedzieKonserwator = false;

        if (Konserwatorzy[PanelLiczniki.instancja.zmiana] != null)
        {
            Konserwator.instancja.spriteRenderer.color = new Color(1, 1, 1, 1);
            foreach (Stanowisko stanowiska in wszystkieStanowiska)
            {
                if (stanowiska.stanowisko != null && stanowiska.zmiana == PanelLiczniki.instancja.zmiana)
                {
                    // A station counts as worn once unitsProduced exceeds durabilityMin.
                    if (!nieSmiglujZBedzieKonserwator && stanowiska.stanowisko.unitsProduced > stanowiska.stanowisko.durabilityMin)
                    {
                        // A station is sent the Konserwator only when it has none and the sprite
                        // is not already walking; the flag below is set either way.
                        if (stanowiska.stanowisko.konserwator == null && !Konserwator.instancja.idzDoStanowiska)
                        {
                            if (Konserwator.instancja.spriteRenderer.color.a == 1)
                            {
                                stanowiska.stanowisko.konserwator = Konserwatorzy[PanelLiczniki.instancja.zmiana];
                                // standNumber - 1 converts the stand number to a zero-based index
                                // for Konserwator.Stanowisko.
                                Konserwator.instancja.Stanowisko(stanowiska.stanowisko.standNumber - 1, false, stanowiska.stanowisko.level, stanowiska.stanowisko.miejsceKonserwatora.transform.position);
                                Konserwator.instancja.stand = stanowiska.stanowisko;
                            }
                        }

                        nieSmiglujZBedzieKonserwator = true;
                    }
                    else
                    {
                        // Stations that are not worn, or that come after the first worn one, have
                        // any repair attempt stopped.
                        stanowiska.stanowisko.repairButton.ZatrzymajProbeNaprawy();
                    }
                }
            }
        }
        else
        {
            // With no Konserwator on this shift the sprite becomes fully transparent.
            Konserwator.instancja.spriteRenderer.color = new Color(1, 1, 1, 0);
        }
    }

    /// <summary>
    /// Undoes WlaczZatrudnianie: hides the hiring view and shows and redraws the station view.
    /// </summary>
    public void ZamknijZatrudnianie()
    {
        dzialZatrudnienie.SetActive(false);
        dzialStanowiska.alpha = 1;
        dzialStanowiska.blocksRaycasts = true;
        Gra.instancja.WczytajKomponentDlaWszystkichChild(dzialStanowiska.gameObject);
        foreach (Stanowisko wszystkieStanowiska in wszystkieStanowiska)
        {
            wszystkieStanowiska.WyswietlStanowisko();
        }
    }

    /// <summary>
    /// Wyświetla kandydatów do pracy dla aktywnego stanowiska i zmiany.
    /// </summary>
    private void WyswietlPracownikow()
    {
        // Needs at least four candidates for the active station and shift; a fresh batch always
        // has exactly four, but a shorter loaded list makes zawiera[i] throw.
        List<PracownikDane> zawiera = ZnajdzPracownikow(aktywneStanowisko, zmiana);
        for (int i = 0; i < 4; i++)
        {
            pracownicy[i].WyswietlInformacjePracownika(zawiera[i]);
        }
    }

    /// <summary>
    /// Ustawia przyciski zatrudnienia; przyciski za walutę są aktywne tylko, gdy gracza stać na zatrudnienie.
    /// </summary>
    public void PrzyciskiZatrudnij()
    {
        // Non-currency entries are always enabled. Currency entries toggle the shared price
        // objects and are enabled only while cenaZatrudnieniaPracownika does not exceed Waluta.
        foreach (Pracownik p in pracownicy)
        {
            if (!p.waluta)
            {
                p.zatrudnij.interactable = true;
                p.zatrudnijText.text = Tlumaczenia.instancja.Tlumaczenie("Zatrudnij", null);
            }
            else
            {
                zatrudnijWaluta.SetActive(true);
                zatrudnijTylkoTekst.SetActive(false);
                if (cenaZatrudnieniaPracownika <= Gra.instancja.Waluta)
                    p.zatrudnij.interactable = true;
                else
                    p.zatrudnij.interactable = false;
            }
        }
    }

    /// <summary>
    /// Otwiera okno zatrudniania dla wybranego stanowiska i wyświetla kandydatów.
    /// </summary>
    public void WlaczZatrudnianie(string stanowisko, int zmiana)
    {
        // The hiring view replaces the station view, which stops taking input.
        dzialZatrudnienie.SetActive(true);
        dzialStanowiska.alpha = 0;
        dzialStanowiska.blocksRaycasts = false;
        Gra.instancja.WczytajKomponentDlaWszystkichChild(dzialStanowiska.gameObject);
        this.stanowisko.text = Tlumaczenia.instancja.Tlumaczenie(stanowisko, null);
        // Must be set before WyswietlPracownikow, which filters by it.
        aktywneStanowisko = stanowisko;
        // A batch is regenerated when none exists or the last one is over 24 hours old; otherwise
        // the saved batch is loaded.
        if (NieMaZadnychOfertPracy() || OstatnieOfertyPracySaZbytStare())
        {
            DodajNowychPracownikow();
        }
        else
        {
            WczytajPracownikowZPlayerPrefs();
        }
        WyswietlPracownikow();
        PrzyciskiZatrudnij();
    }

    /// <summary>
    /// Po ustawieniu nicku gracza na chwilę otwiera niewidoczny dział personalny, aby przygotować stanowiska.
    /// </summary>
    private IEnumerator OtworzNiewidocznyDzialPersonalny()
    {
        // After half a second this polls once per second until the nick is no longer an empty
        // string.
        yield return new WaitForSeconds(0.5f);

        while (Gra.instancja.nick == "")
        {
            yield return new WaitForSeconds(1);
        }
        // A transparent CanvasGroup that ignores input is added on tlo's parent, so the panel
        // opens unseen and cannot be clicked.
        CanvasGroup NiewidocznyCanvasGroup = tlo.gameObject.transform.parent.gameObject.AddComponent<CanvasGroup>();
        NiewidocznyCanvasGroup.alpha = 0;
        NiewidocznyCanvasGroup.blocksRaycasts = false;
        Gra.instancja.WczytajKomponentDlaWszystkichChild(NiewidocznyCanvasGroup.gameObject);

        // Opens without the tutorial so the stations are drawn once.
        WlaczDzialPersonalny(false);

        yield return new WaitForSeconds(0.5f);

        // After half a second the temporary group is removed and the panel is closed.
        Destroy(NiewidocznyCanvasGroup);
        ZamknijDzialPersonalny();
        // The window's slide took the parking's and the buyer's taps; its closing gives them back.
        AnimacjaOkien.instancja.UruchomKlikalnoscSzejka();
    }

    /// <summary>
    /// Only one run proceeds at a time: a call made while Odwrotnie is true ends at once.
    /// </summary>
    private IEnumerator WlaczAnimacje()
    {
        if (Odwrotnie)
            yield break;

        Odwrotnie = true;
        for (int i = 0; i < 4; i++)
        {
            // All four entries are reset to y = -118.5 before moving, so each run starts from the
            // same place.
            pracownikRectTransform[i].anchoredPosition = new Vector2(0, -118.5f);
        }

        // Over 20 frames, entries 0 and 1 rise 142.5 and 47.5 units in total, and entries 2 and 3
        // fall by the same amounts.
        for (int klatka = 0; klatka < 20; klatka++)
        {
            pracownikRectTransform[0].localPosition += new Vector3(0, animacjaObrotuKola * 1.5f / 20f, 0);
            pracownikRectTransform[1].localPosition += new Vector3(0, animacjaObrotuKola * 0.5f / 20f, 0);
            pracownikRectTransform[2].localPosition -= new Vector3(0, animacjaObrotuKola * 1.5f / 20f, 0);
            pracownikRectTransform[3].localPosition -= new Vector3(0, animacjaObrotuKola * 0.5f / 20f, 0);
            yield return null;
        }

        Odwrotnie = false;
    }

    public IEnumerator WlaczBlysk(Image blysk)
    {
        // The alpha rises in steps of 0.1 over about ten frames, one step per frame.
        for (float i = 0; i < 1; i += 0.1f)
        {
            blysk.color = new Color(1, 1, 1, i);
            yield return null;
        }

        float a = 1;

        // It then falls from 1 by 0.1 per frame until the value drops below 0.
        while (a >= 0)
        {
            blysk.color = new Color(1, 1, 1, a);
            a -= 0.1f;
            yield return null;
        }

        yield break;
    }
}
