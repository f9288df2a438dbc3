/*
 * Snapshots a parking car's runtime state into plain fields that can be serialized, and writes
 * that state back onto a car. The constructor copies values from a live ParkingCar and stores its
 * waypoint and parking spot references as id strings. UpdateParkingCarData turns those ids back
 * into objects through ParkingDriver.Instance.GetWaypointByID, so the driver instance must exist
 * whenever an id is stored.
 */
using System;
using UnityEngine;

[Serializable]
public class SerializableParkingCar
{
    public int id;
    public States.ParkingCarState state;
    public Vector3 currentPosition;
    public string targetWaypointID;
    public string sourceWaypointID;
    public string parkingSpotID;
    public bool isMovingAway;
    public int rotateDirection;
    public long price;
    public DateTime createdAt;
    public float sellingTime;
    public string typ;

    public SerializableParkingCar(ParkingCar parkingCar)
    {
        id = parkingCar.id;
        state = parkingCar.state;
        currentPosition = parkingCar.transform.position;
        // A null reference leaves its id field null, and the restore code then skips that
        // assignment.
        if (parkingCar.targetWaypoint != null)
        {
            targetWaypointID = parkingCar.targetWaypoint.id;
        }
        if (parkingCar.sourceWaypoint != null)
        {
            sourceWaypointID = parkingCar.sourceWaypoint.id;
        }
        if (parkingCar.parkingSpot != null)
        {
            parkingSpotID = parkingCar.parkingSpot.id;
        }
        isMovingAway = parkingCar.isMovingAway;
        rotateDirection = parkingCar.rotateDirection;
        price = parkingCar.price;
        createdAt = parkingCar.createdAt;
        sellingTime = parkingCar.sellingTime;
        typ = parkingCar.type;
    }

    public void UpdateParkingCarData(ParkingCar parkingCar)
    {
        parkingCar.id = id;
        parkingCar.sellingTime = sellingTime;
        parkingCar.createdAt = createdAt;
        parkingCar.price = price;
        parkingCar.rotateDirection = rotateDirection;
        parkingCar.isMovingAway = isMovingAway;
        if (targetWaypointID != null)
        {
            // The target waypoint is set through SetNextWaypoint, while the source waypoint is
            // assigned directly.
            parkingCar.SetNextWaypoint(ParkingDriver.Instance.GetWaypointByID(targetWaypointID));
        }
        if (sourceWaypointID != null)
        {
            parkingCar.sourceWaypoint = ParkingDriver.Instance.GetWaypointByID(sourceWaypointID);
        }
        if (parkingSpotID != null)
        {
            // The parking spot is looked up with the same waypoint lookup.
            parkingCar.parkingSpot = ParkingDriver.Instance.GetWaypointByID(parkingSpotID);
        }
        parkingCar.transform.position = currentPosition;

        // State and type are restored just before UpdateSprite and UpdateSortingOrder, so those
        // calls work from the restored values.
        parkingCar.state = state;
        parkingCar.type = typ;
        parkingCar.UpdateSprite();
        parkingCar.UpdateSortingOrder();
    }
}
