/*
 * A clickable gnome powerup that waits at a start position for a random delay, appears at a random
 * gnome position, and hides after 30 seconds or shortly after a click. Prepare starts the waiting
 * coroutine, which places the gnome and starts the hide timer. A click spawns currency copies,
 * adds crystals after 1.5 seconds and hides at 1.7 seconds. hide stops the timer, clears the click
 * flag and fires the event asking for the next gnome powerup.
 */
using UnityEngine;
using System.Collections;

public class GnomePowerup: MonoBehaviour {
    public Animator animator;
    public string powerupName;
    public Sprite icon;
    public int frequencyMin;
    public int frequencyMax;
    public int bonusCrystals;

    IEnumerator randomize;
    IEnumerator timer;
    bool wasClicked = false;

    public GameObject waluta;

    public void OnMouseDown () {
      if(!Nick.instancja.nick.activeInHierarchy){
        // Blocks repeat clicks from awarding crystals again before hide resets the flag.
        if (wasClicked) return;
        wasClicked = true;
        animator.SetBool("showCrystal", true);
        // Spawns bonusCrystals - 1 copies 0.025 seconds apart; for example, 5 gives copies at 0,
        // 0.025, 0.05 and 0.075 seconds.
        for (int i = 0; i < bonusCrystals - 1; i++) {
          Invoke("WalutaAnimacja", 0.025f*i);
        }
        Invoke("activateBonus", 1.5f);
        Invoke("hide", 1.7f);

        FlyingNumbersController.Instance.CreateFlyingNumberCrystal(bonusCrystals, transform.position);
        Osiagniecia.instancja.DodajIlosc("Kliknij x power upów", 1);

        if(GetComponent<SpriteRenderer>().color.a == 1) SoundManager.Instance.PlayPowerUp();
      }
    }
    void setPosition() {
      var pos = PowerupsController.Instance.gnomePositions;
      var randomPosition = Random.Range(0, pos.Count);
      var newPosition = pos[randomPosition];
      transform.position = newPosition.position;
    }

    public void Prepare() {
      transform.position = PowerupsController.Instance.initialPosition.position;
      gameObject.SetActive(true);
      // The integer Range excludes the maximum, so 10 and 20 give a wait of 10 to 19 seconds.
      var waitTime = Random.Range(frequencyMin, frequencyMax);
      if (CodzienneLogowanie.instancja.zmniejszCzasOczekiwania.isOn) {
          waitTime = 1;
      }
      randomize = waitingToShow(waitTime);
      StartCoroutine(randomize);
    }
    IEnumerator waitingToShow(float waitTime) {
        yield return new WaitForSeconds(waitTime);
        setPosition();
        timer = waitingToHide(30);
        StartCoroutine(timer);
        if(GetComponent<SpriteRenderer>().color.a == 1) SoundManager.Instance.PlayGnomePowerup();
    }

    void show() {
        setPosition();
        timer = waitingToHide(30);
        StartCoroutine(timer);
        if(GetComponent<SpriteRenderer>().color.a == 1) SoundManager.Instance.PlayGnomePowerup();
    }
      void WalutaAnimacja() {
        var nowaWaluta = Instantiate(waluta);
        nowaWaluta.transform.SetParent(waluta.transform.parent);
        nowaWaluta.transform.position = waluta.transform.position;
        nowaWaluta.SetActive(true);
      }

    void activateBonus() {

      Gra.instancja.AddCrystals(bonusCrystals);
    }
    IEnumerator waitingToHide(float waitTime) {
        yield return new WaitForSeconds(waitTime);
        hide();
    }

    void hide() {
      // Stopping the timer keeps the 30-second coroutine from hiding the gnome again after a click
      // has already hidden it.
      StopCoroutine(timer);
      gameObject.SetActive(false);
      wasClicked = false;
      EventManager.TriggerEvent("prepareNextPowerup:gnome");
    }
}
