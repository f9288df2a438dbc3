/*
 * Checks the debug panel component UsunWszystkieInformacjeGracza in the Gra scene: its upgrade
 * button, its data wipe, and how the button behaves when the count field is empty. Each test first
 * seeds PlayerPrefs through LoadGra. It then calls scene objects directly and runs engine frames
 * through GameTest's Frames, so the scripts can react before the asserts.
 */
using System.Linq;
using States;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The debug panel's button that ends the upgrades, in the Gra scene.
public class DebugPanelTests : GameTest
{
    // A returning player with coins and crystals, in the Gra scene.
    private void LoadGra()
    {
        // These keys are written before Load so they are already in place when the scene's scripts
        // run during its 100 startup frames.
        PlayerPrefs.SetString("Nick", "Gracz1");
        PlayerPrefs.SetInt("Gre rozpoczeto", 1);
        // Monety is stored as a string, which matches the wipe test's note that Gra reads the
        // coins as a string.
        PlayerPrefs.SetString("Monety", "10000000");
        PlayerPrefs.SetInt("Waluta", 100);
        Load("Gra", 100);
    }

    [Fact]
    public void TheDebugPanelEndsTheParkingStorehouseAndStandUpgrades()
    {
        LoadGra();
        // Stand 1 is built through BuildStandPanel and ProductionController, with a frame after
        // each step so the scripts can act on it. SkrocCzasKrysztaly and two more frames then come
        // before the baseline levels are taken.
        Stand stand = ProductionController.Instance.GetStandByNumber(1);
        Engine.FindAll<BuildStandPanel>().First().ShowBuildPanel(stand);
        Frames(1);
        ProductionController.Instance.BuildNextStand();
        Frames(1);
        stand.SkrocCzasKrysztaly();
        Frames(2);
        // These levels are recorded before any upgrade starts, so the final asserts can check that
        // each one rose by exactly one.
        int parkingLevel = Parking.Instance.level;
        int storehouseLevel = Storehouse.Instance.level;
        int standLevel = stand.level;

        // Each panel is shown before Upgrade is called, and the stand panel is also given the
        // stand.
        UpgradeParkingPanel parkingPanel = Engine.FindAll<UpgradeParkingPanel>().First();
        parkingPanel.Show();
        parkingPanel.Upgrade();
        UpgradeStorehousePanel storehousePanel = Engine.FindAll<UpgradeStorehousePanel>().First();
        storehousePanel.Show();
        storehousePanel.Upgrade();
        UpgradeStandPanel standPanel = Engine.FindAll<UpgradeStandPanel>().First();
        standPanel.ShowStandUpgradePanel(stand);
        standPanel.Upgrade();
        Frames(2);
        // This is a precondition: if the three upgrades were not running, the later False asserts
        // would prove nothing.
        Assert.True(Parking.Instance.upgradeInProgress && Storehouse.Instance.upgradeInProgress && stand.upgradeInProgress);

        // The debug Upgrade reads its count from this field. Sixty frames give it time to finish
        // all three upgrades.
        GameObject.Find("Upgrade InputField").GetComponent<InputField>().text = "1";
        Engine.FindAll<UsunWszystkieInformacjeGracza>().First().Upgrade();
        Frames(60);

        Assert.False(Parking.Instance.upgradeInProgress);
        Assert.False(Storehouse.Instance.upgradeInProgress);
        Assert.False(stand.upgradeInProgress);
        Assert.Equal(parkingLevel + 1, Parking.Instance.level);
        Assert.Equal(storehouseLevel + 1, Storehouse.Instance.level);
        Assert.Equal(standLevel + 1, stand.level);
        // The stand must leave StandState.Upgrading, and the debug button must be clickable again
        // afterwards.
        Assert.NotEqual(StandState.Upgrading, stand.state);
        Assert.True(GameObject.Find("Upgrade").GetComponent<Button>().interactable);
    }

    // UsunWszystkieInformacje stored the coins with SetInt where Gra reads them as a string.
    [Fact]
    public void TheDebugPanelsWipeKeepsTheNickAndStartsAgainWithItsCoins()
    {
        LoadGra();
        // The wipe restarts the game, so 100 frames run before the prefs and coins are read.
        Engine.FindAll<UsunWszystkieInformacjeGracza>().First().UsunWszystkieInformacje();
        Frames(100);
        Assert.Equal("Gracz1", PlayerPrefs.GetString("Nick"));
        // Its 100000 coins and the new game's 10000.
        Assert.Equal("110000", Gra.instancja.Monety.ToString());
    }

    // An empty count fails to parse; the button must not stay disabled for good.
    [Fact]
    public void AnEmptyUpgradeCountLeavesTheDebugUpgradeButtonUsable()
    {
        LoadGra();
        UsunWszystkieInformacjeGracza debug = Engine.FindAll<UsunWszystkieInformacjeGracza>().First();
        Button button = GameObject.Find("Upgrade").GetComponent<Button>();

        // The count field is never filled here. Both debug actions are called, and the button is
        // checked after two frames each time.
        debug.Upgrade();
        Frames(2);
        Assert.True(button.interactable);
        debug.UpgradeIncomePlayerPref();
        Frames(2);
        Assert.True(button.interactable);
    }
}
