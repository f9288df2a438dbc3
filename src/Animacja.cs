using System.Collections.Generic;
using UnityEngine;

public class Animacja : MonoBehaviour
{
    SpriteRenderer powerUp;
    public int iloscKlatek;
    int z = 0, jeden = 0;
    public List<Sprite> sprite;

    // Start is called before the first frame update
    void Start()
    {
        powerUp = GetComponent<SpriteRenderer>();
    }

    // Update is called once per frame
    void Update()
    {
        z++;
        // Frames per sprite come from integer division: 60 frames over 4 sprites switches every 15
        // updates.
        if (z % (iloscKlatek / sprite.Count) == 0)
        {
            if (jeden < sprite.Count)
            {
                powerUp.sprite = sprite[jeden++];
            }
            else
            {
                // After the last sprite, show the first one and set the index to 1 so the next
                // switch shows the second.
                powerUp.sprite = sprite[0];
                jeden = 1;
            }
        } 
    }
}
