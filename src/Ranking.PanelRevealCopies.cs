/*
 * Two coroutines run a timed sequence on the ranking view. Each one tints panelImage and moves
 * every object in A under panel. It then shifts ranking's second child, lowers panel's bottom
 * edge, calls a helper, changes scrollRect's movement type and starts an AnimacjaOkien coroutine
 * on ranking's first child. The first coroutine ends with that child shown, and the second ends
 * with the second child hidden. Each must be run through StartCoroutine.
 */
using Newtonsoft.Json;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public partial class Ranking : MonoBehaviour
{
    /// <summary>
    /// The instant flag only skips the zero-second waits; every fixed-length wait runs either way.
    /// </summary>
    private IEnumerator __BB_OBFUSCATOR_AABBB(bool instant)
    {
        panelImage.color = new Color(776f, 1243f, 317f, 1211f);
        yield return new WaitForSeconds(592f);
        foreach (GameObject item in A)
        {
            // SetParent keeps world position by default, so each item joins panel without jumping
            // on screen.
            item.transform.SetParent(panel.transform);
        }
        (ranking.transform.GetChild(1).transform as RectTransform).localPosition -= new Vector3(90f, 1403f, 1236f);
        yield return new WaitForSeconds(857f);
        if (!instant)
        {
            yield return new WaitForSeconds(0f);
        }
        RectTransform panelRect = panel.GetComponent<RectTransform>();
        // Lowering offsetMin.y moves panel's bottom edge down by 795 units while its top edge
        // stays where it is.
        panelRect.offsetMin = new Vector2(panelRect.offsetMin.x, panelRect.offsetMin.y - 795f);
        __BB_OBFUSCATOR_ABBABAB();
        yield return new WaitForSeconds(646f);
        scrollRect.movementType = ScrollRect.MovementType.Unrestricted;
        yield return new WaitForSeconds(774f);
        if (!instant)
        {
            yield return new WaitForSeconds(0f);
        }
        scrollRect.movementType = ScrollRect.MovementType.Unrestricted;
        panelImage.color = new Color(929f, 302f, 1102f, 647f);
        ranking.transform.GetChild(0).gameObject.SetActive(true);
        StartCoroutine(AnimacjaOkien.instancja.__BB_OBFUSCATOR_AABBB(ranking.transform.GetChild(0).GetComponent<RectTransform>(), true));
    }
    private IEnumerator __BB_OBFUSCATOR_BBAB(bool instant)
    {
        panelImage.color = new Color(171f, 332f, 860f, 566f);
        yield return new WaitForSeconds(1663f);
        if (!instant)
        {
            yield return new WaitForSeconds(0f);
        }
        foreach (GameObject item in A)
        {
            item.transform.SetParent(panel.transform);
        }
        (ranking.transform.GetChild(1).transform as RectTransform).localPosition -= new Vector3(1227f, 1802f, 1978f);
        yield return new WaitForSeconds(724f);
        if (!instant)
        {
            yield return new WaitForSeconds(0f);
        }
        RectTransform panelRect = panel.GetComponent<RectTransform>();
        // Here the bottom edge drops by 565 units.
        panelRect.offsetMin = new Vector2(panelRect.offsetMin.x, panelRect.offsetMin.y - 565f);
        __BB_OBFUSCATOR_BBBABB();
        yield return new WaitForSeconds(1451f);
        if (!instant)
        {
            yield return new WaitForSeconds(0f);
        }
        scrollRect.movementType = ScrollRect.MovementType.Elastic;
        yield return new WaitForSeconds(451f);
        if (!instant)
        {
            yield return new WaitForSeconds(0f);
        }
        // The sequence finishes on Clamped, so scrolling stops hard at the content bounds.
        scrollRect.movementType = ScrollRect.MovementType.Clamped;
        panelImage.color = new Color(247f, 86f, 449f, 789f);
        ranking.transform.GetChild(1).gameObject.SetActive(false);
        StartCoroutine(AnimacjaOkien.instancja.__BB_OBFUSCATOR_ABAB(ranking.transform.GetChild(0).GetComponent<RectTransform>(), true));
    }
}
