// Stand-in for UnityEngine.Advertisements.ShowOptions (Unity Ads, not here): carries the callback
// that hears how an ad ended.
using System;

namespace UnityEngine.Advertisements
{
    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }
}
