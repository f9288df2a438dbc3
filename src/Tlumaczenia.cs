/*
 * Turns a car type name into the name to display: the name comes back unchanged when the game
 * language is Polish, and otherwise an English name is chosen by the position of the first
 * matching car in the global car list.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Networking;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class Tlumaczenia : MonoBehaviour
{
    public List<Text> text;
    public static Tlumaczenia instancja;
    public List<GameObject> napisyPL;
    public List<GameObject> napisyEN;
    private string A;
    private Dictionary<string, string> B = new Dictionary<string, string>();
    private string AB;
    private Dictionary<string, string> BB = new Dictionary<string, string>();
    private string AAB;
    private Dictionary<string, string> BAB = new Dictionary<string, string>();
    private string ABB;
    private Dictionary<string, string> BBB = new Dictionary<string, string>();
    private string AAAB;
    private Dictionary<string, string> BAAB = new Dictionary<string, string>();
    private string ABAB;
    private Dictionary<string, string> BBAB = new Dictionary<string, string>();

    public string NazwaSamochodu(string nazwa)
    {
        if (Opcje.instnacja.Jezyk() == SystemLanguage.Polish)
            return nazwa;

        // The mapping goes by position only: entry i is the English name for the i-th car in
        // Samochody.instancja.wszystkieSamochody, so this order must follow that list.
        List<string> nazwySamochodow = new List<string>()
        {
            "Compact",
            "Sedan",
            "Hatchback",
            "Minivan",
            "Coupe",
            "Combi",
            "Cabriolet",
            "SUV",
            "Limousine",
            "Off-road",
            "Van",
            "Delivery car",
            "Truck",
            "Pick-up",
            "Big coupe",
            "Lorry tractor"
        };

        // Starts at -1 so the first increment gives index 0; for example, a match on the third car
        // gives index 2, which is "Hatchback".
        int index = -1;
        foreach (var item in Samochody.instancja.wszystkieSamochody)
        {
            index++;
            if (item.typ == nazwa)
            {
                return nazwySamochodow[index];
            }
        }
        // A name that matches no car's typ is returned as it was given.
        return nazwa;
    }
}
