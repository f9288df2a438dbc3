/*
 * Holds one task's settings and rewards and stores them in PlayerPrefs under keys of the form
 * "Zadanie N <field>". One constructor reads slot N back, and the other builds a task from given
 * values. Saving picks a slot number from the "numerZadania" counter, writes every field, saves,
 * and passes the slot number to Zadania.instancja.
 */
using System;
using UnityEngine;
using TMPro;
using UnityEngine.Advertisements;
using Newtonsoft.Json;

[Serializable]
public class ZadanieDane
{
	public int		iloscSamochodow;
	public string	typ;
	public int		iloscPieniedzyNagroda;
	public int		iloscFanowNagroda;
	public float	czas;
	public int		numerZadania;
	public int		iloscKrysztalow;

	//wczytanie z player prefs tej instancji zadania o zadanym numerze
	public ZadanieDane(int numer)
	{
		// Keys that were never written come back as PlayerPrefs defaults, so reading an unused
		// slot gives zeroed fields and no error.
		this.iloscSamochodow		= PlayerPrefs.GetInt	("Zadanie " + numer.ToString() + " iloscSamochodow");
		this.typ					= PlayerPrefs.GetString	("Zadanie " + numer.ToString() + " typ");
		this.iloscPieniedzyNagroda	= PlayerPrefs.GetInt	("Zadanie " + numer.ToString() + " iloscPieniedzyNagroda");
        this.iloscFanowNagroda      = PlayerPrefs.GetInt    ("Zadanie " + numer.ToString() + " iloscFanowNagroda");
        this.czas					= PlayerPrefs.GetFloat	("Zadanie " + numer.ToString() + " czas");
        this.iloscKrysztalow        = PlayerPrefs.GetInt    ("Zadanie " + numer.ToString() + " iloscKrysztalow");
		this.numerZadania			= numer;
    }

	public void ZapiszZadanieDoPlayerPrefs(bool release = false)
	{
        // The counter defaults to 0, so the first normal save writes slot 1 and stores 1 as the
        // counter.
        int numerZadania = PlayerPrefs.GetInt("numerZadania", 0) + 1;
        if (!release)
            PlayerPrefs.SetInt("numerZadania", numerZadania);
        else
        {
            // Release mode always overwrites slot 1 and forces the counter to 3, so the next
            // normal save goes to slot 4.
            numerZadania = 1;
            PlayerPrefs.SetInt("numerZadania", 3);
        }

        PlayerPrefs.SetInt("Zadanie " + numerZadania.ToString() + " iloscSamochodow",this.iloscSamochodow);
		PlayerPrefs.SetString("Zadanie " + numerZadania.ToString() + " typ",this.typ);
		PlayerPrefs.SetInt("Zadanie " + numerZadania.ToString() + " iloscPieniedzyNagroda",this.iloscPieniedzyNagroda);
		PlayerPrefs.SetInt("Zadanie " + numerZadania.ToString() + " iloscFanowNagroda",this.iloscFanowNagroda);
		PlayerPrefs.SetFloat("Zadanie " + numerZadania.ToString() + " czas",this.czas);
        PlayerPrefs.SetInt("Zadanie " + numerZadania.ToString() + " iloscKrysztalow",this.iloscKrysztalow);
        PlayerPrefsManager.Save();
        Zadania.instancja.ostatniNumerZadania = numerZadania;
	}

	/// <summary>
	/// numerZadania stays 0 here, because the save method does not assign it.
	/// </summary>
	public ZadanieDane(int iloscSamochodow, string typ, int iloscPieniedzyNagroda, int iloscFanowNagroda, float czas, int iloscKrysztalow)
	{
		this.iloscSamochodow		= iloscSamochodow;
		this.typ					= typ;
		this.iloscPieniedzyNagroda	= iloscPieniedzyNagroda;
        this.iloscFanowNagroda      = iloscFanowNagroda;
        this.czas					= czas;
        this.iloscKrysztalow        = iloscKrysztalow;
	}
}
