/*
 * Static hub for store and share constants, ads, rating and notification prompts, sound effects
 * and vibration, mostly delegating to WJUtils and WJSound2D. Each playback path first checks the
 * matching Voice setting and resolves a SoundTemplate entry. It then picks one of the entry's
 * colon-separated file names at random, applies its mutex rules, and loads the clip from a
 * language folder, falling back to the default folder. The id of each non-one-shot effect is kept
 * by key in s_soundIds, which the stop, pause, resume and is-playing overloads use to reach a
 * sound by key.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class Common
{
    public const string URL_LIKE_US = "http://studio.example/t+wxhp";
    public const string URL_FOR_PARENTS = "http://studio.example/for_parents.html";
    public const string FACEBOOK_APPID = "YOUR_FACEBOOK_APP_ID";
    public const string FACEBOOK_SHARE = "fbYOUR_FACEBOOK_APP_ID";
    public const string SAVETO_ALBUM_FOLDER = "Creamy Cones";
    public const string PACKAGE_NAME = "com.solnedor.creamycones.cn";
    public const string DESCRIPTION_NAME = "冰淇淋梦工坊";
    public const string THIS_APP_ID = "YOUR_IAP_APP_ID";                                                               //内购ID
    public const string THIS_APP_STORE_URL = "market://details?id=com.solnedor.creamycones.cn";  // 网站和谷歌用的地址
    public const string THIS_APP_STORE_URL_LONG = "market://details?id=com.solnedor.creamycones.cn";

    public const string GOOGLE_ADS_ID = "YOUR_ADMOB_BANNER_ID";
    public const string GOODLE_ADS_ID_INTERSTITIAL = "YOUR_ADMOB_INTERSTITIAL_ID";

    public const string EMAIL_FEEDBACK = "contact@studio.example|关于冰淇淋梦工坊!(安卓Oppo版本)的反馈 V";
    public const string EMAIL_SHARE = "|冰淇淋梦工坊!|找到一个很好玩的休闲游戏，赶快下载下来玩玩吧!"
              + "\n\n 这是下载地址: " + "market://details?id=com.solnedor.creamycones.cn" + "|";

    public const string RATE_TITLE = "";
    public const string RATE_MESSAGE = "If you like this game please rate it to keep free updates coming. Thanks!";
    public const string RATE_URL = "market://details?id=com.solnedor.creamycones.cn";
    public const bool RATE_NEW_VERSION_RATE_AGAIN = false;
    public const string URL_MOREGAME_DEF = "market://search?q=libiitech&c=apps";

    public enum AdsPosition
    {
        Top = 0,
        Bottom = 1,
    }

    /// <summary>
    /// ShowBanner records the position here so that GetAdsLastPos can report where the banner was
    /// last requested; it starts as Bottom.
    /// </summary>
    static AdsPosition s_lastAdPos = AdsPosition.Bottom;

    /// <summary>
    /// Always returns false, so every ad call below proceeds past its removal check.
    /// </summary>
    public static bool IsAdsRemoved()
    {
        return false;
    }

    public static void ShowBanner(AdsPosition adPos)
    {
        if (IsAdsRemoved())
            return;

        s_lastAdPos = adPos;

        var yAlign = (adPos == AdsPosition.Top) ? -1 : -2;
        WJUtils.ShowAds(string.Empty, '5', -2, yAlign);
    }

    public static AdsPosition GetAdsLastPos()
    {
        return s_lastAdPos;
    }

    public static Vector2 GetAdsRealSize()
    {
        if (IsAdsRemoved())
            return Vector2.zero;

        // 不论ios/android。没有广告时以Size0表示
        return WJUtils.GetAdsRealSize('5');
    }

    public static bool IsAdsReallyVisible()
    {
        return WJUtils.IsAdsReallyVisible();
    }

    public static void ShowInterstitial()
    {
        if (IsAdsRemoved())
            return;

        // Nothing is shown or queued if no interstitial is ready at the moment of the call.
        if (WJUtils.IsInterstitialReady())
            WJUtils.CallAction_Void(31, string.Empty);
    }

    public static bool ShowRegisterNotification()
    {
        // Notifications are registered only the first time; after that, the PlayerPrefs flag makes
        // every call return false without registering.
        if (PlayerPrefs.GetInt("RegisterNotification", 0) == 0)
        {
            WJUtils.RegisterNotification();
            PlayerPrefs.SetInt("RegisterNotification", 1);
            PlayerPrefs.Save();

            return true;
        }
        return false;
    }

    public static bool ShowFirstTimeRate()
    {
        // The first_rate_show flag makes this a one-time prompt; the result tells whether the
        // prompt was shown on this call.
        if (PlayerPrefs.GetInt("first_rate_show", 0) == 0)
        {
            WJUtils.FirstTimeRating(Common.RATE_TITLE, RATE_MESSAGE, RATE_URL);
            PlayerPrefs.SetInt("first_rate_show", 1);
            PlayerPrefs.Save();
            return true;
        }
        return false;
    }

    public static void PlayBackground(string key)
    {
        if (!Voice.GetMusic())
            return;

        // Random.Range with ints excludes its upper bound, so any index it picks among the
        // colon-separated names is valid.
        string[] ss = SoundTemplate.Tem(key).Name.Split(':');
        string name = ss[UnityEngine.Random.Range(0, ss.Length)];

        WJSound2D.PlayBackgroundMusic(name, 1f);
    }

    /// <summary>
    /// Holds the last id returned by WJSound2D for each sound key. Replaying a key overwrites its
    /// earlier id, so only the newest instance can be reached by key.
    /// </summary>
    private static Dictionary<string, int> s_soundIds = new Dictionary<string, int>();

    public static int PlaySoundEffect(string soundKey)
    {
        if (!Voice.GetVoice())
            return -1;

        SoundTemplate st;
        if (!SoundTemplate.Dic().TryGetValue(soundKey, out st))
        {
            Debug.LogWarning("not found SoundEffect key:" + soundKey);
            return -1;
        }
        // Passing the template already looked up avoids a second dictionary lookup in the full
        // overload.
        return PlaySoundEffect(soundKey, st.Delay, st.IsLoop, st.Volume, false, st);
    }

    static private string s_default_audio_path = "Audio/";
    static private string s_localization_audio_path = null;
    /// <summary>
    /// Returns the WJSound2D id, or -1 when sound is off, the key or clip is missing, a blocking
    /// mutex sound is playing, or the effect plays one-shot.
    /// </summary>
    public static int PlaySoundEffect(string soundKey, float delay, bool isLoop, float volume, bool bOneShot = false, SoundTemplate st = null)
    {
        if (!Voice.GetVoice())
            return -1;

        int soundId = -1;

        if (st == null)
        {
            if (!SoundTemplate.Dic().TryGetValue(soundKey, out st))
            {
                Debug.LogWarning("not found SoundEffect key:" + soundKey);
                return -1;
            }
        }


        // An empty Name splits into a single empty string, which the empty-name check below
        // rejects.
        string[] soundFiles = st.Name.Split(':');
        if (soundFiles.Length == 0)
        {
            Debug.LogWarning("没有指定的音效资源-播放失败:" + soundKey);
            return -1;
        }
        string s = soundFiles[UnityEngine.Random.Range(0, soundFiles.Length)];

        if (s == string.Empty)
        {
            Debug.LogWarning("没有指定的音效资源-播放失败:" + soundKey);
            return -1;
        }

        // Blocking mutex: if any listed key is still playing, this effect is refused instead of
        // started.
        if (st.MutexSoundID != string.Empty)
        {
            string[] ss = st.MutexSoundID.Split(',');
            for (int i = 0; i < ss.Length; i++)
            {
                if (IsPlaySoundEffect(ss[i]))
                {
                    Debug.Log("播放声音失败[被互斥掉了!]: " + soundKey);
                    return -1;
                }
            }
        }

        // Stopping mutex: every listed key is stopped before this effect starts, and keys never
        // played are skipped by StopSoundEffect.
        if (st.MutexAndStopSoundID != string.Empty)
        {
            string[] ss = st.MutexAndStopSoundID.Split(',');
            for (int i = 0; i < ss.Length; i++)
            {
                StopSoundEffect(ss[i]);
            }
        }

        // The language folder is built once and cached, so a language change after the first sound
        // is not picked up here.
        if (s_localization_audio_path == null)
        {
            s_localization_audio_path = "Audio/" + TORVILOR.IScriptableObjectReader<TORVILOR.SettingReader, TORVILOR.SettingAsset>.ScriptableObject.Language.ToString() + "/";
        }
        // 加载指定的Clip
        AudioClip audioClip = Resources.Load<AudioClip>(s_localization_audio_path + s);

        // ＳＦＸ换语言时读取默认语音
        if (audioClip == null)
            audioClip = Resources.Load<AudioClip>(s_default_audio_path + s);

        // Reached only when the clip exists in neither the language folder nor the default Audio
        // folder.
        if (audioClip == null)
        {
            Debug.LogWarning(string.Format("未找到  Audio Clip :{0} 和 {1}", s_localization_audio_path + s, s_default_audio_path + s));
            return -1;
        }

        if (bOneShot)
        {
            WJSound2D.PlayEffectOneShot(audioClip, volume);
        }
        else
        {
            soundId = WJSound2D.PlayEffect(audioClip, isLoop, volume, delay);
            // Only successful plays are recorded, so a failed play keeps any earlier id stored for
            // the key.
            if (soundId != -1)
            {
                if (s_soundIds.ContainsKey(soundKey))
                    s_soundIds[soundKey] = soundId;
                else
                    s_soundIds.Add(soundKey, soundId);
            }
        }
        return soundId;
    }

    /// <summary>
    /// Fire-and-forget variant: the one-shot path records no id, so the sound cannot later be
    /// stopped or queried by key.
    /// </summary>
    public static void PlaySoundEffectOneShot(string soundKey)
    {
        if (!Voice.GetVoice())
            return;

        SoundTemplate st;
        if (!SoundTemplate.Dic().TryGetValue(soundKey, out st))
        {
            Debug.LogWarning("not found SoundEffect key:" + soundKey);
            return;
        }
        PlaySoundEffect(soundKey, st.Delay, st.IsLoop, st.Volume, true, st);
    }

    /// <summary>
    /// Unknown keys are ignored, and the stored id stays in the table after stopping.
    /// </summary>
    public static void StopSoundEffect(string soundKey)
    {
        if (s_soundIds.ContainsKey(soundKey))
            StopSoundEffect(s_soundIds[soundKey]);
    }

    public static void StopSoundEffect(int soundId)
    {
        WJSound2D.StopEffect(soundId);
    }

    /// <summary>
    /// Returns false for keys never played through this class; otherwise it asks WJSound2D about
    /// the last recorded id.
    /// </summary>
    public static bool IsPlaySoundEffect(string soundKey)
    {
        bool ret = false;
        if (s_soundIds.ContainsKey(soundKey))
        {
            ret = IsPlaySoundEffect(s_soundIds[soundKey]);
        }
        return ret;
    }

    public static bool IsPlaySoundEffect(int soundId)
    {
        return WJSound2D.IsPlaying(soundId);
    }

    public static void PauseEffect(int soundId)
    {
        WJSound2D.PauseEffect(soundId);
    }

    public static void PauseEffect(string soundKey)
    {
        if (s_soundIds.ContainsKey(soundKey))
            PauseEffect(s_soundIds[soundKey]);
    }

    public static void ResumeEffect(int soundId)
    {
        WJSound2D.ResumeEffect(soundId);
    }

    public static void ResumeEffect(string soundKey)
    {
        if (s_soundIds.ContainsKey(soundKey))
            ResumeEffect(s_soundIds[soundKey]);
    }

    /// <summary>
    /// Skipped when vibration is off in the Voice settings; levelIndex is passed to WJUtils
    /// unchanged.
    /// </summary>
    public static void PlayVibrator(int levelIndex)
    {
        if (!Voice.GetVibrator())
            return;

        WJUtils.PlayUIImpactFeedback(levelIndex);
    }

    /// <summary>
    /// Fixed package flag; it and the two business-logic checks below always return false.
    /// </summary>
    public static bool IsAuditPackage()
    {
        return false;
    }

    #region Business Logic

    public static bool IsIapDisabled()
    {
        return false;
    }

    public static bool IsDomesticAdPackage()
    {
        return false;
    }

    #endregion // Business Logic
}
