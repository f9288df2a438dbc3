using System;
using Newtonsoft.Json;
using UnityEngine.SceneManagement;
using Newtonsoft.Json.Linq;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// Plain data holder; fields are public and mutable, with no validation of nick or wynik.
/// </summary>
public class Wynik
{
    public string nick;
    public int wynik;
    public DateTime data;

    /// <summary>
    /// Stores arguments as given; a null nick is accepted.
    /// </summary>
    public Wynik(string nick, int wynik, DateTime data)
    {
        this.nick = nick;
        this.wynik = wynik;
        this.data = data;
    }
}
