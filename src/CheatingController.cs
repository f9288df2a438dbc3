using System;

/// <summary>
/// Launch-time record kept in the save (PlayerData). A clock that reads earlier than the last
/// recorded launch marks the player as a cheater.
/// </summary>
[Serializable]
public class CheatingController
{
    public bool isCheater;
    private DateTime launchTime;
    private DateTime lastLaunchTime;

    public void Initialize()
    {
        launchTime = DateTime.UtcNow;
        if (launchTime < lastLaunchTime)
        {
            isCheater = true;
        }
        lastLaunchTime = launchTime;
    }

    public DateTime GetLaunchTime()
    {
        return launchTime;
    }
}
