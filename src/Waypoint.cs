/*
 * Unity component marking a point in the scene, exposing its transform position and resolving a
 * parking spot number from its flags.
 */
using System;
using UnityEngine;

public class Waypoint : MonoBehaviour
{
	public string id;

	public bool isParkingSpot;

	public bool isUndergroundParkingSpot;

	public int parkingSpotNumber;

	public int sortingIndex;

    public bool isAway { get { return id.Equals("away"); } }

    public Vector3 positionWaypoint { get { return gameObject.transform.position; } set { gameObject.transform.position = value; } }

    /// <summary>
    /// Returns -1 for non-parking waypoints; the underground flag takes precedence and returns a
    /// shared constant instead of parkingSpotNumber.
    /// </summary>
    public int GetParkingSpotNumber()
    {
        if (!this.isParkingSpot)
        {
            return -1;
        }
        if (this.isUndergroundParkingSpot)
        {
            return Constants.UNDERGROUND_PARKING_SPOT_NUMBER;
        }
        return this.parkingSpotNumber;
    }


}
