/*
 * Loads a prefab from Resources by the path in nazwa, copies one asset reference chosen by
 * komponent onto this GameObject, and then destroys the temporary instance. The reference is a
 * sprite, an animator controller or a button sprite state. OnEnable does this load only when no
 * ancestor CanvasGroup is faded below full alpha, and OnDisable clears the same reference again.
 * Wczytaj loads at once for Image or Animator regardless of parent visibility, then removes this
 * component. Both fields must be set before the object is enabled.
 */
using System.Security.Cryptography;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class WczytajKomponent : MonoBehaviour
{
    /// <summary>
    /// komponent picks the branch by exact string match ("Image", "SpriteRenderer", "Animator",
    /// anything else means Button); nazwa is the Resources path of a prefab carrying that
    /// component.
    /// </summary>
    public string komponent, nazwa;

    /// <summary>
    /// Any other komponent value loads nothing here, but this component is still removed at the
    /// end.
    /// </summary>
    public void Wczytaj()
    {
        if (komponent == "Image")
        {
            // The cast needs the asset at nazwa to be a GameObject prefab; a missing or different
            // asset throws here.
            GameObject original = (GameObject)Object.Instantiate(Resources.Load(nazwa));
            Image nazwaKomponentu = original.GetComponent<Image>();
            SkopiujImage(nazwaKomponentu, base.gameObject);
            // DestroyImmediate removes the temporary instance within this call rather than at
            // frame end.
            Object.DestroyImmediate(original);
        }
        else if (komponent == "Animator")
        {
            GameObject original2 = (GameObject)Object.Instantiate(Resources.Load(nazwa));
            Animator nazwaKomponentu2 = original2.GetComponent<Animator>();
            SkopiujAnimator(nazwaKomponentu2, base.gameObject);
            Object.DestroyImmediate(original2);
        }

        Object.DestroyImmediate(this);
    }

    /// <summary>
    /// Clears the reference that matches komponent; any value other than the three named types
    /// resets the Button's sprite state to default, with all its sprites null.
    /// </summary>
    public void OnDisable()
    {
        if (komponent == "Image")
        {
            base.gameObject.GetComponent<Image>().sprite = null;
        }
        else if (komponent == "SpriteRenderer")
        {
            base.gameObject.GetComponent<SpriteRenderer>().sprite = null;
        }
        else if (komponent == "Animator")
        {
            base.gameObject.GetComponent<Animator>().runtimeAnimatorController = null;
        }
        else
        {
            base.gameObject.GetComponent<Button>().spriteState = default(SpriteState);
        }
    }

    private static void SkopiujSpriteRenderer(SpriteRenderer zrodlo, GameObject cel)
    {
        SpriteRenderer component = cel.GetComponent<SpriteRenderer>();
        component.sprite = zrodlo.sprite;
    }

    private static void SkopiujImage(Image zrodlo, GameObject cel)
    {
        Image component = cel.GetComponent<Image>();
        component.sprite = zrodlo.sprite;
    }

    /// <summary>
    /// Walks from the parent up to the root and returns true at the first CanvasGroup with alpha
    /// below 1, e.g. alpha 0.5 on a grandparent gives true. The object's own CanvasGroup is not
    /// checked.
    /// </summary>
    private bool ParentJestNiewidoczny()
    {
        for (Transform transform = base.gameObject.transform.parent; transform != null; transform = transform.parent)
        {
            CanvasGroup component = transform.GetComponent<CanvasGroup>();
            if (component != null && component.alpha < 1f)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Copies only the highlighted, pressed and disabled sprites; any other part of the sprite
    /// state stays default.
    /// </summary>
    private static void SkopiujButton(Button zrodlo, GameObject cel)
    {
        cel.AddComponent<Button>();
        Button component = cel.GetComponent<Button>();
        SpriteState spriteState = default(SpriteState);
        spriteState.highlightedSprite = zrodlo.spriteState.highlightedSprite;
        spriteState.pressedSprite = zrodlo.spriteState.pressedSprite;
        spriteState.disabledSprite = zrodlo.spriteState.disabledSprite;
        component.spriteState = spriteState;
    }

    /// <summary>
    /// Skipped entirely under a faded ancestor, so the target keeps whatever reference it already
    /// had.
    /// </summary>
    public void OnEnable()
    {
        if (!ParentJestNiewidoczny())
        {

            if (komponent == "Image")
            {
                GameObject original = (GameObject)Object.Instantiate(Resources.Load(nazwa));
                Image nazwaKomponentu = original.GetComponent<Image>();
                SkopiujImage(nazwaKomponentu, base.gameObject);
                // Destroy, unlike the DestroyImmediate in Wczytaj, defers removal of the instance
                // to the end of the frame.
                Object.Destroy(original);
            }
            else if (komponent == "SpriteRenderer")
            {
                GameObject original2 = (GameObject)Object.Instantiate(Resources.Load(nazwa));
                SpriteRenderer nazwaKomponentu2 = original2.GetComponent<SpriteRenderer>();
                SkopiujSpriteRenderer(nazwaKomponentu2, base.gameObject);
                Object.Destroy(original2);
            }
            else if (komponent == "Animator")
            {
                GameObject original3 = (GameObject)Object.Instantiate(Resources.Load(nazwa));
                Animator nazwaKomponentu3 = original3.GetComponent<Animator>();
                SkopiujAnimator(nazwaKomponentu3, base.gameObject);
                Object.Destroy(original3);
            }
            else
            {
                // Fallback for any komponent value not matched above.
                GameObject original4 = (GameObject)Object.Instantiate(Resources.Load(nazwa));
                Button nazwaKomponentu4 = original4.GetComponent<Button>();
                SkopiujButton(nazwaKomponentu4, base.gameObject);
                Object.Destroy(original4);
            }
        }
    }

    private static void SkopiujAnimator(Animator zrodlo, GameObject cel)
    {
        Animator component = cel.GetComponent<Animator>();
        component.runtimeAnimatorController = zrodlo.runtimeAnimatorController;
    }
}
