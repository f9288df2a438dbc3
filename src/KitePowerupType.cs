/// <summary>
/// Starts at 1, so MoreFans is 4 and 0 names no member.
/// </summary>
public enum KitePowerupType
{
    CheaperBuildingsUpgrade = 1,
    CheaperRawMaterials,
    HigherTapPower,
    MoreFans
}
