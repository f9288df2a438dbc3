/*
 * Walks a character back and forth between two reception points and, when Stanowisko is called,
 * sends it along a route of waypoints to a numbered station or back to reception. Update moves it
 * by linear interpolation along the current segment, sets its sprite sorting order and animator
 * flags, and on station 0 routes hides nearby power-ups. Stanowisko builds the route from a path
 * object's children and a position shifted by player count, and UstawieniaAnimacji picks each
 * segment's facing. On arrival at work it starts the stand's repair button; on return it resumes
 * the reception walk.
 */
using System.Collections.Generic;
using UnityEngine;

public class Konserwator : MonoBehaviour
{
    public GameObject recepcjaStart;
    public GameObject recepcjaKoniec;

    public bool przechodzeniePoRecepcji;

    /// <summary>
    /// Set from outside; read only on arrival when going to work, so it must be assigned before a
    /// non-return Stanowisko call.
    /// </summary>
    [HideInInspector]
    public Stand stand;

    public bool idzDoStanowiska;
    Vector3 pozycjaOd;
    Vector3 pozycjaDo;
    /// <summary>
    /// Fraction from 0 to 1 along the segment from pozycjaOd to pozycjaDo, reset to 0 at each
    /// segment end.
    /// </summary>
    float postep = 0;

    public GameObject konserwator;

    public Animator animator;

    public List<GameObject> sciezki; //sprawdza z jakiej drogi ma ruszyc
    /// <summary>
    /// Waypoints built by Stanowisko; segment number etap runs from trasa[etap] to trasa[etap + 1].
    /// </summary>
    List<Vector3> trasa; // miejsca do przejscia

    int etap; //etap, w którym jest

    public List<GameObject> powerUpy;

    public SpriteRenderer spriteRenderer;
    /// <summary>
    /// True on the way to a station, false on the way back to reception.
    /// </summary>
    bool idzieDoPracy;

    public static Konserwator instancja;

    int numerStanowiska; //stanowisko do którego nalezy isc

    private void Start()
    {
        // Assigned in Start, so it refers to the most recently started instance.
        instancja = this;
        RozpocznijChodzeniePoRecepcji();
    }

