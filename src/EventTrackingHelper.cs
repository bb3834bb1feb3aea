/*
 * Reports reaching a level as Facebook's standard achieved-level app event, with the level number
 * as its level parameter.
 */
using System.Collections.Generic;
using Facebook.Unity;

/// <summary>
/// Facebook 标准事件
/// </summary>
public static class EventTrackingHelper
{
    public static void TrackLevelAchievedEvent(int level)
    {
        Dictionary<string, object> parameters = new Dictionary<string, object>();
        parameters[AppEventParameterName.Level] = level;
        FB.LogAppEvent(AppEventName.AchievedLevel, null, parameters);
    }
}
