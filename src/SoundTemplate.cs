/*
 * Holds a fixed table of eight sound settings in a static dictionary, keyed by colon-joined
 * strings such as "Common:star". Dic fills the table on its first call and returns the same shared
 * dictionary on every later call. Lis and Tem each call Dic before reading, so any of the three
 * can be called first. Tem joins its arguments with ':' for an exact lookup, while Lis selects
 * every entry whose key begins with the given segments.
 */
using System;
using System.Text;
using System.Collections.Generic;

/// <summary>
/// SoundTemplate
/// </summary>
/// <code>
/// using和Key: SoundTemplate.Tem(),SoundTemplate.Lis(),SoundTemplate.Dic();
/// </code>
public class SoundTemplate
{
    /// <summary>
    /// Full lookup key with segments separated by ':'. It is also the dictionary key, so it must be
    /// unique or the Add in Dic throws ArgumentException.
    /// </summary>
    public string key;
    /// <summary>
    /// Both mutex fields are empty strings in every entry below, and nothing in this class reads
    /// them.
    /// </summary>
    public string MutexSoundID;
    public string MutexAndStopSoundID;
    public string Name;
    public float Delay;
    public bool IsLoop;
    public float Volume;

    /// <summary>
    /// Returns the entries whose key starts with the given segments, each segment followed by ':'.
    /// Lis("Common") builds "Common:", and "Common:star" plus ':' gives "Common:star:", which
    /// matches. Lis("Com") builds "Com:" and matches nothing, because the appended colon stops a
    /// partial segment from matching. With no arguments the filter is empty and every entry is
    /// returned.
    /// </summary>
    public static List<SoundTemplate> Lis(params object[] keys)
    {
        Dic();
        string filterKey = string.Empty;
        foreach (var key in keys)
        {
            filterKey += key + ":";
        }
        var rets = new List<SoundTemplate>();
        // Results follow the dictionary's enumeration order, which Dictionary does not promise to
        // be insertion order.
        foreach (var kv in msData)
        {
            if ((kv.Key + ":").StartsWith(filterKey)) {
                rets.Add(kv.Value);	
            }
        }
        return rets;
    }

    /// <summary>
    /// Fills msData once, guarded by msIsInit, and returns the shared static instance. Changes a
    /// caller makes to it are therefore seen by Tem and Lis.
    /// </summary>
    public static Dictionary<string, SoundTemplate> Dic()
    {
        if (!msIsInit)
        {
            msIsInit = true;
            SoundTemplate template;

            template = new SoundTemplate();
            template.key = "Common:star";
            template.MutexSoundID = string.Empty;
            template.MutexAndStopSoundID = string.Empty;
            template.Name = "star";
            // Values are kept as text and parsed here. bool.Parse ignores case, and "0" and "1"
            // parse the same in any culture.
            template.Delay = float.Parse("0");
            template.IsLoop = bool.Parse("false");
            template.Volume = float.Parse("1");
            msData.Add(template.key, template);

            template = new SoundTemplate();
            template.key = "Common:bg";
            template.MutexSoundID = string.Empty;
            template.MutexAndStopSoundID = string.Empty;
            template.Name = "bg";
            template.Delay = float.Parse("0");
            // This is the only entry with looping on; the other seven parse "false".
            template.IsLoop = bool.Parse("true");
            template.Volume = float.Parse("1");
            msData.Add(template.key, template);

            template = new SoundTemplate();
            template.key = "Common:win";
            template.MutexSoundID = string.Empty;
            template.MutexAndStopSoundID = string.Empty;
            template.Name = "win";
            template.Delay = float.Parse("0");
            template.IsLoop = bool.Parse("false");
            template.Volume = float.Parse("1");
            msData.Add(template.key, template);

            template = new SoundTemplate();
            template.key = "Common:button";
            template.MutexSoundID = string.Empty;
            template.MutexAndStopSoundID = string.Empty;
            template.Name = "button";
            template.Delay = float.Parse("0");
            template.IsLoop = bool.Parse("false");
            template.Volume = float.Parse("1");
            msData.Add(template.key, template);

            template = new SoundTemplate();
            template.key = "Common:love";
            template.MutexSoundID = string.Empty;
            template.MutexAndStopSoundID = string.Empty;
            template.Name = "love";
            template.Delay = float.Parse("0");
            template.IsLoop = bool.Parse("false");
            template.Volume = float.Parse("1");
            msData.Add(template.key, template);

            template = new SoundTemplate();
            template.key = "Common:ding";
            template.MutexSoundID = string.Empty;
            template.MutexAndStopSoundID = string.Empty;
            template.Name = "ding";
            template.Delay = float.Parse("0");
            template.IsLoop = bool.Parse("false");
            template.Volume = float.Parse("1");
            msData.Add(template.key, template);

            template = new SoundTemplate();
            template.key = "Common:unlock";
            template.MutexSoundID = string.Empty;
            template.MutexAndStopSoundID = string.Empty;
            template.Name = "unlock";
            template.Delay = float.Parse("0");
            template.IsLoop = bool.Parse("false");
            template.Volume = float.Parse("1");
            msData.Add(template.key, template);

            template = new SoundTemplate();
            template.key = "Common:bing";
            template.MutexSoundID = string.Empty;
            template.MutexAndStopSoundID = string.Empty;
            template.Name = "bing";
            template.Delay = float.Parse("0");
            template.IsLoop = bool.Parse("false");
            template.Volume = float.Parse("1");
            msData.Add(template.key, template);

        }

        return msData;
    }

    /// <summary>
    /// Joins all arguments with ':' and looks up that exact key, so Tem("Common", "star") and
    /// Tem("Common:star") find the same entry. It returns null when the key is absent. At least one
    /// argument is required, because keys[0] is read unconditionally, and a null argument throws
    /// when ToString is called on it.
    /// </summary>
    public static SoundTemplate Tem(params object[] keys)
    {
        Dic();
        StringBuilder builder = new StringBuilder(keys[0].ToString());

        if (keys.Length > 1)
        {
            for (int i = 1; i < keys.Length; i++)
            {
                builder.Append(":").Append(keys[i].ToString());
            }
        }

        SoundTemplate template;

        if (msData.TryGetValue(builder.ToString(), out template))
        {
            return template;
        }

        return null;
    }

    /// <summary>
    /// This table is shared by all three methods and stays empty until Dic runs.
    /// </summary>
    protected static Dictionary<string, SoundTemplate> msData = new Dictionary<string, SoundTemplate>();
    protected static bool msIsInit = false;

}