    private void Update()
    {
        // The reception walk runs only while the character object is active; the station walk
        // below does not check this.
        if (przechodzeniePoRecepcji && konserwator.activeInHierarchy)
        {
            //konserwator się przechadza
            spriteRenderer.sortingOrder = 5;
            konserwator.transform.position = Vector3.Lerp(pozycjaOd, pozycjaDo, postep);
            // The step is scaled by segment length, giving a fixed speed of 0.5 units per second:
            // a 4 unit walk takes 8 seconds.
            postep += (Time.deltaTime / Vector3.Distance(pozycjaDo, pozycjaOd)) * 0.5f;

            if (postep >= 1)
            {
                //przechodzimy na nasteona sciezke
                postep = 0;
                // Reaching the end point reverses the walk and swaps the back and front walk
                // animations.
                if (pozycjaDo == recepcjaKoniec.transform.position)
                {
                    pozycjaOd = recepcjaKoniec.transform.position;
                    pozycjaDo = recepcjaStart.transform.position;
                    animator.SetBool("walkTyl", false);
                    animator.SetBool("walkPrzod", true);
                }
                else
                {
                    pozycjaOd = recepcjaStart.transform.position;
                    pozycjaDo = recepcjaKoniec.transform.position;
                    animator.SetBool("walkTyl", true);
                    animator.SetBool("walkPrzod", false);
                }
            }
        }
        if (idzDoStanowiska)
        {
            if (numerStanowiska == 0)
            {
                if (idzieDoPracy)
                {
                    if (etap >= 1)
                    {
                        spriteRenderer.sortingOrder = 3;
                    }
                }
                else
                {
                    spriteRenderer.sortingOrder = 3;
                }
                // On station 0 routes, every power-up within 15 units with its collider enabled is
                // hidden as the character passes.
                foreach (GameObject powerup in powerUpy)
                {
                    if (Vector3.Distance(konserwator.transform.position, powerup.transform.position) < 15)
                    {
                        if (powerup.GetComponent<CircleCollider2D>().enabled)
                        {
                            WylaczPowerUp(powerup);
                        }
                    }
                }
            }
            else if (numerStanowiska == 1 || numerStanowiska == 2 || numerStanowiska == 3)
            {
                // The sorting order is changed by route stage so the sprite is layered differently
                // at different points of its path.
                if (idzieDoPracy)
                {
                    if (etap >= 0)
                    {
                        spriteRenderer.sortingOrder = 3;
                    }
                    if (etap >= 3)
                    {
                        // From the fourth segment onward the sprite is drawn on order 103,
                        // overriding the 3 set just above.
                        spriteRenderer.sortingOrder = 103;
                    }
                }
                else
                {
                    // On the way back, the last two segments use order 3.
                    if (etap >= trasa.Count - 3)
                    {
                        spriteRenderer.sortingOrder = 3;
                    }
                }
            }
            else if (numerStanowiska == 4)
            {
                if (idzieDoPracy)
                {
                    if (etap >= 1)
                    {
                        spriteRenderer.sortingOrder = 3;
                    }
                }
                else
                {
                    if (etap >= trasa.Count - 3)
                    {
                        spriteRenderer.sortingOrder = 3;
                    }
                }
            }
            konserwator.transform.position = Vector3.Lerp(pozycjaOd, pozycjaDo, postep);
            // Without the 0.5 factor used at reception, this walk covers 1 unit per second.
            postep += Time.deltaTime / Vector3.Distance(pozycjaDo, pozycjaOd);

            if (postep >= 1)
            {
                postep = 0;
                etap = etap + 1;

                // Arrival check after advancing: with 4 waypoints, the walk ends once etap reaches
                // 3, after segments 0 to 1, 1 to 2 and 2 to 3.
                if (etap + 1 >= trasa.Count)
                {
                    idzDoStanowiska = false;
                    animator.SetBool("walkTyl", false);
                    animator.SetBool("walkPrzod", false);
                    if (idzieDoPracy)
                    {
                        animator.SetBool("Work", true);
                        spriteRenderer.flipX = true;
                        // The repair attempt starts only after the character has reached the
                        // station.
                        stand.repairButton.RozpocznijProbowacNaprawiac();
                    }
                    else
                    {
                        spriteRenderer.flipX = true;
                        // This call takes effect because idzDoStanowiska was cleared above.
                        RozpocznijChodzeniePoRecepcji();
                        if (numerStanowiska == 0)
                        {
                            // Every power-up in the list is shown again, including any not hidden
                            // on this trip.
                            foreach (GameObject powerup in powerUpy)
                            {
                                WlaczPowerUp(powerup);
                            }
                        }
                    }
                }
                else
                {
                    //walk
                    UstawieniaAnimacji();
                }
            }
        }
    }

    /// <summary>
    /// Makes a power-up opaque, visible and collidable again; the local spriteRenderer belongs to
    /// the power-up, not to this character.
    /// </summary>
    void WlaczPowerUp(GameObject powerUp)
    {
        CircleCollider2D circleCollider2D = powerUp.GetComponent<CircleCollider2D>();
        SpriteRenderer spriteRenderer = powerUp.gameObject.GetComponent<SpriteRenderer>();

        spriteRenderer.color = new Color(1f, 1f, 1f, 1f);

        circleCollider2D.enabled = true;
        spriteRenderer.enabled = true;
    }
    /// <summary>
    /// Makes a power-up transparent, invisible and non-collidable.
    /// </summary>
    void WylaczPowerUp(GameObject powerUp)
    {
        CircleCollider2D circleCollider2D = powerUp.GetComponent<CircleCollider2D>();
        SpriteRenderer spriteRenderer = powerUp.gameObject.GetComponent<SpriteRenderer>();

        spriteRenderer.color = new Color(1f, 1f, 1f, 0f);

        circleCollider2D.enabled = false;
        spriteRenderer.enabled = false;
    }

