// Stand-in for UnityEngine.Advertisements.ShowResult (Unity Ads, not here): how an ad ended, with
// Unity Ads' values.
namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed = 0,
        Skipped = 1,
        Finished = 2
    }
}
