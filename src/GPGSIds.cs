/// <summary>
/// Holds a leaderboard id; being const, its value is compiled into each caller.
/// </summary>
public static class GPGSIds
{
    public const string leaderboard_test = "LEADERBOARD_ID_PLACEHOLDER";
}
