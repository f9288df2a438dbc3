/*
 * Slides a UI panel horizontally in from off-screen while the szejk collider and the parking-click
 * flag are off. Both stay off until UruchomKlikalnoscSzejka is called.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class AnimacjaOkien : MonoBehaviour
{
    public BoxCollider2D szejk;
    [HideInInspector]
    public bool moznaKliknacNaParking = false;
   
    void Start()
    {
        instancja = this;
        moznaKliknacNaParking = true;
    }

    public IEnumerator Okno(RectTransform obj, bool prawa)
    {
        szejk.enabled = false;
        moznaKliknacNaParking = false;

        if (prawa)
        {
            obj.anchoredPosition = new Vector2(1200, obj.anchoredPosition.y);
        }
        else
        {
            obj.anchoredPosition = new Vector2(-1200, obj.anchoredPosition.y);
        }

        var startPos = obj.anchoredPosition;
        // The end is 1200 units from the start, toward the centre. With prawa true the panel goes
        // from x=1200 to 0, otherwise from -1200 to 0.
        var endPos = obj.anchoredPosition + new Vector2(1200, 0);

        if (prawa)
        {
            endPos = obj.anchoredPosition - new Vector2(1200, 0);
        }
        float iter = 0;
        while (iter <= 1)
        {
            obj.anchoredPosition = Vector2.Lerp(startPos, endPos, iter);
            // At 2.3 per second the slide takes about 0.43 seconds, whatever the frame rate.
            iter += Time.deltaTime * 2.3f;

            yield return null;
        }
        // The loop stops before iter reaches exactly 1, so the last Lerp can fall short of endPos;
        // this snaps the panel into place.
        obj.anchoredPosition = endPos;
    }

    public void UruchomKlikalnoscSzejka()
    {
        szejk.enabled = true;
        moznaKliknacNaParking = true;
    }
}
