/*
 * On start, loads the sprite named by nazwa into this SpriteRenderer.
 */
using UnityEngine;
using TMPro;

public class WczytajSprite : MonoBehaviour
{
    public string nazwa;
    void Start()
    {
        GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Parking/stages/main/" + nazwa);
    }
}
