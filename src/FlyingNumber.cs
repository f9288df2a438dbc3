/*
 * Shows a number with an icon that rises and fades, then destroys itself. An Initialize method
 * sets the label colour, picks a sprite by index, formats the value and activates the object.
 * Update then moves it up and lowers the alpha of label, outline and icon each frame.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class FlyingNumber : MonoBehaviour
{
    public GameObject iconWrapper;
    public Image icon;
    public List<Sprite> icons;
    public Text numberLabel;
    private Color whiteColor = new Color(0f, 0f, 0f);
    private Color goldColor = new Color(1f, 0.68f, 0f);
    private Color fansColor = new Color(0f, 0.68f, 1f);
    private bool animating = false;
    private float flyingSpeed = 1f;
    private Outline outline;

    // Use this for initialization
    void Start()
    {
        outline = numberLabel.GetComponent<Outline>();
    }

    private void _initialize(long number, Color color, int spriteIndex)
    {
        numberLabel.color = color;
        icon.sprite = icons[spriteIndex];
        numberLabel.text = FormatNumber(number);
        gameObject.SetActive(true);
        animating = true;
    }
    public void InitializeGold(long number)
    {
        _initialize(number, goldColor, 0);
    }
    public void InitializeCrystal(long number)
    {
        _initialize(number, fansColor, 1);
    }
    public void InitializeFans(long number)
    {
        _initialize(number, whiteColor, 2);
    }
    /// <summary>
    /// Integer division truncates before rounding, so 12,345,678 shows "12M" and 7,999 shows "7K";
    /// 9,999,999 still uses K and gives "9999K".
    /// </summary>
    public static string FormatNumber(long x)
    {
        if (x >= 10000000)
        {
            x = (long)Mathf.RoundToInt(x / 1000000);
            return x + "M";
        }

        if (x >= 5000)
        {
            x = (long)Mathf.RoundToInt(x / 1000);
            return x + "K";
        }

        return x.ToString();
    }
    // Update is called once per frame
    void Update()
    {
        if (animating)
        {
            transform.position += Vector3.up * Time.deltaTime * flyingSpeed;
            var tempColor = numberLabel.color;
            var effectColor = outline.effectColor;
            var tempIconColor = icon.color;
            // At speed 1, alpha drops 0.85 per second, so an opaque label vanishes after about
            // 1.18 seconds.
            float a = Time.deltaTime * flyingSpeed * 0.85f;
            tempColor.a -= a;
            effectColor.a -= a;
            tempIconColor.a -= a;
            numberLabel.color = tempColor;
            outline.effectColor = effectColor;
            icon.color = tempIconColor;
            // Only the label's alpha ends the animation; the outline and icon fade by the same
            // step from their own alpha.
            if (tempColor.a <= 0)
            {
                animating = false;
                selfDestroy();
            }
        }
    }

    private void selfDestroy()
    {
        Destroy(gameObject);
    }
}
