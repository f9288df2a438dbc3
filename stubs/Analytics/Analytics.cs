// Stand-in for UnityEngine.Analytics.Analytics (Unity Analytics service, not here): each custom
// event is written to the console and dropped.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Analytics
{
    public static class Analytics
    {
        public static AnalyticsResult CustomEvent(string customEventName)
        {
            Console.WriteLine("[Analytics] " + customEventName);
            return AnalyticsResult.Ok;
        }

        public static AnalyticsResult CustomEvent(string customEventName, IDictionary<string, object> eventData)
        {
            string data = eventData == null
                ? string.Empty
                : string.Join(", ", eventData.Select(pair => pair.Key + "=" + pair.Value));
            Console.WriteLine("[Analytics] " + customEventName + " {" + data + "}");
            return AnalyticsResult.Ok;
        }
    }
}
