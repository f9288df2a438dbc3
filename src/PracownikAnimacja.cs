/*
 * Walks this object between two scene points on a timer: it idles, walks from start toward koniec
 * after 4 seconds, then walks back after 17.5 seconds. The timed methods only change the shared
 * state and progress, while Update turns that state into Animator bools and a position
 * interpolated between the two points.
 */
using UnityEngine;

public class PracownikAnimacja : MonoBehaviour
{
    public Animator animator;
    public GameObject start;
    public GameObject koniec;
    /// <summary>
    /// Postęp przejścia między punktami (od 0 do 1)
    /// </summary>
    private float postep;
    private StanAnimacjiPracownika animacja;
    // Use this for initialization
    void Start()
    {
        animacja = StanAnimacjiPracownika.IdlePrzod;
        Invoke("ZmienStan1", 4.0f);
        Invoke("ZmienStan2", 17.5f);

    }
    void ZmienStan1()
    {
        animacja = StanAnimacjiPracownika.WalkPrzod;
    }
    void ZmienStan2()
    {
        // Progress is clamped at 1 after the outward walk, so it is reset here to start the return
        // trip at koniec.
        postep = 0.0F;
        animacja = StanAnimacjiPracownika.WalkTyl;
    }
    // Update is called once per frame
    void Update()
    {
        if (animacja == StanAnimacjiPracownika.WalkPrzod) // idz do przodu
        {
            animator.SetBool("walkPrzod", true);
            // Progress rises 0.0025 per frame, so one walk takes 400 frames, about 6.7 seconds at
            // 60 fps.
            postep = postep + 0.0025F;
            gameObject.transform.position = Vector3.Lerp(start.transform.position, koniec.transform.position, postep);
            if (postep >= 1)
            {
                // Switching to IdlePrzod makes the next Update clear walkPrzod.
                animacja = StanAnimacjiPracownika.IdlePrzod;
                postep = 1;
            }
        }
        else if (animacja == StanAnimacjiPracownika.IdlePrzod) // stoj w miejscu
        {
            animator.SetBool("walkPrzod", false);
        }
        else if (animacja == StanAnimacjiPracownika.WalkTyl) // idz w tyl
        {
            animator.SetBool("walkTyl", true);
            postep = postep + 0.0025F;
            // Endpoints are swapped, so the same rising progress carries the object from koniec
            // back to start.
            gameObject.transform.position = Vector3.Lerp(koniec.transform.position, start.transform.position, postep);
            if (postep >= 1)
            {
                animator.SetBool("walkTyl", false);
                postep = 1;
            }
        }
    }
}
