/*
 * Holds one serializable snapshot of game state: each subsystem's serializable part, whether the
 * production line is built, the in-game clock, and the save moment.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class PlayerData {
    public DateTime savedAt;
    public List<SerializableStand> stands;
    public SerializableSubassemblies subassemblies;
    public SerializableParking parking;
    public SerializableStorehouse storehouse;
    public SerializableFinalStand finalStand;
    public SerializableWholesaleBuyer wholesaleBuyer;
    public bool productionLineBuilt;
    public DateTime gameTime;
    public CheatingController cheatingController;
}
