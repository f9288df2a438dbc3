/*
 * Prepares the next powerup of each kind (plane, gnome, kite and roe) by picking a random entry
 * from that kind's list and calling Prepare on it. Initialize prepares all kinds at once but skips
 * kite or roe while PowerupBonuses reports that bonus as active. Later refills of a single kind
 * come through the event listeners.
 */
using System.Collections.Generic;
using UnityEngine;

public class PowerupsController : MonoBehaviour
{
    public static PowerupsController Instance;

    public PowerupPanel powerupPanel;
    public Transform initialPosition;

    public List<PlanePowerup> planePowerups;
    public List<PlanePowerup> roePoweurps;
    public List<GnomePowerup> gnomePowerups;
    public List<KitePowerup> kitePowerups;
    public List<RoePowerup> roePowerups;

    public List<Transform> gnomePositions;
    public List<Transform> kitePositions;
    public List<Transform> roePositions;

    void Awake()
    {
        // Set in Awake so the instance exists before other objects' Start methods run.
        Instance = this;
    }
    
    void Start()
    {
        // Each event name refills one kind, so whoever raises it gets a new random powerup of that
        // kind prepared.
        EventManager.AddListener("prepareNextPowerup:plane", prepareNextPlanePowerup);
        EventManager.AddListener("prepareNextPowerup:gnome", prepareNextGnomePowerup);
        EventManager.AddListener("prepareNextPowerup:kite", prepareNextKitePowerup);
        EventManager.AddListener("prepareNextPowerup:roe", prepareNextRoePowerup);
    }

    public void Initialize()
    {
        prepareNextPlanePowerup();
        prepareNextGnomePowerup();
        // Kite and roe powerups are not prepared while their bonus is still active.
        if (!PowerupBonuses.Instance.kiteBonusIsActive)
        {
            prepareNextKitePowerup();
        }
        if (!PowerupBonuses.Instance.roeBonusIsActive)
        {
            prepareNextRoePowerup();
        }
    }

    void prepareNextPlanePowerup()
    {
        // The integer Random.Range leaves out its upper bound, so with 3 entries index is 0, 1 or
        // 2; an empty list gives 0 and the indexing throws.
        int index = Random.Range(0, planePowerups.Count);
        PlanePowerup nextPowerup = planePowerups[index];
        nextPowerup.Prepare();
    }

    void prepareNextGnomePowerup()
    {
        int index = Random.Range(0, gnomePowerups.Count);
        GnomePowerup nextPowerup = gnomePowerups[index];
        nextPowerup.Prepare();
    }

    void prepareNextKitePowerup()
    {
        int index = Random.Range(0, kitePowerups.Count);
        KitePowerup nextPowerup = kitePowerups[index];
        nextPowerup.Prepare();
    }

    void prepareNextRoePowerup()
    {
        int index = Random.Range(0, roePowerups.Count);
        RoePowerup nextPowerup = roePowerups[index];
        nextPowerup.Prepare();
    }
}
