/*
 * Plays a sale animation: a coroutine shows text on the first grandchild's label, starts ten
 * animations through CodzienneLogowanie.instancja at this object's position mapped to canvas
 * coordinates, then fades out and clears the label.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class AnimacjaSprzedazy : MonoBehaviour
{
    private Vector3 screenPos;

    /// <summary>
    /// x is normalised over -7.7w to +7.7w, with w being the aspect ratio over 1.5, and y over 5
    /// down to -5; at aspect 1.5, fix is 0, x maps to -120..770 and y to 28..628.
    /// </summary>
    public Vector3 AnchoredPosition()
    {
        screenPos = gameObject.transform.position;
        float h1 = (float)Screen.width / (float)Screen.height;
        float w = h1 / 1.5f;
        float minX = -7.7f * w;
        float distFromCenterX = screenPos.x - minX;
        float normX = distFromCenterX / Mathf.Abs(minX + minX);
        float normY = Mathf.Abs(screenPos.y - 5f) / 10f;
        normY = 1f - normY;

        float fix = h1 - 1.5f;
        fix /= 0.2779f;

        return new Vector3(-120f + (890f + fix * 165f) * normX, 28f + 600f * normY, 0);
    }


    public IEnumerator RozpocznijAnimacje(string text)
    {
        TextMeshProUGUI currencyText = gameObject.transform.GetChild(0).GetChild(0).GetComponent<TextMeshProUGUI>();

        currencyText.transform.parent.gameObject.SetActive(true);
        currencyText.text = text;
        currencyText.color = new Color(currencyText.color.r, currencyText.color.g, currencyText.color.b, 1f);

        for (int i = 0; i < 10; i++)
        {
StartCoroutine(CodzienneLogowanie.instancja.Animacja("bankot", AnchoredPosition(), 1, false, 10f, false, true));

            yield return new WaitForSeconds(0.05f);
        }

        yield return new WaitForSeconds(1);

        float alpha = 1f;
        // Alpha falls by 0.1 per frame, so the fade lasts about ten frames whatever the frame
        // rate.
        while (alpha >= 0f)
        {
            currencyText.color = new Color(currencyText.color.r, currencyText.color.g, currencyText.color.b, alpha);
            yield return null;
            alpha -= 0.1f;
        }

        currencyText.text = string.Empty;
    }


    private IEnumerator Przenies(RectTransform rectTransform, Vector3 target, Vector3 current, Image image)
    {
        float t = 0f;
        float alpha = 1f;
        while (t < 1f)
        {
            // The move lasts about as many seconds as the points are units apart; the fade starts
            // halfway at double speed and ends near t = 1.
            t += Time.deltaTime / Vector3.Distance(current, target);
            rectTransform.anchoredPosition = Vector3.Lerp(target, current, t);

            if(t > 0.5f)
            {
                alpha -= Time.deltaTime / Vector3.Distance(current, target) * 2f;
                image.color = new Color(1, 1, 1, alpha);
            }

            yield return null;
        }

        Destroy(rectTransform.gameObject);
    }

}
