/*
 * Splits semicolon-separated entries of the form key|value into a string dictionary, adding each
 * key only once; six text fields and six dictionaries are held for it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class Tlumaczenia : MonoBehaviour
{
    string tekst1;
    Dictionary<string, string> slownik1 = new Dictionary<string, string>();

    string tekst2;
    Dictionary<string, string> slownik2 = new Dictionary<string, string>();

    string tekst3;
    Dictionary<string, string> slownik3 = new Dictionary<string, string>();

    string tekst4;
    Dictionary<string, string> slownik4 = new Dictionary<string, string>();

    string tekst5;
    Dictionary<string, string> slownik5 = new Dictionary<string, string>();

    string tekst6;
    Dictionary<string, string> slownik6 = new Dictionary<string, string>();

    /// <summary>
    /// A key already present is kept unchanged, so "a|x;a|y" gives a→x, and an entry with only a
    /// key maps to an empty string.
    /// </summary>
    void Slownik(string tekst, Dictionary<string, string> slownik)
    {
        string[] tlumaczenieWyrazy = tekst.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

        foreach (string wyraz2 in tlumaczenieWyrazy)
        {
            // Empty pieces are dropped, so "a||b" still gives key "a" and value "b".
            string[] wyraz = wyraz2.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);

            if (wyraz.Length > 0 && !slownik.ContainsKey(wyraz[0].Trim()))//dodaj sekwencje do słownika ale nie powtarzające
            {
                slownik.Add(wyraz[0].Trim(), string.Empty);

                if (wyraz.Length > 1)
                {
                    // Each later piece overwrites the one before, so "a|x|y" ends as a→y.
                    for (int i = 1; i < wyraz.Length; i++)
                    {
                        slownik[wyraz[0].Trim()] = wyraz[i].Trim();
                    }
                }
            }
        }
    }
}
