// The start's part of the Gra scene that the editor would hold for the fan war and the ranking: the
// flags, one sprite named after each country's code (its windows start closed, WindowsScene.cs).
// GraScene.Setup runs it before the wiring.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class WarScene
{
    public static void Setup()
    {
        Wojna wojna = Engine.FindAll<Wojna>().First();
        wojna.flagi = new List<Sprite>();
        foreach (string kod in new[] { "PL", "DE", "FR", "GB", "US", "ES", "IT", "RU" })
        {
            wojna.flagi.Add(Resources.Load<Sprite>(kod));
        }
        Engine.FindAll<Ranking>().First().flagi = wojna.flagi;
    }
}
