// Test hook for the Unity Ads stand-in (not here): Advertisement.Show reports Finished unless a test
// calls SetNextResult; that result is reported by the next Show only. Only tests call this; the game
// never does.
namespace UnityEngine.Advertisements
{
    public static class AdsStandIn
    {
        private static ShowResult nextResult = ShowResult.Finished;

        public static void SetNextResult(ShowResult result)
        {
            nextResult = result;
        }

        internal static ShowResult TakeNextResult()
        {
            ShowResult result = nextResult;
            nextResult = ShowResult.Finished;
            return result;
        }
    }
}
