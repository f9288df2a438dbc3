using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class AnimacjaOkien : MonoBehaviour
{
    /// <summary>
    /// Set by the last instance to wake; callers assume one exists in the scene.
    /// </summary>
    public static AnimacjaOkien instancja;
    void Awake()
    {
        instancja = this;
    }
    /// <summary>
    /// Pushes the top edge down 2000, waits, then restores it; dol picks a 0.8 s wait instead of
    /// 0.5 s. y is never read.
    /// </summary>
    public IEnumerator<WaitForSeconds> Okno2(RectTransform obramowanie, bool dol)
    {
        var x = 0.5f;
        var y = 0.02f;
        if (dol)
        {
            x = 0.8f;
            y = -0.02f;
        }
        obramowanie.offsetMax = new Vector2(obramowanie.offsetMax.x, obramowanie.offsetMax.y - 2000);

        yield return new WaitForSeconds(x);
        obramowanie.offsetMax = new Vector2(obramowanie.offsetMax.x, obramowanie.offsetMax.y + 2000);
    }
}
