/*
 * Takes a snapshot of a Parking's saved state and writes it back later, rebuilding each stored car
 * as a new object. The constructor copies the scalar fields and wraps each ParkingCar in a
 * SerializableParkingCar. Load copies those values back onto a Parking and then recreates the
 * cars. When the saved state is LOCKED, Load does nothing.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class SerializableParking
{
    public List<SerializableParkingCar> parkingCars;
    
    public States.ParkingState state;
    public int parkingSpotsNumber;
    public int undergroundParkingSpotsNumber;
    public int carIndexNumber;
    
    public bool upgradeInProgress;
    public float upgradeTimePassed;

    public int level;
    public int countOfUpgradeTimeReducesForAds;

    private void reCreateParkingCar(Parking parking, SerializableParkingCar seCar)
    {
        // The car is placed under the cars container with worldPositionStays true. Saved data is
        // applied before the car is added to the list and activated.
        ParkingCar car = Object.Instantiate(parking.carTemplate, parking.appearance.parkingCarsContainer.transform, true);
        
        seCar.UpdateParkingCarData(car);
        parking.parkingCars.Add(car);
        
        car.gameObject.SetActive(true);
    }

    public void Load(Parking parking)
    {
        // A LOCKED snapshot leaves the Parking and its cars untouched.
        if (state == States.ParkingState.LOCKED) return;

        parking.upgradeTimePassed = upgradeTimePassed;
        parking.upgradeInProgress = upgradeInProgress;
        parking.state = state;
        // A negative saved level is clamped, so -3 becomes 0.
        parking.level = Mathf.Max(level, 0);
        
        // A zero or negative saved spot count keeps the Parking's current value.
        if (parkingSpotsNumber > 0) parking.parkingSpotsNumber = parkingSpotsNumber;
        if (undergroundParkingSpotsNumber > 0) parking.undergroundParkingSpotsNumber = undergroundParkingSpotsNumber;
        
        parking.carIndexNumber = carIndexNumber;

        parking.countOfUpgradeTimeReducesForAds = countOfUpgradeTimeReducesForAds;

        // With a null list, the fields are still restored but no cars are created.
        if (parkingCars == null) return;
        foreach (SerializableParkingCar car in parkingCars)
        {
            // Cars are appended to any already in the Parking's list.
            reCreateParkingCar(parking, car);
        }
    }

    public SerializableParking(Parking parking)
    {
        parkingCars = new List<SerializableParkingCar>();
        foreach (ParkingCar car in parking.parkingCars)
        {
            parkingCars.Add(new SerializableParkingCar(car));
        }

        state = parking.state;
        parkingSpotsNumber = parking.parkingSpotsNumber;
        undergroundParkingSpotsNumber = parking.undergroundParkingSpotsNumber;
        carIndexNumber = parking.carIndexNumber;
        upgradeInProgress = parking.upgradeInProgress;
        upgradeTimePassed = parking.upgradeTimePassed;
        level = parking.level;
        countOfUpgradeTimeReducesForAds = parking.countOfUpgradeTimeReducesForAds;
    }
}
