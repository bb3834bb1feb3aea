// Stand-in for the Facebook SDK's analytics service: app events are written as one log line each.
using System.Collections.Generic;
using System.Text;
using UnityEngine;

namespace Facebook.Unity
{
    public static class FB
    {
        /// <summary>
        /// The SDK throws before FB.Init has run; this stub logs at any time.
        /// </summary>
        public static void LogAppEvent(string logEvent, float? valueToSum = null, Dictionary<string, object> parameters = null)
        {
            var line = new StringBuilder("FB event ").Append(logEvent);
            if (valueToSum.HasValue) line.Append(" valueToSum=").Append(valueToSum.Value);
            if (parameters != null)
                foreach (KeyValuePair<string, object> p in parameters)
                    line.Append(' ').Append(p.Key).Append('=').Append(p.Value);
            Debug.Log(line.ToString());
        }
    }

    public static class AppEventName
    {
        public const string AchievedLevel = "fb_mobile_level_achieved";
    }

    public static class AppEventParameterName
    {
        public const string Level = "fb_level";
    }
}
