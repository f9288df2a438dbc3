/*
 * Holds one employee's record and converts it to and from a single space-separated string stored
 * in PlayerPrefs under the key "Pracownik N danePracownika". Two constructors parse that string,
 * one from given text and one reading PlayerPrefs itself, while a third builds a new employee from
 * separate values. ZapiszPracownikaDoPlayerPrefs writes the tokens back in the same order. Dates
 * pass through Gra.instancja in both directions, so it must exist before parsing or saving.
 */
using UnityEngine;
using System;
using System.Linq;
using System.Globalization;

public class PracownikDane {

    public string imieNazwisko;
    public int staz;
    public int pensja;
    public int cecha;
    public int cecha2;
    public int cecha2Ilosc;
    public string zdjecie;
    public string stanowisko;
    public int zmiana;
    public DateTime dataOdbioruStazu;
    public DateTime najblizszaWyplata;
    /// <summary>
    /// Index used to build the PlayerPrefs key; the generating constructor leaves it at 0.
    /// </summary>
    public int numerPracownik;
    public int jakosc;
    public int szybkosc;
    public int wytrzymalosc;
    public bool nieObecnyWPracy;
    public int poczatkowyMaksymalnyCzasPracy;
    public float energia;
    /// <summary>
    /// Derived value that is not part of the saved string; it is recomputed on load and after each
    /// save.
    /// </summary>
    public int pensjaOstateczna;
    //odczyt danych pracownika o danym indeksie
    public PracownikDane(string danePracownika, int numer)
    {
        // Needs at least 15 tokens: name, staz, pensja, cecha, cecha2, cecha2Ilosc, zdjecie,
        // stanowisko, zmiana, two dates, jakosc, szybkosc, wytrzymalosc, energia, then the absence
        // flag; fewer tokens make the indexing throw.
        string[] Dane = danePracownika.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        // Spaces were saved as dots so the name stays one token, so any real dot in a name comes
        // back as a space.
        imieNazwisko = Dane[0].Replace('.', ' ');
        staz = Convert.ToInt32(Dane[1]);
        pensja = Convert.ToInt32(Dane[2]);
        cecha = Convert.ToInt32(Dane[3]);
        cecha2 = Convert.ToInt32(Dane[4]);
        cecha2Ilosc = Convert.ToInt32(Dane[5]);
        zdjecie = Dane[6];
        stanowisko = Dane[7].Replace('.', ' ');
        zmiana = Convert.ToInt32(Dane[8]);

        dataOdbioruStazu = Gra.instancja.ZamienStringNaDate(Dane[9]);
        najblizszaWyplata = Gra.instancja.ZamienStringNaDate(Dane[10]);
        jakosc = Convert.ToInt32(Dane[11]);
        szybkosc = Convert.ToInt32(Dane[12]);
        wytrzymalosc = Convert.ToInt32(Dane[13]);
        // Invariant culture matches the "R" format used on save, so a comma-decimal locale cannot
        // break parsing.
        energia = float.Parse(Dane[14], CultureInfo.InvariantCulture.NumberFormat);
        // Reads the final token rather than index 15, so a record of exactly 15 tokens ends with
        // energia and counts as present.
        if(Dane.Last() == "tak")
        {
            nieObecnyWPracy = true;
        }
        else
        {
            nieObecnyWPracy = false;
        }
        
        numerPracownik = numer;
        if(cecha == 7)
        {
            poczatkowyMaksymalnyCzasPracy = 4;
        }
        else
        {
            poczatkowyMaksymalnyCzasPracy = 6;
        }
        
        // Example: stats 2, 3 and 1 sum to 6, so pensja 100 gives 600 / 5 = 120 with integer
        // division; a zero sum or cecha 5 keeps the base pay.
        if(jakosc+szybkosc+wytrzymalosc > 0 && cecha != 5)
        {
            pensjaOstateczna = ((jakosc+szybkosc+wytrzymalosc) * pensja) / 5;
        }
        else
        {
            pensjaOstateczna = pensja;
        }
    }

