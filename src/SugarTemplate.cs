/*
 * Maps fifty-three numeric-string keys, "201" through "253", to two resource-name fields in a
 * lazily filled static dictionary. Dic builds every entry on its first call and returns the shared
 * table. Tem and Lis call Dic before reading, so no separate setup call is needed. Tem converts
 * each argument with ToString, so an int works as a key: Tem(205) looks up "205". Many entries
 * share identical field values, so a field value does not identify a single key.
 */
using System;
using System.Text;
using System.Collections.Generic;

/// <summary>
/// SugarTemplate
/// </summary>
/// <code>
/// using和Key: SugarTemplate.Tem(),SugarTemplate.Lis(),SugarTemplate.Dic();
/// </code>
public class SugarTemplate
{
    /// <summary>
    /// The key is numeric text but still a string, and the dictionary compares it as text. As a
    /// result, "0201" or "201.0" do not match "201".
    /// </summary>
    public string key;
    /// <summary>
    /// A list of resource names joined by '|', stored whole; this class never splits it. Entry
    /// "201" lists nine names, "202" lists two, and every entry from "203" on holds the same
    /// eight-name string.
    /// </summary>
    public string tangliResources;
    /// <summary>
    /// A single resource name. From "224" on, each run of three consecutive keys shares one value,
    /// so this field repeats across entries.
    /// </summary>
    public string tangwanResources;

    /// <summary>
    /// A prefix filter over the 53 keys, where the filter gains a ':' after each argument. Lis(2)
    /// builds "2:" and matches no entry, while Lis(201) builds "201:" and returns exactly the "201"
    /// entry. This method therefore cannot select a numeric range such as every key starting with
    /// "21".
    /// </summary>
    public static List<SugarTemplate> Lis(params object[] keys)
    {
        Dic();
        // An empty filter, from a call with no arguments, is a prefix of every key, so Lis()
        // returns all 53 entries.
        string filterKey = string.Empty;
        foreach (var key in keys)
        {
            filterKey += key + ":";
        }
        var rets = new List<SugarTemplate>();
        foreach (var kv in msData)
        {
            // The ':' appended to the stored key lets a filter built from the full key match its
            // own entry, because "201:" starts with "201:".
            if ((kv.Key + ":").StartsWith(filterKey)) {
                rets.Add(kv.Value);	
            }
        }
        return rets;
    }

