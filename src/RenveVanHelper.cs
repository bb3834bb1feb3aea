using System;
using System.Collections.Generic;
using Facebook.Unity;
using UnityEngine;

/// <summary>
/// 埋点：关卡开始、结束和广告
/// </summary>
public static class RenveVanHelper
{
    public enum LevelState
    {
        LevelIn,
        Levelout
    }

    public enum ADS_FAILED
    {
        None,
        NetworkNotReachable,
        Cooldown,
        NotReady,
        UserCancel
    }

    /// <summary>
    /// 最近一次 LevelStart 的关卡
    /// </summary>
    public static int Level;

    /// <summary>
    /// 激励视频开始、关闭的时间，由 AdsManager 记录
    /// </summary>
    public static DateTime startAdsTime;
    public static DateTime endAdsTime;

    private static float levelStartTime;

    /// <summary>
    /// startType: 1 from the first page, 2 continue, 3 restart, 4 restart from the finish panel.
    /// </summary>
    public static void LevelStart(int startType)
    {
        Level = ClientApp.CurrentLevelID;
        levelStartTime = Time.realtimeSinceStartup;

        Dictionary<string, object> parameters = new Dictionary<string, object>();
        parameters["level"] = Level;
        parameters["start_type"] = startType;
        FB.LogAppEvent("level_start", null, parameters);
    }

    /// <summary>
    /// result: 0 back to the first page, 1 finished, 2 restarted. The duration is whole seconds
    /// since the last LevelStart.
    /// </summary>
    public static void LevelEnd(int result, int stars, float accuracy)
    {
        Dictionary<string, object> parameters = new Dictionary<string, object>();
        parameters["level"] = Level;
        parameters["duration"] = (int)(Time.realtimeSinceStartup - levelStartTime);
        parameters["result"] = result;
        parameters["stars"] = stars;
        parameters["accuracy"] = accuracy;
        FB.LogAppEvent("level_end", null, parameters);
    }

    /// <summary>
    /// status: 1 shown, 2 closed, 3 failed, 4 clicked. A closed reward video also reports the whole
    /// seconds between startAdsTime and endAdsTime.
    /// </summary>
    public static void TrackADS(bool isReward, string adType, int status, int position, ADS_FAILED reason)
    {
        Dictionary<string, object> parameters = new Dictionary<string, object>();
        parameters["ad_type"] = adType;
        parameters["status"] = status;
        parameters["position"] = position;
        parameters["reason"] = reason.ToString();
        if (isReward && status == 2)
        {
            parameters["duration"] = (int)(endAdsTime - startAdsTime).TotalSeconds;
        }
        FB.LogAppEvent("ads", null, parameters);
    }
}
