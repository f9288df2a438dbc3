/*
 * Counts clicks on the button and, once clicksToRepair is reached, hides the button, repairs the
 * linked stand and passes that stand's data to Konserwator.instancja.Stanowisko. Repairs can also
 * run on their own: after RozpocznijProbowacNaprawiac, Update calls OnClick every two seconds
 * until ZatrzymajProbeNaprawy is called. Hiding resets the click count.
 */
using UnityEngine;
using UnityEngine.UI;

public class RepairButton : MonoBehaviour {

    [SerializeField]
    public Stand stand;
    public int clicksToRepair;
    int clicks;
    Button ButtonComponent {
        get {
            // Looks up the Button once, on first access, and reuses the cached reference
            // afterwards.
            if (b == null) {
                b = GetComponent<Button> ();
            }
            return b;
        }

    }
    Button b;
    bool trying = false;
    float lastTry;

    public void OnClick () {
        clicks++;
        Samouczek.instancja.WylaczSamouczek(11, true);
        if (clicks >= clicksToRepair) {
            Hide ();
            stand.Repair ();
            Konserwator.instancja.Stanowisko (stand.standNumber - 1, true, stand.level, stand.miejsceKonserwatora.transform.position);
        }
    }

    public void RozpocznijProbowacNaprawiac () {
        trying = true;
    }

    public void ShowStill () {
        gameObject.SetActive (true);
    }

    void Update () {
        // lastTry starts at 0, so the first automatic click comes once more than two seconds have
        // passed since the level loaded.
        if (trying && lastTry + 2f < Time.timeSinceLevelLoad) {

            OnClick ();
            lastTry = Time.timeSinceLevelLoad;
        }
    }

	public void ZatrzymajProbeNaprawy () {
        stand.konserwator = null;
        trying = false;
    }

    private void ChangeButtonOpacityTo (float f) {
        var c = ButtonComponent.colors;
        Color aa, zz;
        aa = c.normalColor;
        zz = c.highlightedColor;
        aa.a = f;
        zz.a = f;
        c.normalColor = aa;
        c.highlightedColor = zz;
        ButtonComponent.colors = c;
    }

    public void Hide () {
        // When the object is already inactive, this returns early and the click count is left as
        // it is.
        if (gameObject.activeSelf == false) return;
        gameObject.SetActive (false);
        clicks = 0;
    }
}
