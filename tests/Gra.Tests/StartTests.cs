/*
 * Checks that starting from Wczytywanie sends a player with no stored nick to Nick, with its nick
 * panel shown, and a player with a stored nick to Gra, with it hidden.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class StartTests : GameTest
{
    [Fact]
    public void LoadGameSendsAPlayerWithoutANickToNickAndOneWithANickToGra()
    {
        Load("Wczytywanie", 10);
        Assert.Equal("Nick", SceneManager.GetActiveScene().name);
        Assert.True(Nick.instancja.nick.activeSelf);

        Engine.Reset();
        PlayerPrefs.SetString("Nick", "Gracz1");
        Load("Wczytywanie", 10);
        Assert.Equal("Gra", SceneManager.GetActiveScene().name);
        Assert.False(Nick.instancja.nick.activeSelf);
    }
}
