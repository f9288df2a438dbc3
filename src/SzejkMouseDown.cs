/*
 * Opens the factory purchase panel shortly after a click on this object, but only while none of
 * the five checked panels is active in the hierarchy.
 */
using TMPro;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SzejkMouseDown : MonoBehaviour
{
    public GameObject mrchantPanel;

    private void OnMouseDown()
    {
        if(!OfflineIncomeCalculator.Instance.loadingPanel.activeInHierarchy && !OfflineIncomeCalculator.Instance.offlineIncomePanel.activeInHierarchy && !Bankrupt.instancja.bankruptPopup.activeInHierarchy && !BrakInternetu.instancja.okno.activeInHierarchy && !mrchantPanel.activeInHierarchy)
            Invoke("WlaczPanel", 0.125f);
    }

    /// <summary>
    /// Invoke calls this by name 0.125 seconds after the click, so renaming it breaks the deferred
    /// call without a compile error.
    /// </summary>
    void WlaczPanel()
    {
        FactoryBuyer.instancja.ShowPanel();
    }
}
