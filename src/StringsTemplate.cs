/*
 * Holds thirteen display strings keyed "@1001" to "@1013" in a lazily filled static dictionary. A
 * caller fetches one entry with Tem, for example Tem("@1005"), and reads its text. Lis and Dic
 * return the filtered or the whole table. Tem and Lis both call Dic first, so the table exists
 * before any lookup.
 */
using System;
using System.Text;
using System.Collections.Generic;

/// <summary>
/// StringsTemplate
/// </summary>
/// <code>
/// using和Key: StringsTemplate.Tem(),StringsTemplate.Lis(),StringsTemplate.Dic();
/// </code>
public class StringsTemplate
{
    public string key;
    public string text;

    public static List<StringsTemplate> Lis(params object[] keys)
    {
        Dic();
        string filterKey = string.Empty;
        foreach (var key in keys)
        {
            filterKey += key + ":";
        }
        var rets = new List<StringsTemplate>();
        foreach (var kv in msData)
        {
            if ((kv.Key + ":").StartsWith(filterKey)) {
                rets.Add(kv.Value);	
            }
        }
        return rets;
    }

    /// <summary>
    /// Builds all thirteen entries on the first call. A repeated key in this list would make
    /// Dictionary.Add throw ArgumentException after msIsInit is already true.
    /// </summary>
    public static Dictionary<string, StringsTemplate> Dic()
    {
        if (!msIsInit)
        {
            msIsInit = true;
            StringsTemplate template;

            template = new StringsTemplate();
            template.key = "@1001";
            template.text = "Info";
            msData.Add(template.key, template);

            template = new StringsTemplate();
            template.key = "@1002";
            template.text = "Contact us";
            msData.Add(template.key, template);

            template = new StringsTemplate();
            template.key = "@1003";
            template.text = "Follow us";
            msData.Add(template.key, template);

            template = new StringsTemplate();
            template.key = "@1004";
            template.text = "Like us";
            msData.Add(template.key, template);

            template = new StringsTemplate();
            template.key = "@1005";
            template.text = "SCORE";
            msData.Add(template.key, template);

            template = new StringsTemplate();
            template.key = "@1006";
            template.text = "Best";
            msData.Add(template.key, template);

            template = new StringsTemplate();
            template.key = "@1007";
            template.text = "Continue?";
            msData.Add(template.key, template);

            template = new StringsTemplate();
            template.key = "@1008";
            template.text = "WATCH A SHORT VIDEO FOR A SECOND CHANCE?";
            msData.Add(template.key, template);

            template = new StringsTemplate();
            template.key = "@1009";
            template.text = "OK";
            msData.Add(template.key, template);

            template = new StringsTemplate();
            template.key = "@1010";
            template.text = "Touch to Skip";
            msData.Add(template.key, template);

            template = new StringsTemplate();
            template.key = "@1011";
            // This is the first entry carrying a format slot. Showing the raw text without
            // formatting displays "{0}" literally.
            template.text = "BEST {0}";
            msData.Add(template.key, template);

            template = new StringsTemplate();
            template.key = "@1012";
            template.text = "Buddy Flip";
            msData.Add(template.key, template);

            template = new StringsTemplate();
            template.key = "@1013";
            template.text = "I just scored {0} points in #BuddyFlip! Can you beat my score?";
            msData.Add(template.key, template);

        }

        return msData;
    }

    public static StringsTemplate Tem(params object[] keys)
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

        StringsTemplate template;

        if (msData.TryGetValue(builder.ToString(), out template))
        {
            return template;
        }

        return null;
    }

    protected static Dictionary<string, StringsTemplate> msData = new Dictionary<string, StringsTemplate>();
    protected static bool msIsInit = false;

}
