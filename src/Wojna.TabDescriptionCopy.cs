/*
 * Opens a tab description: it stretches the panel, runs one of two layout routines, and fades the
 * panel's alpha in and then back out. While faded in, the scroll view moves unrestricted. It ends
 * by starting the window animation on the first child of wojna.
 */
using System.Collections;
using TMPro;
using UnityEngine;
using UnityEngine.UI;


public partial class Wojna : MonoBehaviour
{
    private IEnumerator OpisZakladki()
    {
        RectTransform panelRect = panel.GetComponent<RectTransform>();

        // Lowering offsetMin.y by 300 moves the panel's bottom edge 300 units down.
        panelRect.offsetMin = new Vector2(panelRect.offsetMin.x, panelRect.offsetMin.y - 300);
        if(ABB != null && AB.Count > 3)
        {
            __BB_OBFUSCATOR_BAAABAB(panel, ABB.GetComponent<RectTransform>());
        }
        else
        {
            __BB_OBFUSCATOR_BABABB(scrollRect);
        }
        yield return new WaitForSeconds(0.5f);
        // Starting from alpha 0, this loop ends after two steps (177, then 354 over 255), and the
        // fade-out below ends after one step.
        while(panelImage.color.a < 200 / 255f)
        {
            panelImage.color += new Color(0, 0, 0, 177 / 255f);
            yield return new WaitForSeconds(0.01f);
        }

        scrollRect.movementType = ScrollRect.MovementType.Unrestricted;
        yield return new WaitForSeconds(0.8f);
        while(panelImage.color.a > 200 / 255f)
        {
            panelImage.color -= new Color(0, 0, 0, 188 / 255f);
            yield return new WaitForSeconds(0.01f);
        }

        // Clamped movement is restored once the panel has faded back.
        scrollRect.movementType = ScrollRect.MovementType.Clamped;

        StartCoroutine(AnimacjaOkien.instancja.ZmniejszIRuszOkno(wojna.transform.GetChild(0).GetComponent<RectTransform>(), true));
    }
}
