using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// A returning player's start (a nick and a country) leads to the Gra scene, which with all its
// parts runs several hundred frames without throwing: no exception is printed (the engine prints
// each one a script throws, and goes on).
public class GraSceneTests : GameTest
{
    [Fact]
    public void TheGraSceneRunsSeveralHundredFramesWithoutThrowing()
    {
        PlayerPrefs.SetString("Nick", "Gracz1");
        PlayerPrefs.SetString("kraj", "PL");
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
        Assert.DoesNotMatch(@"(?m)^\w*Exception: ", errors.ToString());
    }
}
