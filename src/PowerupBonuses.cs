/*
 * Runs two independent timed bonuses, kite and roe, each with its last powerup, a countdown and a
 * panel showing minutes:seconds. Activating a bonus stores the powerup, sets the countdown from
 * its duration, broadcasts its bonusFactor on the event for its type and shows the panel. Update
 * counts each active countdown down, scaled by a speed multiplier received through an event. Once
 * a countdown is no longer positive, deactivation resets that bonus's factors to 1, hides its
 * panel and requests the next powerup.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class PowerupBonuses : MonoBehaviour {
  /// <summary>
  /// Set in Awake, so other scripts that read it in Start or later find this component.
  /// </summary>
  public static PowerupBonuses Instance;
  public PowerupPanel powerupPanel;
  public GameObject kitePanel;
  public Text kitePanelTimeLeft;
  public KitePowerup lastKitePowerup;
  public bool kiteBonusIsActive;
  public float kiteBonusTimeLeft;
  public GameObject roePanel;
  public Text roePanelTimeLeft;
  public RoePowerup lastRoePowerup;
  public bool roeBonusIsActive;
  public float roeBonusTimeLeft;
  public float carsSellingSpeedFactor = 1;
  public float carsProductionSpeedFactor = 1;
  public float carsAndMaterialsPriceFactor = 1;

  /// <summary>
  /// Set by the Speed:multiplierChanged listener; at 3, a 60-second bonus lasts 20 real seconds.
  /// </summary>
  int _speedMultiplier = 1;

  void Update() {
    if (kiteBonusIsActive) {
      // Deactivation runs on the frame after the countdown reaches zero or below, not on the frame
      // it crosses.
      if (kiteBonusTimeLeft > 0) {
        kiteBonusTimeLeft -= Time.deltaTime * _speedMultiplier;
        updateBonusesPanelKite(kiteBonusTimeLeft);
      } else {
        deactivateKiteBonus();
      }
    }

    if (roeBonusIsActive) {
      if (roeBonusTimeLeft > 0) {
        roeBonusTimeLeft -= Time.deltaTime * _speedMultiplier;
        updateBonusesPanelRoe(roeBonusTimeLeft);
      } else {
        deactivateRoeBonus();
      }
    }
  }

  public void ShowRoeInformationPanel() {
    if (lastRoePowerup == null) {
      return;
    }
    powerupPanel.Show(lastRoePowerup);
  }

  public void ShowKateInformationPanel() {
    if (lastKitePowerup == null) {
      return;
    }
    powerupPanel.Show(lastKitePowerup);
  }

  public void ActivateKiteBonus(KitePowerup powerup) {
    lastKitePowerup = powerup;
    // A type outside 1 to 3 broadcasts nothing but still starts the timer and shows the panel.
    var kitePowerupType = (int)powerup.kitePowerupType;
    kiteBonusTimeLeft = powerup.duration;

    if (kitePowerupType == 1) {
      EventManager.TriggerEventFloat(
        "PowerupBonusesChanged:buildingsPrice",
        powerup.bonusFactor
      );
    } else if (kitePowerupType == 2) {
      EventManager.TriggerEventFloat(
        "PowerupBonusesChanged:rawMaterialsPrice",
        powerup.bonusFactor
      );
    } else if (kitePowerupType == 3) {
      // This effect is sent as an int, so a bonusFactor of 2.5 arrives as 2.
      EventManager.TriggerEvent("PowerupBonusesCahnged:tapsBoostX2", (int)powerup.bonusFactor);
    }

    kiteBonusIsActive = true;
    kitePanel.SetActive(true);
  }

  public void ActivateRoeBonus(RoePowerup powerup) {
    lastRoePowerup = powerup;
    var roePowerupType = (int)powerup.roePowerupType;
    roeBonusTimeLeft = powerup.duration;

    if (roePowerupType == 2) {
      EventManager.TriggerEventFloat(
        "PowerupBonusesChanged:carsProductionSpeed",
        powerup.bonusFactor
      );
    } else if (roePowerupType == 1) {
      EventManager.TriggerEventFloat(
        "PowerupBonusesChanged:carsSellingSpeed",
        powerup.bonusFactor
      );
    } else if (roePowerupType == 3) {
      EventManager.TriggerEventFloat(
        "PowerupBonusesChanged:higherCarsPrice",
        powerup.bonusFactor
      );
    }

    roeBonusIsActive = true;
    roePanel.SetActive(true);
  }

  void Awake() {
    Instance = this;
  }

  void Start() {
    EventManager.AddListener("Speed:multiplierChanged", onSpeedMultiplierChanged);
  }

  void onSpeedMultiplierChanged(int value) {
    _speedMultiplier = value;
  }

  void updateBonusesPanelKite(float kiteBonusTimeLeft){
    // Only minutes and seconds are shown: 125 seconds gives "2:05", and 3700 seconds gives "1:40"
    // because the hour is dropped.
    TimeSpan t = TimeSpan.FromSeconds(kiteBonusTimeLeft);
    kitePanelTimeLeft.text = string.Format("{0}:{1:00}", t.Minutes, t.Seconds);
  }

  void updateBonusesPanelRoe(float roeBonusTimeLeft){
    TimeSpan t = TimeSpan.FromSeconds(roeBonusTimeLeft);
    roePanelTimeLeft.text = string.Format("{0}:{1:00}", t.Minutes, t.Seconds);
  }

  void deactivateKiteBonus(){
    kiteBonusIsActive = false;
    // All three kite effects are reset to 1 whichever type was active, so effects from earlier
    // activations made while the bonus ran are cleared too.
    EventManager.TriggerEventFloat("PowerupBonusesChanged:buildingsPrice", 1f);
    EventManager.TriggerEventFloat("PowerupBonusesChanged:rawMaterialsPrice", 1f);
    EventManager.TriggerEvent("PowerupBonusesCahnged:tapsBoostX2", 1);
    kitePanel.SetActive(false);
    EventManager.TriggerEvent("prepareNextPowerup:kite");
  }

  void deactivateRoeBonus(){
    roeBonusIsActive = false;
    EventManager.TriggerEventFloat("PowerupBonusesChanged:carsProductionSpeed", 1f);
    EventManager.TriggerEventFloat("PowerupBonusesChanged:carsSellingSpeed", 1f);
    EventManager.TriggerEventFloat("PowerupBonusesChanged:higherCarsPrice", 1f);
    roePanel.SetActive(false);
    EventManager.TriggerEvent("prepareNextPowerup:roe");
  }
}
