/*
 * Holds the storehouse level, its capacity (default ten), the upgrade timer, and raw material
 * counts keyed by id.
 */
using System.Collections.Generic;

public class StorehouseData
{
	public int level;

	public int capacity = 10;

	public float upgradingTimeInSeconds;

	public bool upgradingInProgress;

	public float upgradingTimePassed;

	public Dictionary<int, int> rawMaterials = new Dictionary<int, int>();
}
