/*
 * Shows the storehouse visuals by switching which containers and the upgrade button are active for
 * the ready, upgrading and production states. It also sets the building sprite for the current or
 * next level and formats the remaining upgrade time. Callers pass in the state and the seconds
 * left; the class keeps no timer of its own.
 */
using UnityEngine;
using UnityEngine.UI;

public class StorehouseAppearance : MonoBehaviour
{
    public Storehouse storehouse;

    public GameObject buildingContainer;
    public GameObject upgradingContainer;

    public SpriteRenderer buildingAppearance;

    public ProgressBar progressBar;

    public GameObject upgradeProgressContainer;
    public Text upgradeTimeLeft;
    public GameObject upgradeButton;

    /// <summary>
    /// Level indexes are capped at this value minus one (48), so higher levels reuse the sprite
    /// loaded for index 48.
    /// </summary>
    private int maxAppearanceLevel = 49;

    private Sprite WczytajGrafike(int poziom)
    {
        // Sprite files are numbered from 1, so level index 0 loads "1". If that fails, the name
        // "poziom + 11" is tried instead.
        Sprite rb = Resources.Load<Sprite>("Storehouse/Levels/" + (poziom + 1).ToString());

        if (rb == null)
        {
            rb = Resources.Load<Sprite>("Storehouse/Levels/" + (poziom + 11).ToString());
        }

        return rb;  
    }

    private void showStorehouseInReadyState()
    {
        // The upgrade button is offered only while the level is below maxLevel.
        upgradeButton.SetActive(storehouse.level < storehouse.maxLevel);
        upgradeProgressContainer.SetActive(false);
        buildingContainer.SetActive(true);
        upgradingContainer.SetActive(false);
    }

    private void showStorehouseInUpgradingState()
    {
        upgradeButton.SetActive(false);
        upgradeProgressContainer.SetActive(true);
        buildingContainer.SetActive(false);
        upgradingContainer.SetActive(true);
    }

    private void showStorehouseInProductionState()
    {
        upgradeButton.SetActive(false);
        upgradeProgressContainer.SetActive(false);
        buildingContainer.SetActive(true);
        upgradingContainer.SetActive(false);
    }

    public Sprite GetNextBuildingSprite()
    {
        // Uses the level after the current one. For example, level 5 gives index 6, which loads
        // "7", and level 60 is capped to 48, which loads "49".
        int levelIndex = Mathf.Min(storehouse.level+1, maxAppearanceLevel - 1);
        return WczytajGrafike(levelIndex);
    }

    public void UpdateUpgradeProgress(float secondsLeft)
    {
        // Adding one second makes a fraction show as 1s instead of 0s. For example, 3725.4 becomes
        // 3726.4, which shows as 1h2m6s. Hours excludes whole days, so 25 hours shows as 1h.
        var timeSpan = System.TimeSpan.FromSeconds(secondsLeft + 1);
        string text = timeSpan.Hours + "h" + timeSpan.Minutes + "m" + timeSpan.Seconds + "s";

        // unity UI components update: this is important on machine with lower fps
        if (upgradeTimeLeft.text != text)
        {
            upgradeTimeLeft.text = text;
        }
    }

    public void UpdateStorehouseLevelAppearance()
    {
        int levelIndex = Mathf.Min(storehouse.level, maxAppearanceLevel - 1);
        buildingAppearance.sprite = WczytajGrafike(levelIndex);
    }

    public void VisualizeState(States.StorehouseState state) {
        // Any state not listed here leaves the current visibility unchanged.
        switch (state) {
            case States.StorehouseState.Ready:
                showStorehouseInReadyState();
                break;
            case States.StorehouseState.Upgrading:
                showStorehouseInUpgradingState();
                break;
            case States.StorehouseState.Production:
                showStorehouseInProductionState();
                break;
        }
    }
}
