using UnityEngine;

public class AnimacjaObrotu : MonoBehaviour
{
    

    // Update is called once per frame
    void Update()
    {
        // Turns 1.25 degrees clockwise per update, so 75 degrees a second at 60 fps.
        transform.localEulerAngles += new Vector3(0, 0, -1.25f);
    }
}
