using System;
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// This class controlls game speed - both: time scale which determines speed of physics and animations
/// and much more important: speed multiplier which determines how quick actions in the game are perfomed
/// </summary>
public class GameSpeedController : MonoBehaviour {
    /// <summary>
    /// TimeScale value. Use "1" to run on normal speed, other values (less than 1) to make the game
    /// more slow or values greater than 1 to accelerate the game.
    /// </summary>
    public int timeScale = 1;
    /// <summary>
    /// SpeedMultiplier value. Used to make actions run faster.
    /// E.g. to run builders' tasks faster or run timer on the stand faster
    /// </summary>
    public int speedMultiplier = 1;
    /// <summary>
    /// Text changing depending on the state of button
    /// </summary>
    public Text buttonLabel;
    /// <summary>
    /// Singleton's instance
    /// </summary>
    public static GameSpeedController Instance;

    private bool blockSystemUntilInitialSpeedupFinished;
    private DateTime initialSpeedupFinishesAt;
    public GameObject loadingPanel;
    private void updateSpeed()
    {
        Time.timeScale = timeScale;
        PanelLiczniki.instancja.przyspieszenieCalejGry = speedMultiplier;
    }

    public void InitialSpeedup(float time)
    {
        float multipliedTime = time * PanelLiczniki.instancja.normalnePrzyspieszenieCzasuGry; 
        // The target is measured on the in-game clock, so real seconds are scaled by the normal
        // game-time acceleration first.
        initialSpeedupFinishesAt = PanelLiczniki.instancja.czasWGrze.AddSeconds(multipliedTime);
        blockSystemUntilInitialSpeedupFinished = true;
        SetSpeedMultiplier(250);
    }

    private void stopInitialSpeedup()
    {
        // Multiplier is reset before listeners hear that the speedup stopped.
        SetSpeedMultiplier(1);
        blockSystemUntilInitialSpeedupFinished = false;
        EventManager.TriggerEvent("Speed:initialSpeedupStopped");
        loadingPanel.SetActive(false);
    }

    void Awake()
    {
        Instance = this;
    }
    // Update is called once per frame
    void Update()
    {
        // Nothing to watch unless InitialSpeedup has started a catch-up phase.
        if (!blockSystemUntilInitialSpeedupFinished)
        {

            return;
        }
        // A zero-tick target means no speedup was scheduled; skipping avoids stopping at once
        // against DateTime.MinValue.
        if (initialSpeedupFinishesAt.Ticks == 0L)
        {
            return;
        }
        if (PanelLiczniki.instancja.czasWGrze >= initialSpeedupFinishesAt)
        {
            stopInitialSpeedup();
        }
    }
    public void SetTimeScale(int _timeScale)
    {
        // Requesting the current scale again toggles back to normal speed, so one button switches
        // the mode on and off.
        if(_timeScale == timeScale)
        {
            _timeScale = 1;
        }
        // Label names the action the next press performs, not the current state.
        buttonLabel.text = _timeScale != 1 ? "Slowdown" : "Speedup";
        timeScale = _timeScale;
        updateSpeed();
    }
    public void SetSpeedMultiplier(int _speedMultiplier)
    {
        // Listeners are notified before the field and PanelLiczniki are updated, so they should
        // use the passed value.
        EventManager.TriggerEvent("Speed:multiplierChanged", _speedMultiplier);
        speedMultiplier = _speedMultiplier;
        updateSpeed();
    }
}
