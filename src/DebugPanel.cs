/*
 * Shows total gold, prestige and game speed in three UI Text labels, reached through a static
 * reference set in Awake.
 */
using UnityEngine;
using UnityEngine.UI;

public class DebugPanel : MonoBehaviour
{
    /// <summary>
    /// Holds the most recently awakened panel, and stays null until some Awake has run.
    /// </summary>
    public static DebugPanel instance;

    public Text totalGold;
    public Text prestige;
    public Text gameSpeed;

    void Awake()
    {
        instance = this;
    }
    public void SetTotalGold(long gold)
    {
        totalGold.text = "Złoto od początku: " + gold;
    }
    public void SetGameSpeed(int gamespeed)
    {
        gameSpeed.text = "Game speed: x" + gamespeed;
    }
    public void SetPrestige(int value)
    {
        prestige.text = "Prestiż: " + value;
    }
}
