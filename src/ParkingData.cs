/*
 * Holds the parking's level, upgrade progress, car counter, spot count and parked cars.
 */
using System.Collections.Generic;

public class ParkingData
{
	public int level;

	public float upgradingTimePassed;

	public float upgradingTimeInSeconds;

	public bool upgradingInProgress;

	public int numberOfCreatedCars;

	/// <summary>
	/// A fresh instance starts with ten spots.
	/// </summary>
	public int parkingSpotsNumber = 10;

	public List<ParkingCarData> parkingCars = new List<ParkingCarData>();
}
