/*
 * Plays UI button sounds: on Start it picks the close-panel or normal press sound by the object's
 * name, and adds a pointer-click trigger that plays a disabled-press sound.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;

public class DzwiekPrzycisk : MonoBehaviour
{
    Button Przycisk;
    void Start()
    {
        Przycisk = GetComponent<Button>();

        // Names must match exactly and case-sensitively; any other name gets the normal press
        // sound.
        if (gameObject.name == "Zamknij" || gameObject.name == "Zamkniij" || gameObject.name == "Close" || gameObject.name == "Close button")
        {
            Przycisk.onClick.AddListener(delegate {
                SoundManager.Instance.PlayPanelClosed();
            });
        }
        else
        {
            Przycisk.onClick.AddListener(delegate {
                SoundManager.Instance.PlayButtonPressed();
            });
        }

        // An EventTrigger must already sit on this object.
        EventTrigger trigger = GetComponent<EventTrigger>();

        EventTrigger.Entry pClick = new EventTrigger.Entry();
        pClick.eventID = EventTriggerType.PointerClick;
        pClick.callback = new EventTrigger.TriggerEvent();
        UnityAction<BaseEventData> obslugaKlikniecia = new UnityAction<BaseEventData>(Klikniecie);
        pClick.callback.AddListener(obslugaKlikniecia);

        trigger.triggers.Add(pClick);
    }

    /// <summary>
    /// onClick never fires while the Button is non-interactable, so this trigger covers that case.
    /// </summary>
    void Klikniecie(BaseEventData arg0)
    {
        if (!Przycisk.interactable)
        {
            SoundManager.Instance.PlayDisabledButtonPressed();
        }
    }
}
