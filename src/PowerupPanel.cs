/*
 * Shows a roe or kite powerup on this panel by setting its icon and bonus text, then switching the
 * panel's GameObject on.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PowerupPanel : MonoBehaviour
{
    public Image currentIcon;
    public List<Sprite> icons;

    public Text bonus;

    public void Show(RoePowerup currentPowerup)
    {
        currentIcon.sprite = currentPowerup.icon;
        bonus.text = Tlumaczenia.instancja.Tlumaczenie(currentPowerup.bonusDescription, null);
        // The panel is activated only after the icon and text are set, so it never appears with
        // the previous powerup's content.
        gameObject.SetActive(true);
    }

    public void Show(KitePowerup currentPowerup)
    {
        currentIcon.sprite = currentPowerup.icon;
        bonus.text = Tlumaczenia.instancja.Tlumaczenie(currentPowerup.bonusDescription, null);
        gameObject.SetActive(true);
    }
}