    //konstruktor generujący nowego pracownika
    public PracownikDane(string imie, int stazP, int pensjaP, int cechaP, int cecha2P, int cecha2IloscP, string zdjecieP, int jakoscP, int szybkoscP, int wytrzymaloscP)
    {
        imieNazwisko = imie;
        staz = stazP;
        pensja = pensjaP;
        cecha = cechaP;
        cecha2 = cecha2P;
        cecha2Ilosc = cecha2IloscP;
        zdjecie = zdjecieP;
        jakosc = jakoscP;
        szybkosc = szybkoscP;
        wytrzymalosc = wytrzymaloscP;
        if(cecha == 7)
        {
            poczatkowyMaksymalnyCzasPracy = 4;
        }
        else
        {
            poczatkowyMaksymalnyCzasPracy = 6;
        }
        // New employees start with full energy and base pay; stanowisko, zmiana and both dates
        // keep their defaults until set.
        energia = 1;
        pensjaOstateczna = pensja;
    }

    //odczyt z PlayerPrefs danych pracownika o danym indeksie
    public PracownikDane(int numer)
    {
        // A missing key yields an empty string, so Dane is empty and Dane[0] throws.
        string danePracownika = PlayerPrefs.GetString("Pracownik " + numer.ToString() + " danePracownika");
        string[] Dane = danePracownika.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        imieNazwisko = Dane[0].Replace('.', ' ');
        staz = Convert.ToInt32(Dane[1]);
        pensja = Convert.ToInt32(Dane[2]);
        cecha = Convert.ToInt32(Dane[3]);
        cecha2 = Convert.ToInt32(Dane[4]);
        cecha2Ilosc = Convert.ToInt32(Dane[5]);
        zdjecie = Dane[6];
        stanowisko = Dane[7].Replace('.', ' ');
        zmiana = Convert.ToInt32(Dane[8]);

        dataOdbioruStazu = Gra.instancja.ZamienStringNaDate(Dane[9]);
        najblizszaWyplata = Gra.instancja.ZamienStringNaDate(Dane[10]);
        jakosc = Convert.ToInt32(Dane[11]);
        szybkosc = Convert.ToInt32(Dane[12]);
        wytrzymalosc = Convert.ToInt32(Dane[13]);
        energia = float.Parse(Dane[14], CultureInfo.InvariantCulture.NumberFormat);
        if (Dane.Last() == "tak")
        {
            nieObecnyWPracy = true;
        }
        else
        {
            nieObecnyWPracy = false;
        }

        numerPracownik = numer;
        if (cecha == 7)
        {
            poczatkowyMaksymalnyCzasPracy = 4;
        }
        else
        {
            poczatkowyMaksymalnyCzasPracy = 6;
        }

        if (jakosc + szybkosc + wytrzymalosc > 0 && cecha != 5)
        {
            pensjaOstateczna = ((jakosc + szybkosc + wytrzymalosc) * pensja) / 5;
        }
        else
        {
            pensjaOstateczna = pensja;
        }
    }

    //zapis do PlayerPrefs danych pracownika o danym indeksie
    public void ZapiszPracownikaDoPlayerPrefs()
    {
        // Token order must match the parsing constructors; energia uses round-trip "R" so the
        // float reloads unchanged.
        string content = imieNazwisko.Replace(' ', '.') + ' ' + staz + ' ' + pensja + ' ' + cecha + ' ' + cecha2 + ' '  + cecha2Ilosc + ' ' + zdjecie + ' ' + stanowisko.Replace(' ', '.') + ' ' + zmiana + ' ' + Gra.instancja.ZamienDateNaString(dataOdbioruStazu) + ' ' + Gra.instancja.ZamienDateNaString(najblizszaWyplata) + ' ' + jakosc + ' ' + szybkosc + ' ' + wytrzymalosc + ' ' + energia.ToString("R", CultureInfo.InvariantCulture) + ' ';
        if(nieObecnyWPracy)
        {
            content += "tak";
        }
        else
        {
            content += "nie";
        }
        // Overwrites any record already saved under this index.
        PlayerPrefs.SetString("Pracownik " + numerPracownik.ToString() + " danePracownika", content);
        PlayerPrefsManager.Save();

        // Refreshes the derived pay, for example after stats were changed in memory.
        if (jakosc + szybkosc + wytrzymalosc > 0 && cecha != 5)
        {
            pensjaOstateczna = ((jakosc + szybkosc + wytrzymalosc) * pensja) / 5;
        }
        else
        {
            pensjaOstateczna = pensja;
        }
    }

    /// <summary>
    /// Changes memory only, so call ZapiszPracownikaDoPlayerPrefs to persist; saving calls Replace
    /// on stanowisko, so it must be set here or by loading first.
    /// </summary>
    public void ZapiszStanowiskoIZmiane(string stanowiskop, int zmianap)
    {
        stanowisko = stanowiskop;
        zmiana = zmianap;
    }
}
