using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class Tlumaczenia : MonoBehaviour
{
    private string pl0;
    
    private Dictionary<string, string> p0 = new Dictionary<string, string>();
    
    private string en0;
    
    private Dictionary<string, string> n0 = new Dictionary<string, string>();

    private string pl1;
    
    private Dictionary<string, string> p1 = new Dictionary<string, string>();

    private string en1;
    
    private Dictionary<string, string> n1 = new Dictionary<string, string>();

    private string pl2;
    
    private Dictionary<string, string> p2 = new Dictionary<string, string>();

    private string en2;
    
    private Dictionary<string, string> n2 = new Dictionary<string, string>();

    /// <summary>
    /// Translates tekst into the language from Opcje.instnacja.Jezyk(). Polish keeps the key
    /// itself, and any language not listed uses PolskiSlownik (the English texts).
    /// </summary>
    public string Tlumaczenie(string tekst,List<string> n = null)
    {
        try
        {
            SystemLanguage jezyk = Opcje.instnacja.Jezyk();
            if (jezyk != SystemLanguage.Polish)
            {
                if (jezyk == SystemLanguage.Spanish)
                    tekst = EspanolSlownik.GetValueOrDefault(tekst, tekst);
                else if (jezyk == SystemLanguage.French)
                    tekst = FrancaisSlownik.GetValueOrDefault(tekst, tekst);
                else if (jezyk == SystemLanguage.Russian)
                    tekst = RosyjskiSlownik.GetValueOrDefault(tekst, tekst);
                else if (jezyk == SystemLanguage.German)
                    tekst = NiemieckiSlownik.GetValueOrDefault(tekst, tekst);
                else if (jezyk == SystemLanguage.Turkish)
                    tekst = TureckiSlownik.GetValueOrDefault(tekst, tekst);
                else
                    tekst = PolskiSlownik.GetValueOrDefault(tekst, tekst);
            }
            // Placeholders are filled after the lookup, so the translated text must keep the same
            // "/i/" markers.
            if (n != null)
            {
                // Placeholders count from 1, so "/1/" takes n[0] and "/2/" takes n[1]. With n =
                // ["5"], "Cena /1/" becomes "Cena 5".
                for (int i = 1; i < n.Count + 1; i++)
                {
                    tekst = tekst.Replace("/" + i.ToString() + "/", n[i - 1]);
                }
            }
            return tekst;
        }
        catch
        {
            // If a lookup fails, tekst comes back as it stood at that moment. A text missing from
            // the table is kept as it is above, and its placeholders are still filled.
            return tekst;
        }
    }
}
