/*
 * Drives the on-screen look of one stand from the Stand component on the same GameObject.
 * VisualizeState maps each stand state to a show method; each first hides every container through
 * HideAllObjectContainers and then enables only the pieces for that state. The status lamp is a
 * single Animator whose four bool parameters are cleared before one is set. Building sprites are
 * loaded from Resources by stand number and level, and the lamp is moved to a per-stand, per-era
 * position from a static table.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class StandAppearance : MonoBehaviour
{
  public GameObject buildButtonContainer;
  public GameObject buildingProgressContainer;
  public GameObject upgradeProgressContainer;
  public GameObject buildingGraphicsContainer;
  public Animator buildingAnimator;
  public SpriteRenderer buildingAppearance;
  public Text buildingTimeLeftTextLabel;
  public Text upgradeTimeLeftTextLabel;
  public ProgressBar progressBar;
  public GameObject upgradeButton;
  public RepairButton repairButton;
  public GameObject pracownik;
  public GameObject konserwator;
  public Animator pracownikAnimator;
  private Stand cachedStand;
  public Button speedUpBuildingAd;
  public Button speedUpUpgradingAd;
  public GameObject lamp;
  public Animator lampAnimator;
  public StandQuickButtons quickButtons;
  public SpriteRenderer spriteLampa;
  public Sprite red_pulse;
  public Sprite red_flash;
  public Sprite yellow_flash;
  public Sprite green_pulse;
  private bool flag;
  public Animator idealnieAnimacja;
  /// <summary>
  /// Indexed as [standNumber - 1][era - 1], giving an {x, y} pair; the table holds five stands with
  /// five eras each.
  /// </summary>
  private static List<List<List<float>>> lampPositions;

  private void showStandInAvailableState()
  {
    this.HideAllObjectContainers();
    this.buildButtonContainer.SetActive(true);
  }

  private void showStandInBuildingProgress()
  {
    this.HideAllObjectContainers();
    this.buildingProgressContainer.SetActive(true);
    this.buildingAnimator.gameObject.SetActive(true);
  }

  /// <summary>
  /// Forces the object active and its animator enabled, then plays from normalized time 0 on the
  /// default layer, so every call restarts the animation from the beginning.
  /// </summary>
  internal void WyswietlNapisIdealnie()
  {
    if (!this.idealnieAnimacja.gameObject.activeInHierarchy)
      this.idealnieAnimacja.gameObject.SetActive(true);
    if (!this.idealnieAnimacja.enabled)
      this.idealnieAnimacja.enabled = true;
    this.idealnieAnimacja.Play("IdealnieAnimacja", -1, 0.0f);
  }

  private void showStandInReadyState()
  {
    this.HideAllObjectContainers();
    this.buildingGraphicsContainer.SetActive(true);
    // The upgrade button appears only while the level is below maxLevel.
    this.upgradeButton.SetActive(this.stand.level < this.stand.maxLevel);
    this.lamp.SetActive(true);
    int num = this.stand.CheckHowBadlyStandIsBroken();
    // A breakage value strictly between 0 and 100 gives the yellow warning; 0, 100 or more gives
    // green here.
    if (num < 100 && num > 0)
      this.ShowAboutToBreakLight();
    else
      this.setLampAnimation("green_pulse");
  }

  private void showStandInBrokenState()
  {
    this.HideAllObjectContainers();
    this.buildingGraphicsContainer.SetActive(true);
    this.buildingAnimator.gameObject.SetActive(false);
    this.lamp.SetActive(true);
    this.setLampAnimation("red_flash");
  }

  public Sprite GetNextBuildingSprite()
  {
    int index = 0;
    // Any state ordered after Available in the enum previews the next level, clamped to the last
    // sprite: level 23 gives min(24, 23) = 23, which loads sprite "(24)".
    if (this.stand.state > States.StandState.Available)
      index = Math.Min(this.stand.level + 1, this.BuildingSpriteCount - 1);
    return this.WczytajGrafike(index);
  }

  public void UpdateBuildingAppearance()
  {
    // Clamping keeps levels above 23 on the last of the 24 sprites.
    int index = Math.Min(this.stand.level, this.BuildingSpriteCount - 1);
    this.buildingAppearance.sprite = this.WczytajGrafike(index);
    // The lamp is repositioned on every sprite update so it follows the building as its era
    // changes.
    this.updateLampPosition();
  }

  private void showStandInNoMaterialsState()
  {
    // Builds the ready layout first and then overrides its lamp; this works because
    // setLampAnimation clears every lamp bool before setting red_pulse.
    this.showStandInReadyState();
    this.upgradeButton.SetActive(this.stand.level < this.stand.maxLevel);
    this.lamp.SetActive(true);
    this.setLampAnimation("red_pulse");
    this.stand.appearance.ShowQuickButtons();
  }

  /// <summary>
  /// Production is the only state that shows the progress bar.
  /// </summary>
  private void showStandInProductionState()
  {
    this.HideAllObjectContainers();
    this.buildingGraphicsContainer.SetActive(true);
    this.progressBar.Show();
    this.lamp.SetActive(true);
    int num = this.stand.CheckHowBadlyStandIsBroken();
    if (num < 100 && num > 0)
      this.ShowAboutToBreakLight();
    else
      this.setLampAnimation("green_pulse");
  }

  static StandAppearance()
  {
    StandAppearance.lampPositions = new List<List<List<float>>>
    {
      new List<List<float>>
      {
        new List<float> { -6.314027f, 3.52768f },
        new List<float> { -6.733814f, 3.69088f },
        new List<float> { -6.79456f, 3.729867f },
        new List<float> { -6.953227f, 3.79424f },
        new List<float> { -6.918774f, 3.68272f }
      },
      new List<List<float>>
      {
        new List<float> { -4.896907f, 0.9998933f },
        new List<float> { -4.630347f, 1.186667f },
        new List<float> { -4.674774f, 1.222027f },
        new List<float> { -4.62128f, 1.44416f },
        new List<float> { -4.75456f, 1.435093f }
      },
      new List<List<float>>
      {
        new List<float> { -2.37456f, -0.07178664f },
        new List<float> { -2.405387f, -0.02192001f },
        new List<float> { -2.584907f, 0.1394666f },
        new List<float> { -2.683733f, 0.2138133f },
        new List<float> { -2.746293f, 0.2754667f }
      },
      new List<List<float>>
      {
        new List<float> { -0.3681067f, -1.46352f },
        new List<float> { -0.4152534f, -1.015627f },
        new List<float> { -0.5557867f, -1.148907f },
        new List<float> { -0.4750933f, -0.9884269f },
        new List<float> { -0.60928f, -0.9884269f }
      },
      new List<List<float>>
      {
        new List<float> { 3.41088f, -2.91056f },
        new List<float> { 3.08992f, -2.702934f },
        new List<float> { 3.083573f, -2.75008f },
        new List<float> { 3.069973f, -2.716534f },
        new List<float> { 2.166933f, -3.47904f }
      }
    };
  }

  private void updateLampPosition()
  {
    int buildingEra = this.stand.GetBuildingEra();
    // Era 0 leaves the lamp where it is; eras from 1 upward index the table.
    if (buildingEra == 0)
      return;
    // Throws if standNumber is outside 1–5 or the era is above 5, since the table has only five
    // entries on each level.
    List<float> f = StandAppearance.lampPositions[this.stand.standNumber - 1][buildingEra - 1];
    // The two-argument Vector3 constructor sets z to 0.
    Vector3 vector3 = new Vector3(f[0], f[1]);
    this.lamp.transform.position = vector3;
  }

  /// <summary>
  /// Clearing all four bools first ensures only one lamp animation is true; "off" returns with all
  /// of them false.
  /// </summary>
  private void setLampAnimation(string animationName = "off")
  {
    this.lampAnimator.SetBool("red_pulse", false);
    this.lampAnimator.SetBool("red_flash", false);
    this.lampAnimator.SetBool("yellow_flash", false);
    this.lampAnimator.SetBool("green_pulse", false);
    if (!(animationName != "off"))
      return;
    this.lampAnimator.SetBool(animationName, true);
  }

  public void UpdateBuildingProgress(float secondsLeft)
  {
    // Adding one second rounds the display up, so 59.4 seconds becomes 60.4 and shows "0h1m0s".
    // Hours excludes whole days, so 90000 seconds shows "1h0m1s".
    TimeSpan timeSpan = TimeSpan.FromSeconds(secondsLeft + 1f);
    string str = timeSpan.Hours.ToString() + "h" + timeSpan.Minutes + "m" + timeSpan.Seconds + "s";
    // The label is written only when the formatted text differs from what it already shows.
    if (!(this.buildingTimeLeftTextLabel.text != str))
      return;
    this.buildingTimeLeftTextLabel.text = str;
  }

  public void HideAllObjectContainers()
  {
    this.buildingProgressContainer.SetActive(false);
    this.upgradeProgressContainer.SetActive(false);
    this.buildingGraphicsContainer.SetActive(false);
    this.buildButtonContainer.SetActive(false);
    this.progressBar.Hide();
    this.buildingGraphicsContainer.SetActive(false);
    this.buildingAnimator.gameObject.SetActive(false);
    this.lamp.SetActive(false);
  }

  public void ShowAboutToBreakLight() => this.setLampAnimation("yellow_flash");

  /// <summary>
  /// None and Hidden both just clear the stand; any value not listed leaves the display unchanged.
  /// </summary>
  public void VisualizeState(States.StandState state)
  {
    switch (state)
    {
      case States.StandState.None:
        this.HideAllObjectContainers();
        break;
      case States.StandState.Hidden:
        this.HideAllObjectContainers();
        break;
      case States.StandState.Available:
        this.showStandInAvailableState();
        break;
      case States.StandState.Building:
        this.showStandInBuildingProgress();
        break;
      case States.StandState.Upgrading:
        this.showStandInUpgradingProgress();
        break;
      case States.StandState.NoMaterials:
        this.showStandInNoMaterialsState();
        break;
      case States.StandState.Ready:
        this.showStandInReadyState();
        break;
      case States.StandState.Production:
        this.showStandInProductionState();
        break;
      case States.StandState.Broken:
        this.showStandInBrokenState();
        break;
    }
  }

  /// <summary>
  /// Same round-up formatting as UpdateBuildingProgress, written to the upgrade label instead.
  /// </summary>
  public void UpdateUpgradeProgress(float secondsLeft)
  {
    TimeSpan timeSpan = TimeSpan.FromSeconds(secondsLeft + 1f);
    string str = timeSpan.Hours.ToString() + "h" + timeSpan.Minutes + "m" + timeSpan.Seconds + "s";
    if (!(this.upgradeTimeLeftTextLabel.text != str))
      return;
    this.upgradeTimeLeftTextLabel.text = str;
  }

  /// <summary>
  /// Stand 3 with index 0 loads "Stand/Stand_3/stand_3 (1)"; Resources.Load returns null when no
  /// asset matches the path.
  /// </summary>
  private Sprite WczytajGrafike(int index) => Resources.Load<Sprite>("Stand/Stand_" + this.stand.standNumber + "/stand_" + this.stand.standNumber + " (" + (index + 1).ToString() + ")");

  /// <summary>
  /// Resolves the Stand once through GetComponent and reuses it afterwards; Unity's overloaded null
  /// check also triggers a refetch if the cached component was destroyed.
  /// </summary>
  private Stand stand
  {
    get
    {
      if (this.cachedStand == null)
        this.cachedStand = this.GetComponent<Stand>();
      return this.cachedStand;
    }
  }

  /// <summary>
  /// Valid sprite indexes are therefore 0–23.
  /// </summary>
  private int BuildingSpriteCount { get; set; } = 24;

  public void ShowQuickButtons()
  {
    // Returns early when the quick buttons are already active, so ShowUp is not replayed.
    if (this.quickButtons.gameObject.activeSelf)
      return;
    this.quickButtons.ShowUp();
  }

  private void showStandInUpgradingProgress()
  {
    this.HideAllObjectContainers();
    this.upgradeProgressContainer.SetActive(true);
    // Only the upgrading state hides the repair button; the other show methods leave it as it is.
    this.repairButton.Hide();
    this.buildingAnimator.gameObject.SetActive(true);
    this.upgradeButton.SetActive(false);
  }

  private void Start() => this.flag = false;
}
