/// <summary>
/// Starts at 1, so InstantSellCars is 4 and 0 names no member.
/// </summary>
public enum RoePowerupType
{
    FasterCarsSelling = 1,
    FasterCarsProduction,
    MoreExpensiveCars,
    InstantSellCars
}
