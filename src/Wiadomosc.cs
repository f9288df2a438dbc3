/*
 * Stores a text, an integer id and a DateTime that the constructor converts from a date string via
 * Gra.instancja.ZamienStringNaDate.
 */
using System;
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Security.Cryptography.X509Certificates;


using TMPro;
using UnityEngine.Events;


public class Wiadomosc
{
    public string tresc;
    public DateTime dateTime;
    public int id;

    public Wiadomosc(string dateString, string tresc, int id)
    {
        dateTime = Gra.instancja.ZamienStringNaDate(dateString);
        this.tresc = tresc;

        this.id = id;
    }

}
