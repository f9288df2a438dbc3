/*
 * Opens and closes one shared placeholder panel for many map entries. Awake publishes this
 * component through the static Instance. Each Show or Hide method sets notImplementedPanel active
 * or inactive, picks its child 0 or 1, and starts the Okno coroutine from AnimacjaOkien on that
 * child's RectTransform with a true or false flag. No state is kept between calls, so the methods
 * can run in any order and the last call decides whether the panel is active.
 */
using UnityEngine;

public class MapPanel : MonoBehaviour {

    /// <summary>
    /// Assigned in Awake and null until a MapPanel has woken. If several MapPanel components exist,
    /// the one whose Awake ran last is kept.
    /// </summary>
    public static MapPanel Instance;
    /// <summary>
    /// Set outside this class and used with no null check. Methods that take child 1 need the panel
    /// to have at least two children. Otherwise GetChild throws after SetActive has already
    /// switched the panel, and no animation starts.
    /// </summary>
    public GameObject notImplementedPanel;

    private void Awake()
    {
        Instance = this;
    }

    public void ShowRepainting()
    {
        notImplementedPanel.SetActive(true);
        // The coroutine is started on this component, not on notImplementedPanel, so it depends on
        // this object staying active rather than on the panel.
        StartCoroutine(AnimacjaOkien.instancja.Okno(notImplementedPanel.transform.GetChild(0).GetComponent<RectTransform>(), true));
    }

    /// <summary>
    /// Show, ShowProdLine and ShowMessage make the same call, with child 1 and false, so changing
    /// one of them does not change the others.
    /// </summary>
    public void Show()
    {
        notImplementedPanel.SetActive(true);
        StartCoroutine(AnimacjaOkien.instancja.Okno(notImplementedPanel.transform.GetChild(1).GetComponent<RectTransform>(),false));
    }

    /// <summary>
    /// Every Show method slides with Okno and differs only in child index and flag. The panel
    /// state change is identical.
    /// </summary>
    public void ShowLeasingWindow()
    {
        notImplementedPanel.SetActive(true);
        StartCoroutine(AnimacjaOkien.instancja.Okno(notImplementedPanel.transform.GetChild(1).GetComponent<RectTransform>(), true));
    }

    public void ShowLevels()
    {
        notImplementedPanel.SetActive(true);
        StartCoroutine(AnimacjaOkien.instancja.Okno(notImplementedPanel.transform.GetChild(0).GetComponent<RectTransform>(), true));
    }

    public void ShowAutoMascar()
    {
        notImplementedPanel.SetActive(true);
        StartCoroutine(AnimacjaOkien.instancja.Okno(notImplementedPanel.transform.GetChild(0).GetComponent<RectTransform>(), true));
    }

    public void ShowRepairingPanel() {
        notImplementedPanel.SetActive(true);
        StartCoroutine(AnimacjaOkien.instancja.Okno(notImplementedPanel.transform.GetChild(0).GetComponent<RectTransform>(),true));
    }

    public void ShowProdLine() {
        notImplementedPanel.SetActive(true);
        StartCoroutine(AnimacjaOkien.instancja.Okno(notImplementedPanel.transform.GetChild(1).GetComponent<RectTransform>(),false));
    }

    /// <summary>
    /// Slides in with Okno like the other Show methods.
    /// </summary>
    public void ShowWarning()
    {
        notImplementedPanel.SetActive(true);
        // This is the only Show method that pairs child 0 with a false flag.
        StartCoroutine(AnimacjaOkien.instancja.Okno(notImplementedPanel.transform.GetChild(0).GetComponent<RectTransform>(),false));
    }

    public void ShowStorehouse()
    {
        notImplementedPanel.SetActive(true);
        StartCoroutine(AnimacjaOkien.instancja.Okno(notImplementedPanel.transform.GetChild(1).GetComponent<RectTransform>(),true));
    }

    public void ShowUpgrades()
    {
        notImplementedPanel.SetActive(true);
        StartCoroutine(AnimacjaOkien.instancja.Okno(notImplementedPanel.transform.GetChild(1).GetComponent<RectTransform>(),true));
    }

