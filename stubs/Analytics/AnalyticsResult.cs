// Stand-in for UnityEngine.Analytics.AnalyticsResult (Unity Analytics service, not here): the answer
// to a reported event; the stand-in always answers Ok.
namespace UnityEngine.Analytics
{
    public enum AnalyticsResult
    {
        Ok = 0
    }
}
