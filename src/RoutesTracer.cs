/*
 * Builds ordered lists of waypoint ids that lead a vehicle from "init" to a numbered parking spot
 * and from that spot out to "away". Each route is built once per spot number and cached, so later
 * calls return the same list instance, and a caller that changes it changes the cache. Underground
 * spots skip the cache and get a new fixed list on each call. Awake publishes the component
 * through the static instance.
 */
using System.Collections.Generic;
using UnityEngine;

public class RoutesTracer : MonoBehaviour {
	public static RoutesTracer instance;
	Dictionary<int, List<string>> _routesToParkingSpots;
	Dictionary<int, List<string>> _routesFromParkingSpots;
	
	private void Awake() {
		instance = this;
	}

	//
	// region routesToParkingSpots
	//

	public List<string> GetRouteFromInitToParkingSpot(Waypoint parkingSpotWaypoint) {
		// special init route
		if (parkingSpotWaypoint.isUndergroundParkingSpot) {
			return new List<string>() { "init", "underground_turn_1", "underground_turn_2", "underground_turn_2_0", "underground_turn_2_1", "underground_turn_2_2", "underground_turn_3", "underground" };
		}

		if (_routesToParkingSpots == null) {
			_routesToParkingSpots = new Dictionary<int, List<string>>();
		}

		List<string> routeIds;
		int parkingSpotNumber = parkingSpotWaypoint.GetParkingSpotNumber();
		_routesToParkingSpots.TryGetValue(parkingSpotNumber, out routeIds);
		if (routeIds != null) {
			return routeIds;
		}

		routeIds = new List<string>() { "init" };
		if (parkingSpotWaypoint.id == "underground") {
			routeIds.Add("underground_turn_1");
		}

		routeIds.AddRange(new List<string>() { "pass", "entrance", "waypoint00" });
		bool parkingSpotLower18 = parkingSpotNumber <= 18;
		if (parkingSpotLower18) {
			routeIds.AddRange(new List<string>() { "waypoint19", "waypoint20" });
		}
		// Spots up to 18 go through waypoint19 and waypoint20 and start counting at 1, others at
		// 11; for example spot 5 gives waypoint01 to waypoint05 then parkingSpot05, and spot 22
		// gives waypoint11 to waypoint14 then parkingSpot22.
		int first = parkingSpotLower18 ? 1 : 11;
		int last = getPreParkingSpotWaypoint(parkingSpotNumber);
		for (int nr = first; nr <= last; nr++) {
			routeIds.Add("waypoint" + nr.ToString().PadLeft(2, '0') );
		}
		routeIds.Add("parkingSpot" + parkingSpotNumber.ToString().PadLeft(2, '0') );

		_routesToParkingSpots.Add(parkingSpotNumber, routeIds);
		return routeIds;
	}

	/// <summary>
	/// Maps a spot number to the waypoint just before it: 1 to 10 stay the same, 11 to 18 subtract
	/// 9, 19 to 26 subtract 8, and higher numbers subtract 16 (27 gives 11).
	/// </summary>
	private int getPreParkingSpotWaypoint(int nr) {
		if (nr <= 18) {
			return nr <= 10 ? nr : nr - 9;
		}
		return nr <= 26 ? nr - 8 : nr - 16;
	}

	//
	// region routesFromParkingSpots
	//

	public List<string> GetRouteFromParkingSpotToAwayWaypoint(Waypoint parkingSpotWaypoint) {
		if (parkingSpotWaypoint.isUndergroundParkingSpot) {
			return new List<string>() { "underground", "underground_turn_3", "underground_turn_4", "underground_turn_5", "underground_turn_5_1", "underground_turn_6", "underground_turn_7", "away" };
		}

		if (_routesFromParkingSpots == null) {
			_routesFromParkingSpots = new Dictionary<int, List<string>>();
		}

		List<string> routeIds;
		int ParkingSpotNumber = parkingSpotWaypoint.GetParkingSpotNumber();
		_routesFromParkingSpots.TryGetValue(ParkingSpotNumber, out routeIds);
		if (routeIds != null) {
			return routeIds;
		}

		routeIds = new List<string>() { "parkingSpot" + ParkingSpotNumber.ToString().PadLeft(2, '0') };
		bool parkingSpotLower18 = ParkingSpotNumber <= 18;
		// Walks back out from the spot's own pre-waypoint; for example spot 14 starts at
		// waypoint05 and goes up to waypoint10 before the shared exit waypoints.
		int last = parkingSpotLower18 ? 10 : 18;
		for (int nr = getPreParkingSpotWaypoint(ParkingSpotNumber); nr <= last; nr++ ) {
			routeIds.Add("waypoint" + nr.ToString().PadLeft(2, '0') );
		}

		if (parkingSpotLower18) {
			routeIds.AddRange(new List<string>() { "waypoint21", "waypoint22" });
		}

		routeIds.AddRange(new List<string>() { "waypoint23", "exit", "halfway_exit", "away" });
		_routesFromParkingSpots.Add(ParkingSpotNumber, routeIds);
		return routeIds;
	}

}
