/*
 * Steps parking cars one waypoint at a time along routes from RoutesTracer, either towards their
 * parking spot or towards the away waypoint. Car events and a timed first pass feed
 * MoveParkingCar, which picks the next route waypoint, refuses it if another car holds or claims
 * it, and otherwise sets the car Moving. A successful move with moveOtherCars true runs
 * moveAllCars, so other cars get a chance to advance. Waypoints are looked up by id through
 * dictionaries built on first access from the serialized lists.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class ParkingDriver : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake; a later awakened instance overwrites it.
    /// </summary>
    public static ParkingDriver Instance;
    public Parking parking;
    public Waypoint awayWaypoint;
    public Waypoint undergroundParkingSpot;

    public List<Waypoint> _parkingSpots;
    private Dictionary<string, Waypoint> _parkingSpotsMap;

    public List<Waypoint> _waypoints;
    private Dictionary<string, Waypoint> _waypointsMap;

    private void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// Built once on first read and then cached, so later edits to _parkingSpots are not seen;
    /// Dictionary.Add throws on a duplicate id.
    /// </summary>
    public Dictionary<string, Waypoint> ParkingSpotsMap
    {
        get
        {
            if (_parkingSpotsMap == null)
            {
                _parkingSpotsMap = new Dictionary<string, Waypoint>();
                foreach (var spot in _parkingSpots)
                {
                    _parkingSpotsMap.Add(spot.id, spot);
                }
            }
            return _parkingSpotsMap;
        }
    }

    /// <summary>
    /// Same lazy cache as ParkingSpotsMap, built from _waypoints.
    /// </summary>
    public Dictionary<string, Waypoint> WaypointsMap
    {
        get
        {
            if (_waypointsMap == null)
            {
                _waypointsMap = new Dictionary<string, Waypoint>();
                foreach (var spot in _waypoints)
                {
                    _waypointsMap.Add(spot.id, spot);
                }
            }
            return _waypointsMap;
        }
    }

    List<ParkingCar> ParkingCars
    {
        get
        {
            return parking.parkingCars;
        }
    }

    void Start()
    {
        // Invoke finds the method by name, so the string must match moveAllCars exactly.
        Invoke("moveAllCars", 2);

        EventManager.AddListener("ParkingCar:created", onParkingCarCreated);
        EventManager.AddListener("ParkingCar:isReady", onParkingCarReady);
    }

    private void onParkingCarCreated(int id)
    {
        // A new car only tries its own first step; it does not start a pass over the other cars.
        MoveParkingCar(getParkingCarByID(id), false);
    }

    private void onParkingCarReady(int id)
    {
        MoveParkingCar(getParkingCarByID(id), true);
        Parking.Instance.Save();
    }

    private void moveAllCars()
    {
        var cars = ParkingCars;
        // Cars moving away come first; then parked cars by descending spot number, and leaving
        // cars, by their negated number, in ascending spot order, so each group moves in a fixed
        // order in one pass.
        var orderedCars = cars.OrderByDescending(car => car.isMovingAway).ThenByDescending(car => car.GetParkingSpotNumber() * (car.state == States.ParkingCarState.Leaving ? -1 : 1));

        // Each call uses the default moveOtherCars true, so every successful move starts a nested
        // pass over all cars before this loop goes on.
        foreach (ParkingCar car in orderedCars)
        {
            MoveParkingCar(car);
        }
    }

    bool carCanMoveToWaypoint(ParkingCar movingCar, Waypoint waypoint)
    {
        // The away waypoint and the underground spot take any number of cars and are never
        // blocked.
        if (waypoint.isAway)
        {
            return true;
        }
        if (waypoint.GetParkingSpotNumber() == Constants.UNDERGROUND_PARKING_SPOT_NUMBER)
        {
            return true;
        }

        // A waypoint is blocked if any other car stands at it or is heading to it.
        foreach (ParkingCar car in ParkingCars)
        {
            if (car.id == movingCar.id)
            {
                continue;
            }

            // A car that is Moving is leaving its source, so its source does not count as
            // occupied.
            bool carIsMoving = car.state == States.ParkingCarState.Moving;
            // car is near the waypoint and not moving now
            if (waypoint == car.sourceWaypoint && !carIsMoving)
            {
                return false;
            }
            // car is moving to our waypoint
            if (car.targetWaypoint == waypoint)
            {
                return false;
            }
        }
        return true;
    }

    public bool MoveParkingCar(ParkingCar car, bool moveOtherCars = true)
    {
        // Returns false without changing the car, and no other cars are tried.
        if (!car.IsReadyToMove())
        {
            return false;
        }
        var currentWaypoint = car.sourceWaypoint;
        Waypoint nextWaypoint;
        if (car.isMovingAway)
        {
            nextWaypoint = getNextWaypointToGetAway(car.parkingSpot, currentWaypoint);
        }
        else
        {
            nextWaypoint = getNextWaypointToGetToParkingSpot(car.parkingSpot, currentWaypoint);
        }

        // A blocked car keeps its state, and a later pass tries it again.
        if (!carCanMoveToWaypoint(car, nextWaypoint))
        {
            return false;
        }

        car.SetNextWaypoint(nextWaypoint);
        // Both steps run before moveAllCars below, so the nested pass already sees this car as
        // Moving.
        car.SetState(States.ParkingCarState.Moving);

        if (moveOtherCars)
        {
            moveAllCars();
        }
        return true;
    }

    Waypoint getNextWaypointToGetAway(Waypoint parkingSpot, Waypoint sourceWaypoint)
    {
        var route = RoutesTracer.instance.GetRouteFromParkingSpotToAwayWaypoint(parkingSpot);
        var waypoint = getNextWaypoint(route, sourceWaypoint);
        if (waypoint == null)
        {
            // A null waypoint means the route named an id found in neither map.
            throw new System.ApplicationException("Next waypoint not found. parkingSpot: " + parkingSpot.id + ", sourceWaypoint: " + sourceWaypoint.id);
        }
        return waypoint;
    }

    Waypoint getNextWaypointToGetToParkingSpot(Waypoint parkingSpot, Waypoint sourceWaypoint)
    {
        var route = RoutesTracer.instance.GetRouteFromInitToParkingSpot(parkingSpot);
        var waypoint = getNextWaypoint(route, sourceWaypoint);
        if (waypoint == null)
        {
            throw new System.ApplicationException("Next waypoint not found. parkingSpot: " + parkingSpot.id + ", sourceWaypoint: " + sourceWaypoint.id);
        }
        return waypoint;
    }

    Waypoint getNextWaypoint(List<string> route, Waypoint sourceWaypoint)
    {
        // If the source is not in the route, FindIndex gives -1, so the car goes to the first
        // entry. For route [a, b, c], source b gives c, source c is clamped back to c, and source
        // x gives a. An empty route gives index -1 and throws.
        var currentWaypointIndex = route.FindIndex(id => id == sourceWaypoint.id);
        int nextWaypointIndex = currentWaypointIndex + 1;
        nextWaypointIndex = Mathf.Min(nextWaypointIndex, route.Count - 1);
        var nextWaypointID = route[nextWaypointIndex];

        return GetWaypointByID(nextWaypointID);
    }

    public Waypoint GetWaypointByID(string id)
    {
        // The id "away" is resolved without the maps.
        if (id == "away")
        {
            return awayWaypoint;
        }
        Waypoint waypoint;
        // If an id is in both maps, the general waypoint wins; if it is in neither, TryGetValue
        // leaves null, which is returned.
        WaypointsMap.TryGetValue(id, out waypoint);
        if (waypoint != null)
        {
            return waypoint;
        }

        ParkingSpotsMap.TryGetValue(id, out waypoint);
        return waypoint;
    }

    public Waypoint GetParkingSpotByNumber(int number)
    {
        if (number == Constants.UNDERGROUND_PARKING_SPOT_NUMBER)
        {
            return undergroundParkingSpot;
        }
        // Numbers are padded to two digits: 7 gives "parkingSpot07", 12 gives "parkingSpot12", 123
        // gives "parkingSpot123".
        string parkingSpotID = "parkingSpot" + number.ToString().PadLeft(2, '0');

        Waypoint parkingSpot;
        Dictionary<string, Waypoint> allParkingSpots = ParkingSpotsMap;
        allParkingSpots.TryGetValue(parkingSpotID, out parkingSpot);
        if (parkingSpot == null)
        {
            throw new System.ApplicationException("Parking spot #" + number + " not found");
        }

        return parkingSpot;
    }

    ParkingCar getParkingCarByID(int id)
    {
        // Gives null if no car has this id, and MoveParkingCar then fails when it calls
        // IsReadyToMove.
        return parking.parkingCars.Find(car => car.id == id);
    }
}
