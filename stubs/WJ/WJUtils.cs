// Stand-in for the bridge to the phone (ads, rating, notifications, vibration, device checks):
// each action writes one "WJUtils: " log line; ads open and close on their own one frame later.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public enum WJMobileImpactFeedbackStyle
{
    UIImpactFeedbackStyleLight
}

public static class WJUtils
{
    // Test hooks, back to these defaults on every engine reset.
    public static bool StandInIPad;
    public static bool StandInIphoneXSeries;
    public static bool StandInInterstitialReady = true;
    public static bool StandInRewardUnlocks = true;

    public static event Action onInterstitialStart;
    public static event Action onInterstitialStop;
    public static event Action<string, int> OnGetFreeRewardVideoStart;
    public static event Action<string, int> OnGetFreeRewardVideoClose;
#pragma warning disable CS0414 // the phone would raise it on an ad tap; nothing here does
    public static event Action<int> onAdsClick;
#pragma warning restore CS0414

    static bool bannerVisible;
    static readonly HashSet<string> unlockedKeys = new HashSet<string>();
    static WJStandInHost host;

    static WJUtils()
    {
        StandInEngine.Resetting += () =>
        {
            StandInIPad = false;
            StandInIphoneXSeries = false;
            StandInInterstitialReady = true;
            StandInRewardUnlocks = true;
            onInterstitialStart = null;
            onInterstitialStop = null;
            OnGetFreeRewardVideoStart = null;
            OnGetFreeRewardVideoClose = null;
            onAdsClick = null;
            bannerVisible = false;
            unlockedKeys.Clear();
            host = null;
        };
    }

    static void Log(string message) { Debug.Log("WJUtils: " + message); }

    public static bool IsIPad() { return StandInIPad; }
    public static bool IsIphoneXSeries() { return StandInIphoneXSeries; }

    public static void OpenURL(string url, bool inApp) { Log("open URL " + url); }
    public static void FirstTimeRating(string title, string message, string url) { Log("ask for a rating \"" + title + "\" (" + url + ")"); }
    public static void RegisterNotification() { Log("register for notifications"); }
    public static void PlayUIImpactFeedback(int level) { Log("vibrate, level " + level); }
    public static void PlayUIImpactFeedback(WJMobileImpactFeedbackStyle style) { Log("vibrate, " + style); }

    public static void ShowAds(string key, char type, int xAlign, int yAlign)
    {
        bannerVisible = true;
        Log("show banner ad " + type + " at x " + xAlign + ", y " + yAlign);
    }

    public static bool IsAdsReallyVisible() { return bannerVisible; }

    /// <summary>A phone-width banner (1242 x 194 pixels) while one is shown.</summary>
    public static Vector2 GetAdsRealSize(char type) { return bannerVisible ? new Vector2(1242, 194) : Vector2.zero; }

    public static bool IsInterstitialReady() { return StandInInterstitialReady; }

    /// <summary>Action 31 shows an interstitial: it starts at once and closes on the next frame.</summary>
    public static void CallAction_Void(int action, string arg)
    {
        if (action != 31)
        {
            Log("action " + action + " " + arg);
            return;
        }
        Log("show interstitial ad");
        onInterstitialStart?.Invoke();
        NextFrame(() =>
        {
            Log("interstitial ad closed");
            onInterstitialStop?.Invoke();
        });
    }

    public static bool IsGetFreeRewardVideoReady(bool flag, string key) { return true; }

    /// <summary>Starts at once; on the next frame unlocks key (unless StandInRewardUnlocks is false) and closes.</summary>
    public static void PlayGetFreeRewardVideo(string key, bool flag)
    {
        Log("show reward video " + key);
        OnGetFreeRewardVideoStart?.Invoke(key, 0);
        NextFrame(() =>
        {
            if (StandInRewardUnlocks) unlockedKeys.Add(key);
            Log("reward video " + key + " closed, " + (StandInRewardUnlocks ? "rewarded" : "not rewarded"));
            OnGetFreeRewardVideoClose?.Invoke(key, 1);
        });
    }

    public static bool IsGetFreeUnlocked(string key) { return key != null && unlockedKeys.Contains(key); }

    static void NextFrame(Action action)
    {
        if (host == null)
            host = new GameObject("[WJUtils]").AddComponent<WJStandInHost>();
        host.StartCoroutine(host.RunNextFrame(action));
    }
}

/// <summary>Hidden object whose coroutines deliver the ad closes one frame later, whatever Time.timeScale is.</summary>
internal sealed class WJStandInHost : MonoBehaviour
{
    internal IEnumerator RunNextFrame(Action action)
    {
        yield return null;
        action();
    }
}
