/*
 * Drives a UI slider and percent label, either set once through ShowPercent or animated by
 * RunWithCallback, where Update adds frame time scaled by SpeedMultiplier until the bar reaches
 * 100%, then hides it and runs the stored callback. Show and Hide toggle the GameObject and switch
 * the parent CanvasScaler's dynamic pixels per unit between 1400 and 100. Bars flagged
 * isStorehouseProgress follow later speed multiplier changes through an event.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.Events;

public class ProgressBar : MonoBehaviour
{
    #region Public fields

    public Slider LoadingBar;
    public TextMeshProUGUI PercentIndicator;
    public bool isStorehouseProgress;

    #endregion

    #region Private fields

    private bool isBarVisible = false;
    private bool isRunning = false;
    private float percentTime;
    private float elapsedTime = 0f;
    private UnityAction workJob;
    private int SpeedMultiplier = 1;
    public Sprite kolko1;
    public Sprite kolko2;
    public Sprite pasek1;
    public Sprite pasek2;
    public Image kolko;
    public Image pasek;
    private CanvasScaler scaler;

    #endregion

    #region Public methods
    /// <summary>
    /// Clamps to 0..100 before writing, so 130 shows as 100% with the slider at 1, and -5 shows as
    /// 0%.
    /// </summary>
    private void setProgressPercent(int percent)
    {
        percent = Mathf.Max(0, percent);
        percent = Mathf.Min(100, percent);
        LoadingBar.value = (float)percent / 100f;
        PercentIndicator.text = $"{percent}%";
    }

    public void Show()
    {
        if (!isBarVisible) {
            isBarVisible = true;
            // A bar left full or empty restarts at 0%, while a partial value is kept.
            if (LoadingBar.value == 1f || LoadingBar.value == 0f)
            {
                setProgressPercent(0);
            }
            gameObject.SetActive(true);
            scaler.dynamicPixelsPerUnit = 1400;
        }
    }

    private void Awake()
    {
        if (isStorehouseProgress)
        {
            EventManager.AddListener("Speed:multiplierChanged", onSpeedMultiplierChanged);
        }

        scaler = gameObject.transform.parent.GetComponent<CanvasScaler>();
    }


    private void Start()
    {
        // Every bar reads the starting multiplier here, but only storehouse bars receive later
        // changes.
        SpeedMultiplier = Storehouse.Instance.speedMultiplier;
    }

    private void onSpeedMultiplierChanged(int speedMultiplier)
    {
        SpeedMultiplier = speedMultiplier;
    }

    public void Hide()
    {
        if (isBarVisible) {
            isBarVisible = false;
            gameObject.SetActive(false);
            scaler.dynamicPixelsPerUnit = 100;
        }
    }

    public void ShowPercent(int tx)
    {
        Show();
        setProgressPercent(tx);
    }

    public void RunWithCallback(UnityAction callback, float time)
    {
        Show();
        // The time is in seconds at multiplier 1. elapsedTime is not cleared here; it is reset
        // only when a run completes.
        percentTime = time;
        workJob = callback;
        isRunning = true;
    }
    #endregion

    void ZmienSprite1()
    {
        kolko.sprite = kolko1;
        pasek.sprite = pasek1;
    }
    public void ZmienSprite2()
    {
        kolko.sprite = kolko2;
        pasek.sprite = pasek2;
        // Shows the second sprite pair for 0.125 seconds, then ZmienSprite1, called by name,
        // restores the first pair.
        Invoke("ZmienSprite1", 0.125f);
    }

    void Update()
    {
        if (!isRunning) return;

        elapsedTime += Time.deltaTime* SpeedMultiplier;
        // With time 4 and multiplier 2, after 1.5 seconds elapsedTime is 3, so progress is 75.
        int progress = Mathf.RoundToInt(elapsedTime / percentTime * 100);

        setProgressPercent(progress);

        if (progress >= 100)
        {
            isRunning = false;
            elapsedTime = 0;
            // Hide runs before the callback, so the callback can call Show or RunWithCallback
            // again.
            Hide();

            if (workJob != null)
            {
                workJob();
            }
        }
    }
}
