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
    /// Stores arguments as given; null A is accepted.
    /// </summary>
    public Wynik(string A, int B, DateTime AB)
    {
        nick = A;
        wynik = B;
        data = AB;
    }
}