    public void ShowOffers()
    {
        notImplementedPanel.SetActive(true);
        StartCoroutine(AnimacjaOkien.instancja.Okno(notImplementedPanel.transform.GetChild(1).GetComponent<RectTransform>(),true));
    }

    public void ShowTasks()
    {
        notImplementedPanel.SetActive(true);
        StartCoroutine(AnimacjaOkien.instancja.Okno(notImplementedPanel.transform.GetChild(0).GetComponent<RectTransform>(),true));
    }

    public void ShowBankruptcy()
    {
        notImplementedPanel.SetActive(true);
        StartCoroutine(AnimacjaOkien.instancja.Okno(notImplementedPanel.transform.GetChild(0).GetComponent<RectTransform>(),true));
    }

    public void ShowMessage()
    {
        notImplementedPanel.SetActive(true);
        StartCoroutine(AnimacjaOkien.instancja.Okno(notImplementedPanel.transform.GetChild(1).GetComponent<RectTransform>(),false));
    }

    public void HideLevels()
    {
        // Each Hide method deactivates the panel before it starts Okno. The coroutine still runs
        // because it belongs to this component, but it animates a child of a panel that is already
        // inactive.
        notImplementedPanel.SetActive(false);
        StartCoroutine(AnimacjaOkien.instancja.Okno(notImplementedPanel.transform.GetChild(0).GetComponent<RectTransform>(),false));
    }

    public void HideAutoMascar()
    {
        notImplementedPanel.SetActive(false);
        StartCoroutine(AnimacjaOkien.instancja.Okno(notImplementedPanel.transform.GetChild(1).GetComponent<RectTransform>(),false));
    }
    public void HideRepairingPanel()
    {
        notImplementedPanel.SetActive(false);
        StartCoroutine(AnimacjaOkien.instancja.Okno(notImplementedPanel.transform.GetChild(0).GetComponent<RectTransform>(),false));
    }

    public void HideLeasingWindow()
    {
        notImplementedPanel.SetActive(false);
        StartCoroutine(AnimacjaOkien.instancja.Okno(notImplementedPanel.transform.GetChild(1).GetComponent<RectTransform>(),false));
    }

    public void HideProdLine()
    {
        notImplementedPanel.SetActive(false);
        StartCoroutine(AnimacjaOkien.instancja.Okno(notImplementedPanel.transform.GetChild(1).GetComponent<RectTransform>(),false));
    }

    public void HideStorehouse()
    {
        notImplementedPanel.SetActive(false);
        StartCoroutine(AnimacjaOkien.instancja.Okno(notImplementedPanel.transform.GetChild(0).GetComponent<RectTransform>(),false));
    }

    public void HideRepainting()
    {
        notImplementedPanel.SetActive(false);
        StartCoroutine(AnimacjaOkien.instancja.Okno(notImplementedPanel.transform.GetChild(0).GetComponent<RectTransform>(),false));
    }

    public void HideMessage()
    {
        notImplementedPanel.SetActive(false);
        StartCoroutine(AnimacjaOkien.instancja.Okno(notImplementedPanel.transform.GetChild(1).GetComponent<RectTransform>(),false));
    }

    /// <summary>
    /// Unlike every other Hide method, this one passes true to Okno. Keep that flag if the Hide
    /// methods are ever merged.
    /// </summary>
    public void HideUpgrades()
    {
        notImplementedPanel.SetActive(false);
        StartCoroutine(AnimacjaOkien.instancja.Okno(notImplementedPanel.transform.GetChild(0).GetComponent<RectTransform>(),true));
    }

    /// <summary>
    /// HideOffers uses child 0, while ShowOffers opened child 1, so the two calls animate different
    /// children.
    /// </summary>
    public void HideOffers()
    {
        notImplementedPanel.SetActive(false);
        StartCoroutine(AnimacjaOkien.instancja.Okno(notImplementedPanel.transform.GetChild(0).GetComponent<RectTransform>(),false));
    }

}
