// Stand-in for the phone's 2D sound player: music and effects are logged with a "WJSound2D: "
// line and tracked on unscaled time, so the game can ask whether an effect is still playing.
using System.Collections.Generic;
using UnityEngine;

public static class WJSound2D
{
    sealed class Effect
    {
        public string name;
        public float startedAt; // shifted forward by time spent paused
        public float pausedAt;
        public bool paused;
        public bool stopped;
        public bool loop;
        public float end;       // delay + clip length
    }

    static readonly Dictionary<int, Effect> effects = new Dictionary<int, Effect>();
    static int nextId;

    /// <summary>The background music playing now, null when stopped.</summary>
    public static string BackgroundMusic { get; private set; }

    static WJSound2D()
    {
        StandInEngine.Resetting += () =>
        {
            effects.Clear(); // ids keep counting, so an id kept from before a reset names no new effect
            BackgroundMusic = null;
        };
    }

    static void Log(string message) { Debug.Log("WJSound2D: " + message); }

    public static void PlayBackgroundMusic(string name, float volume)
    {
        BackgroundMusic = name;
        Log("play music " + name + " volume " + volume);
    }

    public static void StopBackgroundMusic()
    {
        Log("stop music " + BackgroundMusic);
        BackgroundMusic = null;
    }

    public static int PlayEffect(AudioClip clip, bool loop, float volume, float delay)
    {
        int id = ++nextId;
        string name = clip != null ? clip.name : "(none)";
        effects[id] = new Effect
        {
            name = name, startedAt = Time.realtimeSinceStartup, loop = loop,
            end = delay + (clip != null ? clip.length : 0f)
        };
        Log("play effect " + id + " " + name + (loop ? " looping" : "") + " volume " + volume + (delay > 0f ? " after " + delay + "s" : ""));
        return id;
    }

    public static void PlayEffectOneShot(AudioClip clip, float volume)
    {
        Log("play effect once " + (clip != null ? clip.name : "(none)") + " volume " + volume);
    }

    public static void StopEffect(int id)
    {
        if (!effects.TryGetValue(id, out Effect e) || e.stopped) return;
        e.stopped = true;
        Log("stop effect " + id + " " + e.name);
    }

    public static void PauseEffect(int id)
    {
        if (!effects.TryGetValue(id, out Effect e) || e.stopped || e.paused) return;
        e.paused = true;
        e.pausedAt = Time.realtimeSinceStartup;
        Log("pause effect " + id + " " + e.name);
    }

    public static void ResumeEffect(int id)
    {
        if (!effects.TryGetValue(id, out Effect e) || e.stopped || !e.paused) return;
        e.paused = false;
        e.startedAt += Time.realtimeSinceStartup - e.pausedAt;
        Log("resume effect " + id + " " + e.name);
    }

    /// <summary>True from the play call until delay + clip length have passed (time paused not counted);
    /// false once stopped, while paused, and for unknown ids.</summary>
    public static bool IsPlaying(int id)
    {
        if (!effects.TryGetValue(id, out Effect e) || e.stopped || e.paused) return false;
        return e.loop || Time.realtimeSinceStartup - e.startedAt < e.end;
    }
}
