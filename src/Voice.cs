/*
 * Stores three on/off settings, music, voice and vibrator, as 1 or 0 ints in PlayerPrefs, where a
 * key never written reads as on. Every setter writes the value and at once calls PlayerPrefs.Save,
 * so the choice is on disk before the next call. Only the music setting acts beyond storage: when
 * asked, it starts the background music through Common or stops it through WJSound2D.
 */
using UnityEngine;

/// <summary>
/// 音乐、音效、震动开关，存于 PlayerPrefs（1 开，0 关），默认开启
/// </summary>
public static class Voice
{
    private const string MUSIC_KEY = "Voice_Music";
    private const string VOICE_KEY = "Voice_Voice";
    private const string VIBRATOR_KEY = "Voice_Vibrator";

    public static bool GetMusic()
    {
        return PlayerPrefs.GetInt(MUSIC_KEY, 1) == 1;
    }

    /// <summary>
    /// With isPlay, the background music is started or stopped at once to match isOn.
    /// </summary>
    public static void SetMusic(bool isOn, bool isPlay)
    {
        Save(MUSIC_KEY, isOn);
        if (isPlay)
        {
            if (isOn)
            {
                PlayBgMusic();
            }
            else
            {
                WJSound2D.StopBackgroundMusic();
            }
        }
    }

    public static bool GetVoice()
    {
        return PlayerPrefs.GetInt(VOICE_KEY, 1) == 1;
    }

    public static void SetVoice(bool isOn)
    {
        Save(VOICE_KEY, isOn);
    }

    public static bool GetVibrator()
    {
        return PlayerPrefs.GetInt(VIBRATOR_KEY, 1) == 1;
    }

    public static void SetVibrator(bool isOn)
    {
        Save(VIBRATOR_KEY, isOn);
    }

    /// <summary>
    /// 播放背景音乐（音乐关闭时 Common 不会播放）
    /// </summary>
    public static void PlayBgMusic()
    {
        Common.PlayBackground("Common:bg");
    }

    private static void Save(string key, bool isOn)
    {
        PlayerPrefs.SetInt(key, isOn ? 1 : 0);
        PlayerPrefs.Save();
    }
}
