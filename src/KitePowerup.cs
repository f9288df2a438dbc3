/*
 * A kite power-up cycles through waiting, showing and being clicked or expiring. Prepare parks it
 * at the initial position, activates it and starts a random wait before show. Show moves it to a
 * random kite position and starts a 30-second timer that hides it and raises
 * "prepareNextPowerup:kite". A click stops that timer, hides the kite and applies its bonus.
 */
using System.Collections;
using UnityEngine;

public class KitePowerup : MonoBehaviour {
   public string powerupName;
   public Sprite icon;
   public int frequencyMin;
   public int frequencyMax;
   public int duration;
   public string bonusDescription;
   public KitePowerupType kitePowerupType;
   public float bonusFactor;

   IEnumerator waitingToShowRoutine;
   IEnumerator waitingToHideRoutine;

   void setPosition() {
      var kitePositions = PowerupsController.Instance.kitePositions;
      // The int overload excludes the upper bound, so the index runs from 0 to Count-1.
      int randomPositionIndex = Random.Range(0, kitePositions.Count);
      var randomPosition = kitePositions[randomPositionIndex];
      transform.position = randomPosition.position;
   }

   void OnMouseDown() {
      // Clicks are ignored while the nick object is active in the hierarchy.
      if (Nick.instancja.nick.activeInHierarchy) {
         return;
      }
      hide();
      activateBonus();
      Osiagniecia.instancja.DodajIlosc("Kliknij x power upów", 1);
      SoundManager.Instance.PlayPowerUp();
   }

   void activateBonus() {
      if (kitePowerupType == KitePowerupType.MoreFans) {
         // The upper bound is exclusive, giving 5 to 24 fans.
         int fans = Random.Range(5, 25);
         PanelLiczniki.instancja.DodajFanow(fans);
         FlyingNumbersController.Instance.CreateFlyingNumberFans(fans, transform.position);
         //start the next
         EventManager.TriggerEvent("prepareNextPowerup:kite");
      } else {
         PowerupBonuses.Instance.ActivateKiteBonus(this);
      }
   }

   public void Prepare() {
      transform.position = PowerupsController.Instance.initialPosition.position;
      gameObject.SetActive(true);
      // Both bounds are ints, so this is a whole number of seconds, e.g. min 10 and max 20 give 10
      // to 19.
      float waitingTime = Random.Range(frequencyMin, frequencyMax);
      if (CodzienneLogowanie.instancja.zmniejszCzasOczekiwania.isOn) {
         waitingTime = 1;
      }
      waitingToShowRoutine = waitingToShow(waitingTime);
      StartCoroutine(waitingToShowRoutine);
   }

   void show() {
      setPosition();
      waitingToHideRoutine = waitingToHide(30);
      StartCoroutine(waitingToHideRoutine);
   }

   void hide(bool prepareNextPowerup = false) {
      // Stopping the hide timer keeps a clicked kite from later raising the next-powerup event a
      // second time.
      StopCoroutine(waitingToHideRoutine);
      gameObject.SetActive(false);
      if (prepareNextPowerup) {
         EventManager.TriggerEvent("prepareNextPowerup:kite");
      }
   }

   IEnumerator waitingToShow(float waitingTime) {
      yield return new WaitForSeconds(waitingTime);
      show();
   }

   IEnumerator waitingToHide(float duration) {
      yield return new WaitForSeconds(duration);
      hide(true);
   }
}
