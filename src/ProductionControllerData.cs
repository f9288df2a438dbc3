/*
 * Holds a flag for whether every stand is built, plus stand state keyed by integer id.
 */
using System.Collections.Generic;

public class ProductionControllerData
{
	public bool allStandsWereBuilt;

	public Dictionary<int, StandData> stands = new Dictionary<int, StandData>();
}