    /// <summary>
    /// Builds the route for station number stanowisko and starts walking it; rotacja is used as the
    /// base of the final position, and rumuna true makes the route run back to reception.
    /// </summary>
    public void Stanowisko(int stanowisko, bool rumuna, int iloscGraczy, Vector3 rotacja)
    {
        numerStanowiska = stanowisko;
        animator.SetBool("Work", false);
        postep = 0;
        //move
        idzDoStanowiska = true;
        etap = 0;
        trasa = new List<Vector3>();

        // If the character is walking at reception, its current position becomes the route start
        // so it leaves from where it is.
        if (przechodzeniePoRecepcji)
        {
            trasa.Add(konserwator.transform.position);
        }
        przechodzeniePoRecepcji = false;

        foreach (Transform sciezka in sciezki[stanowisko].transform)
        {
            trasa.Add(sciezka.transform.position);
        }
        // The path's last child is dropped and replaced by rotacja plus the player-count offset.
        trasa.RemoveAt(trasa.Count - 1);

        // Stations 0 to 4 become numbers 1 to 5 in ZmianaMiejsca.
        trasa.Add(rotacja + ZmianaMiejsca(iloscGraczy, stanowisko + 1));

        if (rumuna)
        {
            // For the return the same points are walked in reverse, then on to recepcjaStart.
            trasa.Reverse();
            trasa.Add(recepcjaStart.transform.position);
            idzieDoPracy = false;
        }
        else
        {
            idzieDoPracy = true;
        }

        UstawieniaAnimacji();
    }

    public void RozpocznijChodzeniePoRecepcji()
    {
        if (!idzDoStanowiska)
        {
            przechodzeniePoRecepcji = true;
            animator.SetBool("walkTyl", true);
            pozycjaOd = recepcjaStart.transform.position;
            pozycjaDo = recepcjaKoniec.transform.position;
        }
    }

    private void UstawieniaAnimacji()
    {
        // Needs at least two waypoints in trasa.
        pozycjaOd = trasa[etap];
        pozycjaDo = trasa[etap + 1];

        // Moving up uses the back walk and flips when heading right; anything else, equal height
        // included, uses the front walk and flips when heading left.
        if (pozycjaDo.y > pozycjaOd.y)
        {
            animator.SetBool("walkTyl", true);
            animator.SetBool("walkPrzod", false);
            if (pozycjaDo.x > pozycjaOd.x)
            {
                spriteRenderer.flipX = true;
            }
            else
            {
                spriteRenderer.flipX = false;
            }
        }
        else
        {
            animator.SetBool("walkTyl", false);
            animator.SetBool("walkPrzod", true);
            if (pozycjaDo.x < pozycjaOd.x)
            {
                spriteRenderer.flipX = true;
            }
            else
            {
                spriteRenderer.flipX = false;
            }
        }
    }

    /// <summary>
    /// Offsets add up across thresholds: for numer 2 with 14 players, (0, 0.1) plus (0.1, 0.2)
    /// gives (0.1, 0.3, 0). Below 9 players no offset is added.
    /// </summary>
    Vector3 ZmianaMiejsca(int iloscGraczy, int numer)
    {
        Vector3 przesuniecie = new Vector3(0, 0, 0);
        if (numer == 1)
        {
            if (iloscGraczy >= 9)
            {
                przesuniecie += new Vector3(0.1f, 0, 0);
            }
            if (iloscGraczy >= 14)
            {
                przesuniecie += new Vector3(0.2f, 0.1f, 0);
            }
        }
        else if (numer == 2)
        {
            if (iloscGraczy >= 9)
            {
                przesuniecie += new Vector3(0, 0.1f, 0);
            }
            if (iloscGraczy >= 14)
            {
                przesuniecie += new Vector3(0.1f, 0.2f, 0);
            }
        }
        else if (numer == 3 || numer == 4)
        {
            if (iloscGraczy >= 9)
            {
                przesuniecie += new Vector3(0.1f, 0, 0);
            }
            if (iloscGraczy >= 14)
            {
                przesuniecie += new Vector3(0.2f, 0.1f, 0);
            }
        }
        else
        {
            if (iloscGraczy >= 9)
            {
                przesuniecie += new Vector3(0, 0.1f, 0);
            }
        }
        return przesuniecie;
    }
}
