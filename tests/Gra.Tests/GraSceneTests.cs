using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// A returning player's start (a nick and a country) leads to the Gra scene, which with all its
// parts runs several hundred frames without throwing: no exception is printed (the engine prints
// each one a script throws, and goes on), with its windows closed.
public class GraSceneTests : GameTest
{
    [Fact]
    public void TheGraSceneRunsSeveralHundredFramesWithoutThrowing()
    {
        PlayerPrefs.SetString("Nick", "Gracz1");
        PlayerPrefs.SetString("kraj", "PL");
        PlayerPrefs.SetString("WybranoKraj", "tak");
        StringWriter errors = new StringWriter();
        TextWriter old = Console.Error;
        Console.SetError(errors);
        try
        {
            Load("Wczytywanie", 300);
        }
        finally
        {
            Console.SetError(old);
        }
        Assert.Equal("Gra", SceneManager.GetActiveScene().name);
        // The country window and the company window's backdrop open only when asked.
        Assert.False(Gra.instancja.wybierzKrajOkno.activeSelf);
        Assert.False(SpolkaListaCzlonkow.instancja.tloSpolki.activeSelf);
        Assert.DoesNotMatch(@"(?m)^\w*Exception: ", errors.ToString());
    }
}
