/// <summary>
/// Holds one stand's state, durability minimum (default 15), accuracy, production tap counters,
/// level, build and upgrade timers, and units produced.
/// </summary>
public class StandData
{
	public States.StandState state;

	public int durablityMin = 15;

	public int accuracy;

	public int productionTapsNeeded;

	public int level;

	public int productionTaps;

	public float buildingTimePassed;

	public bool buildingInProgress;

	public bool upgradingInProgress;

	public float finalBuildingTimeInSeconds;

	public float upgradingTimePassed;

	public float upgradingTimeInSeconds;

	public int unitsProduced;
}
