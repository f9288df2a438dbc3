// Stand-in for UnityEngine.Advertisements.Advertisement (Unity Ads, not here): no ad is fetched or
// shown. After Initialize it reports ready, and Show reports its result to the callback at once:
// Finished, unless a test chose another result through AdsStandIn. Before Initialize it is not
// ready, and Show reports Failed.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        private static bool initialized;

        public static void Initialize(string gameId)
        {
            initialized = true;
        }

        public static bool IsReady()
        {
            return initialized;
        }

        public static void Show(string placementId, ShowOptions showOptions)
        {
            ShowResult result = initialized ? AdsStandIn.TakeNextResult() : ShowResult.Failed;
            if (showOptions != null && showOptions.resultCallback != null)
            {
                showOptions.resultCallback(result);
            }
        }
    }
}
