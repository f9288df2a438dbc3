/*
 * Drives the storehouse panel, which shows used and maximum capacity and one view per raw
 * material, refreshed for the currently selected trade quantity. While the panel is enabled, it
 * listens for events about material changes, storehouse upgrades and three failure cases. Each
 * failure shows a red message that a coroutine clears about two seconds after the last error. Show
 * refreshes the data before activating the panel, keeps the canvas group hidden, and reveals it
 * 0.25 s later through Invoke. Close deactivates the panel, raises an event and re-enables camera
 * scrolling.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class StorehousePanel : MonoBehaviour
{
    public static StorehousePanel Instance;
    public Text capacityLabel;
    public int selectedQuantity = 1;
    public List<Button> selectCount;
    public GameObject buildMoreToUnblockLabel;
    public List<RawMaterialView> rawMaterialViews;
    public Text errorLabel;
    private float timeoutStartTime;
    private bool isShown = false;
    public CanvasGroup canvasGroup;

    public ScrollRect scrollRect;
    public GameObject x100Button;
    /// <summary>
    /// Searches the list in order and returns the first view whose materialName matches, or null if
    /// none does.
    /// </summary>
    public RawMaterialView GetRawMaterialByName(string _name)
    {
        foreach(RawMaterialView _rmv in rawMaterialViews)
        {
            if(_rmv.materialName == _name)
            {
                return _rmv;
            }
        }
        return null;
    }

    public void UpdateMaterials(bool forceUpdate = false)
    {
        // Skips the refresh while the panel is inactive unless forced; Show passes true because it
        // refreshes before activating itself.
        if (!forceUpdate && !gameObject.activeSelf) return;
        int unblockedRawMaterialsCount = Storehouse.Instance.unblockedRawMaterialsCount;
        foreach (RawMaterialView _raw in rawMaterialViews)
        {
            _raw.UpdateInformation(selectedQuantity);
            // A view is visible only if its number is within the unblocked count; a count of 3
            // shows numbers 1 to 3.
            _raw.gameObject.SetActive(_raw.number <= unblockedRawMaterialsCount);
        }
        // The hint stays visible while any raw material is still locked.
        buildMoreToUnblockLabel.SetActive(unblockedRawMaterialsCount != Storehouse.Instance.rawMaterials.Count);
    }

    public void QuantityButtonClick(int quantity)
    {
        selectedQuantity = quantity;
        foreach (RawMaterialView _raw in rawMaterialViews)
        {
            _raw.UpdateInformation(quantity);
        }
        foreach (Button _b in selectCount)
        {
            // Disables only the button whose object name equals "x" plus the quantity, such as
            // "x10" for 10, marking the current choice.
            _b.interactable = _b.name != "x" + quantity;
        }
    }
    private void onRawMaterialChanged(int _id)
    {
        if (!gameObject.activeSelf) return;
        // Event ids are treated as 1-based positions in the view list, so id 1 maps to index 0.
        rawMaterialViews[_id - 1].UpdateInformation(selectedQuantity);
        updateCapacity();
    }

    private void updateCapacity()
    {
        // The return value is discarded, and capacityUsed is read after this call.
        Storehouse.Instance.GetCapacityUsed();
        int _current = Storehouse.Instance.capacityUsed;
        // The maximum is the base capacity plus a bonus from Bonusy.
        int _max = Storehouse.Instance.capacity + Bonusy.instancja.DodajUlepszenieMagazynu();
        capacityLabel.text = Tlumaczenia.instancja.Tlumaczenie("Pojemność magazynu:") + " " + _current + "/" + _max;
    }

    private void notEnoughMoney()
    {
        showError(Tlumaczenia.instancja.Tlumaczenie("Nie masz wystarczającej ilości pieniędzy."));
    }

    private void notEnoughPlace()
    {
        showError(Tlumaczenia.instancja.Tlumaczenie("Nie masz wystarczająco miejsca w magazynie."));
    }

    private void notEnoughMaterialsToSell()
    {
        showError(Tlumaczenia.instancja.Tlumaczenie("Nie masz wystarczającej ilości surowców do sprzedania."));
    }

    private void showError(string _text)
    {
        errorLabel.text = _text;
        errorLabel.color = Color.red;
        // Every error restarts the window from now, and the already running coroutine rereads this
        // value.
        timeoutStartTime = Time.timeSinceLevelLoad;
        StartCoroutine(HideInfoAfterTimeout(2f));
    }


    private IEnumerator HideInfoAfterTimeout(float length)
    {
        // Only one hiding coroutine runs at a time, so later errors just push the deadline
        // forward. The text clears about two seconds after the last error, checked in half-second
        // steps.
        if (isShown) yield break;
        isShown = true;
        while (Time.timeSinceLevelLoad < timeoutStartTime + length)
        {
            yield return new WaitForSeconds(0.5f);
        }
        errorLabel.text = string.Empty;
        isShown = false;
    }

    private void OnEnable()
    {
        EventManager.AddListener("RawMaterial:changed", onRawMaterialChanged);
        EventManager.AddListener("Storehouse:upgradeCompleted", updateCapacity);
        EventManager.AddListener("Storehouse:notEnoughMoney", notEnoughMoney);
        EventManager.AddListener("Storehouse:notEnoughPlace", notEnoughPlace);
        EventManager.AddListener("Storehouse:notEnoughMaterialsToSell",notEnoughMaterialsToSell);
    }

    private void Awake()
    {
        Instance = this;
        canvasGroup.alpha = 0;
        Gra.instancja.WczytajKomponentDlaWszystkichChild(canvasGroup.gameObject);
        // The x100 quantity button is revealed only when capacity is at least 500.
        if (Storehouse.Instance.capacity >= 500 && !x100Button.activeInHierarchy)
        {
            x100Button.SetActive(true);
        }
    }

    public void Show()
    {
        scrollRect.verticalNormalizedPosition = 1;
        updateCapacity();
        UpdateMaterials(true);
        gameObject.SetActive(true);
        ZmianyUstawienKamery.instance.scrollEnabled = false;
        canvasGroup.alpha = 0;
        Gra.instancja.WczytajKomponentDlaWszystkichChild(canvasGroup.gameObject);
        // Alpha stays at 0 until ZmienWygladScrollbar nudges the scroll position and makes the
        // panel visible.
        Invoke("ZmienWygladScrollbar", 0.25f);
        Samouczek.instancja.WylaczSamouczek(2, true);
        Samouczek.instancja.WylaczSamouczek(5, true);
        Samouczek.instancja.WlaczOpisZakladki(0);
        StartCoroutine(AnimacjaOkien.instancja.Okno(gameObject.transform.GetChild(1).GetComponent<RectTransform>(), false));
    }

    public void Close()
    {
        gameObject.SetActive(false);
        EventManager.TriggerEvent("StorehousePanel:rawMaterialsBought");
        ZmianyUstawienKamery.instance.scrollEnabled = true;
    }

    private void ZmienWygladScrollbar()
    {
        Storehouse.Instance.scrollRect.verticalNormalizedPosition += 0.0001f;
        canvasGroup.alpha = 1;
        Gra.instancja.WczytajKomponentDlaWszystkichChild(canvasGroup.gameObject);
    }

    private void OnDisable()
    {
        // Disabling stops this object's coroutines, so isShown is reset here; otherwise it would
        // stay true and block later errors from ever being cleared.
        errorLabel.text = string.Empty;
        isShown = false;
        EventManager.RemoveListener("RawMaterial:changed", onRawMaterialChanged);
        EventManager.RemoveListener("Storehouse:upgradeCompleted", updateCapacity);
        EventManager.RemoveListener("Storehouse:notEnoughMoney", notEnoughMoney);
        EventManager.RemoveListener("Storehouse:notEnoughPlace", notEnoughPlace);
        EventManager.RemoveListener("Storehouse:notEnoughMaterialsToSell", notEnoughMaterialsToSell);
    }
}