    /// <summary>
    /// Fills msData on the first call only. msIsInit is set before any Add, so a later call after
    /// an Add has thrown gets whatever was added so far rather than a refill.
    /// </summary>
    public static Dictionary<string, SugarTemplate> Dic()
    {
        if (!msIsInit)
        {
            msIsInit = true;
            SugarTemplate template;

            // This first entry is the only one whose list holds nine names, Ting_tangli03_01
            // through Ting_tangli03_09, differing only in their two-digit suffix.
            template = new SugarTemplate();
            template.key = "201";
            template.tangliResources = "Ting_tangli03_01|Ting_tangli03_02|Ting_tangli03_03|Ting_tangli03_04|Ting_tangli03_05|Ting_tangli03_06|Ting_tangli03_07|Ting_tangli03_08|Ting_tangli03_09";
            template.tangwanResources = "SC_beizi01";
            msData.Add(template.key, template);

            // This entry has the shortest list, two names from the Ting_tangli01 set.
            template = new SugarTemplate();
            template.key = "202";
            template.tangliResources = "Ting_tangli01_01|Ting_tangli01_02";
            template.tangwanResources = "SC_beizi02";
            msData.Add(template.key, template);

            // From here on, every entry carries the same Ting_tangli02 list of eight names, _01 to
            // _07 and then _09. These entries therefore differ only in key and tangwanResources.
            template = new SugarTemplate();
            template.key = "203";
            template.tangliResources = "Ting_tangli02_01|Ting_tangli02_02|Ting_tangli02_03|Ting_tangli02_04|Ting_tangli02_05|Ting_tangli02_06|Ting_tangli02_07|Ting_tangli02_09";
            template.tangwanResources = "SC_beizi03";
            msData.Add(template.key, template);

            // From "201" through "224", the key's last two digits equal the SC_beizi number. For
            // example, "204" maps to SC_beizi04 and "223" maps to SC_beizi23.
            template = new SugarTemplate();
            template.key = "204";
            template.tangliResources = "Ting_tangli02_01|Ting_tangli02_02|Ting_tangli02_03|Ting_tangli02_04|Ting_tangli02_05|Ting_tangli02_06|Ting_tangli02_07|Ting_tangli02_09";
            template.tangwanResources = "SC_beizi04";
            msData.Add(template.key, template);

            template = new SugarTemplate();
            template.key = "205";
            template.tangliResources = "Ting_tangli02_01|Ting_tangli02_02|Ting_tangli02_03|Ting_tangli02_04|Ting_tangli02_05|Ting_tangli02_06|Ting_tangli02_07|Ting_tangli02_09";
            template.tangwanResources = "SC_beizi05";
            msData.Add(template.key, template);

            template = new SugarTemplate();
            template.key = "206";
            template.tangliResources = "Ting_tangli02_01|Ting_tangli02_02|Ting_tangli02_03|Ting_tangli02_04|Ting_tangli02_05|Ting_tangli02_06|Ting_tangli02_07|Ting_tangli02_09";
            template.tangwanResources = "SC_beizi06";
            msData.Add(template.key, template);

            template = new SugarTemplate();
            template.key = "207";
            template.tangliResources = "Ting_tangli02_01|Ting_tangli02_02|Ting_tangli02_03|Ting_tangli02_04|Ting_tangli02_05|Ting_tangli02_06|Ting_tangli02_07|Ting_tangli02_09";
            template.tangwanResources = "SC_beizi07";
            msData.Add(template.key, template);

            template = new SugarTemplate();
            template.key = "208";
            template.tangliResources = "Ting_tangli02_01|Ting_tangli02_02|Ting_tangli02_03|Ting_tangli02_04|Ting_tangli02_05|Ting_tangli02_06|Ting_tangli02_07|Ting_tangli02_09";
            template.tangwanResources = "SC_beizi08";
            msData.Add(template.key, template);

            template = new SugarTemplate();
            template.key = "209";
            template.tangliResources = "Ting_tangli02_01|Ting_tangli02_02|Ting_tangli02_03|Ting_tangli02_04|Ting_tangli02_05|Ting_tangli02_06|Ting_tangli02_07|Ting_tangli02_09";
            template.tangwanResources = "SC_beizi09";
            msData.Add(template.key, template);

            // Tem("210") and Tem(210) return this same object, since both arguments become the
            // text "210".
            template = new SugarTemplate();
            template.key = "210";
            template.tangliResources = "Ting_tangli02_01|Ting_tangli02_02|Ting_tangli02_03|Ting_tangli02_04|Ting_tangli02_05|Ting_tangli02_06|Ting_tangli02_07|Ting_tangli02_09";
            template.tangwanResources = "SC_beizi10";
            msData.Add(template.key, template);

            template = new SugarTemplate();
            template.key = "211";
            template.tangliResources = "Ting_tangli02_01|Ting_tangli02_02|Ting_tangli02_03|Ting_tangli02_04|Ting_tangli02_05|Ting_tangli02_06|Ting_tangli02_07|Ting_tangli02_09";
            template.tangwanResources = "SC_beizi11";
            msData.Add(template.key, template);

            template = new SugarTemplate();
            template.key = "212";
            template.tangliResources = "Ting_tangli02_01|Ting_tangli02_02|Ting_tangli02_03|Ting_tangli02_04|Ting_tangli02_05|Ting_tangli02_06|Ting_tangli02_07|Ting_tangli02_09";
            template.tangwanResources = "SC_beizi12";
            msData.Add(template.key, template);

            template = new SugarTemplate();
            template.key = "213";
            template.tangliResources = "Ting_tangli02_01|Ting_tangli02_02|Ting_tangli02_03|Ting_tangli02_04|Ting_tangli02_05|Ting_tangli02_06|Ting_tangli02_07|Ting_tangli02_09";
            template.tangwanResources = "SC_beizi13";
            msData.Add(template.key, template);

            template = new SugarTemplate();
            template.key = "214";
            template.tangliResources = "Ting_tangli02_01|Ting_tangli02_02|Ting_tangli02_03|Ting_tangli02_04|Ting_tangli02_05|Ting_tangli02_06|Ting_tangli02_07|Ting_tangli02_09";
            template.tangwanResources = "SC_beizi14";
            msData.Add(template.key, template);

            // Dictionary.Add rejects duplicate keys, so adding another "215" anywhere in this list
            // throws ArgumentException. The resource values, by contrast, may repeat freely.
            template = new SugarTemplate();
            template.key = "215";
            template.tangliResources = "Ting_tangli02_01|Ting_tangli02_02|Ting_tangli02_03|Ting_tangli02_04|Ting_tangli02_05|Ting_tangli02_06|Ting_tangli02_07|Ting_tangli02_09";
            template.tangwanResources = "SC_beizi15";
            msData.Add(template.key, template);

            template = new SugarTemplate();
            template.key = "216";
            template.tangliResources = "Ting_tangli02_01|Ting_tangli02_02|Ting_tangli02_03|Ting_tangli02_04|Ting_tangli02_05|Ting_tangli02_06|Ting_tangli02_07|Ting_tangli02_09";
            template.tangwanResources = "SC_beizi16";
            msData.Add(template.key, template);

            template = new SugarTemplate();
            template.key = "217";
            template.tangliResources = "Ting_tangli02_01|Ting_tangli02_02|Ting_tangli02_03|Ting_tangli02_04|Ting_tangli02_05|Ting_tangli02_06|Ting_tangli02_07|Ting_tangli02_09";
            template.tangwanResources = "SC_beizi17";
            msData.Add(template.key, template);

            template = new SugarTemplate();
            template.key = "218";
            template.tangliResources = "Ting_tangli02_01|Ting_tangli02_02|Ting_tangli02_03|Ting_tangli02_04|Ting_tangli02_05|Ting_tangli02_06|Ting_tangli02_07|Ting_tangli02_09";
            template.tangwanResources = "SC_beizi18";
            msData.Add(template.key, template);

            template = new SugarTemplate();
            template.key = "219";
            template.tangliResources = "Ting_tangli02_01|Ting_tangli02_02|Ting_tangli02_03|Ting_tangli02_04|Ting_tangli02_05|Ting_tangli02_06|Ting_tangli02_07|Ting_tangli02_09";
            template.tangwanResources = "SC_beizi19";
            msData.Add(template.key, template);

            template = new SugarTemplate();
            template.key = "220";
            template.tangliResources = "Ting_tangli02_01|Ting_tangli02_02|Ting_tangli02_03|Ting_tangli02_04|Ting_tangli02_05|Ting_tangli02_06|Ting_tangli02_07|Ting_tangli02_09";
            template.tangwanResources = "SC_beizi20";
            msData.Add(template.key, template);

            template = new SugarTemplate();
            template.key = "221";
            template.tangliResources = "Ting_tangli02_01|Ting_tangli02_02|Ting_tangli02_03|Ting_tangli02_04|Ting_tangli02_05|Ting_tangli02_06|Ting_tangli02_07|Ting_tangli02_09";
            template.tangwanResources = "SC_beizi21";
            msData.Add(template.key, template);

            template = new SugarTemplate();
            template.key = "222";
            template.tangliResources = "Ting_tangli02_01|Ting_tangli02_02|Ting_tangli02_03|Ting_tangli02_04|Ting_tangli02_05|Ting_tangli02_06|Ting_tangli02_07|Ting_tangli02_09";
            template.tangwanResources = "SC_beizi22";
            msData.Add(template.key, template);

            template = new SugarTemplate();
            template.key = "223";
            template.tangliResources = "Ting_tangli02_01|Ting_tangli02_02|Ting_tangli02_03|Ting_tangli02_04|Ting_tangli02_05|Ting_tangli02_06|Ting_tangli02_07|Ting_tangli02_09";
            template.tangwanResources = "SC_beizi23";
            msData.Add(template.key, template);

            // This is the last key whose SC_beizi number equals its final two digits, and its
            // value is reused by the next two entries.
            template = new SugarTemplate();
            template.key = "224";
            template.tangliResources = "Ting_tangli02_01|Ting_tangli02_02|Ting_tangli02_03|Ting_tangli02_04|Ting_tangli02_05|Ting_tangli02_06|Ting_tangli02_07|Ting_tangli02_09";
            template.tangwanResources = "SC_beizi24";
            msData.Add(template.key, template);

            // This is the second use of SC_beizi24. From "224" on, keys are grouped in threes, so
            // the number is 24 plus the key's offset from 224 divided by 3, with the remainder
            // dropped. For "225", (225 − 224) / 3 = 0, which gives 24.
            template = new SugarTemplate();
            template.key = "225";
            template.tangliResources = "Ting_tangli02_01|Ting_tangli02_02|Ting_tangli02_03|Ting_tangli02_04|Ting_tangli02_05|Ting_tangli02_06|Ting_tangli02_07|Ting_tangli02_09";
            template.tangwanResources = "SC_beizi24";
            msData.Add(template.key, template);

            // This is the third and final entry with SC_beizi24, matching (226 − 224) / 3 = 0.
            template = new SugarTemplate();
            template.key = "226";
            template.tangliResources = "Ting_tangli02_01|Ting_tangli02_02|Ting_tangli02_03|Ting_tangli02_04|Ting_tangli02_05|Ting_tangli02_06|Ting_tangli02_07|Ting_tangli02_09";
            template.tangwanResources = "SC_beizi24";
            msData.Add(template.key, template);

            // Opens the SC_beizi25 group: (227 − 224) / 3 = 1, and 24 + 1 = 25. The value is
            // shared by "227" through "229".
            template = new SugarTemplate();
            template.key = "227";
            template.tangliResources = "Ting_tangli02_01|Ting_tangli02_02|Ting_tangli02_03|Ting_tangli02_04|Ting_tangli02_05|Ting_tangli02_06|Ting_tangli02_07|Ting_tangli02_09";
            template.tangwanResources = "SC_beizi25";
            msData.Add(template.key, template);

            template = new SugarTemplate();
            template.key = "228";
            template.tangliResources = "Ting_tangli02_01|Ting_tangli02_02|Ting_tangli02_03|Ting_tangli02_04|Ting_tangli02_05|Ting_tangli02_06|Ting_tangli02_07|Ting_tangli02_09";
            template.tangwanResources = "SC_beizi25";
            msData.Add(template.key, template);

            template = new SugarTemplate();
            template.key = "229";
            template.tangliResources = "Ting_tangli02_01|Ting_tangli02_02|Ting_tangli02_03|Ting_tangli02_04|Ting_tangli02_05|Ting_tangli02_06|Ting_tangli02_07|Ting_tangli02_09";
            template.tangwanResources = "SC_beizi25";
            msData.Add(template.key, template);

            // SC_beizi26 covers "230" to "232", since (230 − 224) / 3 = 2.
            template = new SugarTemplate();
            template.key = "230";
            template.tangliResources = "Ting_tangli02_01|Ting_tangli02_02|Ting_tangli02_03|Ting_tangli02_04|Ting_tangli02_05|Ting_tangli02_06|Ting_tangli02_07|Ting_tangli02_09";
            template.tangwanResources = "SC_beizi26";
            msData.Add(template.key, template);

            template = new SugarTemplate();
            template.key = "231";
            template.tangliResources = "Ting_tangli02_01|Ting_tangli02_02|Ting_tangli02_03|Ting_tangli02_04|Ting_tangli02_05|Ting_tangli02_06|Ting_tangli02_07|Ting_tangli02_09";
            template.tangwanResources = "SC_beizi26";
            msData.Add(template.key, template);

            template = new SugarTemplate();
            template.key = "232";
            template.tangliResources = "Ting_tangli02_01|Ting_tangli02_02|Ting_tangli02_03|Ting_tangli02_04|Ting_tangli02_05|Ting_tangli02_06|Ting_tangli02_07|Ting_tangli02_09";
            template.tangwanResources = "SC_beizi26";
            msData.Add(template.key, template);

            // SC_beizi27 covers "233" to "235". From here on, code that needs the key for a given
            // resource name must choose among three matches for each value.
            template = new SugarTemplate();
            template.key = "233";
            template.tangliResources = "Ting_tangli02_01|Ting_tangli02_02|Ting_tangli02_03|Ting_tangli02_04|Ting_tangli02_05|Ting_tangli02_06|Ting_tangli02_07|Ting_tangli02_09";
            template.tangwanResources = "SC_beizi27";
            msData.Add(template.key, template);

            template = new SugarTemplate();
            template.key = "234";
            template.tangliResources = "Ting_tangli02_01|Ting_tangli02_02|Ting_tangli02_03|Ting_tangli02_04|Ting_tangli02_05|Ting_tangli02_06|Ting_tangli02_07|Ting_tangli02_09";
            template.tangwanResources = "SC_beizi27";
            msData.Add(template.key, template);

            template = new SugarTemplate();
            template.key = "235";
            template.tangliResources = "Ting_tangli02_01|Ting_tangli02_02|Ting_tangli02_03|Ting_tangli02_04|Ting_tangli02_05|Ting_tangli02_06|Ting_tangli02_07|Ting_tangli02_09";
            template.tangwanResources = "SC_beizi27";
            msData.Add(template.key, template);

            // SC_beizi28 group, keys "236" to "238". Each Add stores a separate object, so editing
            // one entry's value here changes only that entry.
            template = new SugarTemplate();
            template.key = "236";
            template.tangliResources = "Ting_tangli02_01|Ting_tangli02_02|Ting_tangli02_03|Ting_tangli02_04|Ting_tangli02_05|Ting_tangli02_06|Ting_tangli02_07|Ting_tangli02_09";
            template.tangwanResources = "SC_beizi28";
            msData.Add(template.key, template);

            template = new SugarTemplate();
            template.key = "237";
            template.tangliResources = "Ting_tangli02_01|Ting_tangli02_02|Ting_tangli02_03|Ting_tangli02_04|Ting_tangli02_05|Ting_tangli02_06|Ting_tangli02_07|Ting_tangli02_09";
            template.tangwanResources = "SC_beizi28";
            msData.Add(template.key, template);

            template = new SugarTemplate();
            template.key = "238";
            template.tangliResources = "Ting_tangli02_01|Ting_tangli02_02|Ting_tangli02_03|Ting_tangli02_04|Ting_tangli02_05|Ting_tangli02_06|Ting_tangli02_07|Ting_tangli02_09";
            template.tangwanResources = "SC_beizi28";
            msData.Add(template.key, template);

            // SC_beizi29 group, keys "239" to "241". As a worked check, (241 − 224) / 3 = 5 with
            // remainder 2, which gives 29.
            template = new SugarTemplate();
            template.key = "239";
            template.tangliResources = "Ting_tangli02_01|Ting_tangli02_02|Ting_tangli02_03|Ting_tangli02_04|Ting_tangli02_05|Ting_tangli02_06|Ting_tangli02_07|Ting_tangli02_09";
            template.tangwanResources = "SC_beizi29";
            msData.Add(template.key, template);

            template = new SugarTemplate();
            template.key = "240";
            template.tangliResources = "Ting_tangli02_01|Ting_tangli02_02|Ting_tangli02_03|Ting_tangli02_04|Ting_tangli02_05|Ting_tangli02_06|Ting_tangli02_07|Ting_tangli02_09";
            template.tangwanResources = "SC_beizi29";
            msData.Add(template.key, template);

            template = new SugarTemplate();
            template.key = "241";
            template.tangliResources = "Ting_tangli02_01|Ting_tangli02_02|Ting_tangli02_03|Ting_tangli02_04|Ting_tangli02_05|Ting_tangli02_06|Ting_tangli02_07|Ting_tangli02_09";
            template.tangwanResources = "SC_beizi29";
            msData.Add(template.key, template);

            // SC_beizi30 group, keys "242" to "244". Keys keep rising by one with no gaps from
            // "201" to "253".
            template = new SugarTemplate();
            template.key = "242";
            template.tangliResources = "Ting_tangli02_01|Ting_tangli02_02|Ting_tangli02_03|Ting_tangli02_04|Ting_tangli02_05|Ting_tangli02_06|Ting_tangli02_07|Ting_tangli02_09";
            template.tangwanResources = "SC_beizi30";
            msData.Add(template.key, template);

            template = new SugarTemplate();
            template.key = "243";
            template.tangliResources = "Ting_tangli02_01|Ting_tangli02_02|Ting_tangli02_03|Ting_tangli02_04|Ting_tangli02_05|Ting_tangli02_06|Ting_tangli02_07|Ting_tangli02_09";
            template.tangwanResources = "SC_beizi30";
            msData.Add(template.key, template);

            template = new SugarTemplate();
            template.key = "244";
            template.tangliResources = "Ting_tangli02_01|Ting_tangli02_02|Ting_tangli02_03|Ting_tangli02_04|Ting_tangli02_05|Ting_tangli02_06|Ting_tangli02_07|Ting_tangli02_09";
            template.tangwanResources = "SC_beizi30";
            msData.Add(template.key, template);

            // SC_beizi31 group, keys "245" to "247", since (245 − 224) / 3 = 7.
            template = new SugarTemplate();
            template.key = "245";
            template.tangliResources = "Ting_tangli02_01|Ting_tangli02_02|Ting_tangli02_03|Ting_tangli02_04|Ting_tangli02_05|Ting_tangli02_06|Ting_tangli02_07|Ting_tangli02_09";
            template.tangwanResources = "SC_beizi31";
            msData.Add(template.key, template);

            template = new SugarTemplate();
            template.key = "246";
            template.tangliResources = "Ting_tangli02_01|Ting_tangli02_02|Ting_tangli02_03|Ting_tangli02_04|Ting_tangli02_05|Ting_tangli02_06|Ting_tangli02_07|Ting_tangli02_09";
            template.tangwanResources = "SC_beizi31";
            msData.Add(template.key, template);

            template = new SugarTemplate();
            template.key = "247";
            template.tangliResources = "Ting_tangli02_01|Ting_tangli02_02|Ting_tangli02_03|Ting_tangli02_04|Ting_tangli02_05|Ting_tangli02_06|Ting_tangli02_07|Ting_tangli02_09";
            template.tangwanResources = "SC_beizi31";
            msData.Add(template.key, template);

            // SC_beizi32 group, keys "248" to "250": (248 − 224) / 3 = 8, and 24 + 8 = 32.
            template = new SugarTemplate();
            template.key = "248";
            template.tangliResources = "Ting_tangli02_01|Ting_tangli02_02|Ting_tangli02_03|Ting_tangli02_04|Ting_tangli02_05|Ting_tangli02_06|Ting_tangli02_07|Ting_tangli02_09";
            template.tangwanResources = "SC_beizi32";
            msData.Add(template.key, template);

            template = new SugarTemplate();
            template.key = "249";
            template.tangliResources = "Ting_tangli02_01|Ting_tangli02_02|Ting_tangli02_03|Ting_tangli02_04|Ting_tangli02_05|Ting_tangli02_06|Ting_tangli02_07|Ting_tangli02_09";
            template.tangwanResources = "SC_beizi32";
            msData.Add(template.key, template);

            template = new SugarTemplate();
            template.key = "250";
            template.tangliResources = "Ting_tangli02_01|Ting_tangli02_02|Ting_tangli02_03|Ting_tangli02_04|Ting_tangli02_05|Ting_tangli02_06|Ting_tangli02_07|Ting_tangli02_09";
            template.tangwanResources = "SC_beizi32";
            msData.Add(template.key, template);

            // Final group, SC_beizi33 for "251" to "253"; 33 is the highest SC_beizi number in the
            // table.
            template = new SugarTemplate();
            template.key = "251";
            template.tangliResources = "Ting_tangli02_01|Ting_tangli02_02|Ting_tangli02_03|Ting_tangli02_04|Ting_tangli02_05|Ting_tangli02_06|Ting_tangli02_07|Ting_tangli02_09";
            template.tangwanResources = "SC_beizi33";
            msData.Add(template.key, template);

            template = new SugarTemplate();
            template.key = "252";
            template.tangliResources = "Ting_tangli02_01|Ting_tangli02_02|Ting_tangli02_03|Ting_tangli02_04|Ting_tangli02_05|Ting_tangli02_06|Ting_tangli02_07|Ting_tangli02_09";
            template.tangwanResources = "SC_beizi33";
            msData.Add(template.key, template);

            // This is the last of the 53 entries, so Tem("254") or Tem(254) finds nothing and
            // returns null.
            template = new SugarTemplate();
            template.key = "253";
            template.tangliResources = "Ting_tangli02_01|Ting_tangli02_02|Ting_tangli02_03|Ting_tangli02_04|Ting_tangli02_05|Ting_tangli02_06|Ting_tangli02_07|Ting_tangli02_09";
            template.tangwanResources = "SC_beizi33";
            msData.Add(template.key, template);

        }

        // Returns the same dictionary object on every call, so all callers share one table. Adding
        // or removing entries through it changes what Tem and Lis report.
        return msData;
    }

    /// <summary>
    /// Builds the lookup key by joining each argument's ToString with ':'. No key here contains a
    /// ':', so any call with two or more arguments returns null. keys[0] is read before any check,
    /// so Tem() with no arguments throws IndexOutOfRangeException.
    /// </summary>
    public static SugarTemplate Tem(params object[] keys)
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

        SugarTemplate template;

        // TryGetValue turns a missing key into the null return below, instead of the
        // KeyNotFoundException the indexer would throw.
        if (msData.TryGetValue(builder.ToString(), out template))
        {
            return template;
        }

        return null;
    }

    /// <summary>
    /// The table is static, so one table serves the whole program. It stays empty until the first
    /// Dic, Tem or Lis call.
    /// </summary>
    protected static Dictionary<string, SugarTemplate> msData = new Dictionary<string, SugarTemplate>();
    /// <summary>
    /// This flag is set once and never cleared in this class, so the table is built at most once.
    /// </summary>
    protected static bool msIsInit = false;

}
