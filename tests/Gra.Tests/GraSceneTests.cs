using System;
using System.IO;
using UnityEngine;
using Xunit;

// The Gra scene with all its parts runs several hundred frames without an error (issue 5).
public class GraSceneTests : GameTest
{
    [Fact]
    public void TheGraSceneRunsSeveralHundredFramesWithoutAnError()
    {
        PlayerPrefs.SetString("Nick", "Gracz1");
        StringWriter errors = new StringWriter();
        TextWriter old = Console.Error;
        Console.SetError(errors);
        try
        {
            Load("Gra", 300);
        }
        finally
        {
            Console.SetError(old);
        }
        Assert.Equal("", errors.ToString());
    }
}
