/*
 * Static lookup table mapping string keys to tube resource names, built lazily on first access.
 * Dic fills msData once with sixteen fixed entries keyed "101" to "116". Lis and Tem both call Dic
 * first, so callers need no setup. Tem joins its keys with ':' and looks for an exact match, while
 * Lis returns every entry whose key begins with the joined prefix.
 */
using System;
using System.Collections.Generic;
using System.Text;

public class TubeTemplate
{
	/// <summary>
	/// Each key is followed by ':', and each stored key gets ':' appended too, so a match must end
	/// on a segment boundary. For example, Lis(10) builds "10:", and "101:" does not start with it,
	/// so nothing matches; Lis(101) matches only "101". With no keys the prefix is empty and every
	/// entry is returned, in dictionary order.
	/// </summary>
	public static List<TubeTemplate> Lis(params object[] keys)
	{
		TubeTemplate.Dic();
		string text = string.Empty;
		foreach (object obj in keys)
		{
			text = text + obj + ":";
		}
		List<TubeTemplate> list = new List<TubeTemplate>();
		foreach (KeyValuePair<string, TubeTemplate> keyValuePair in TubeTemplate.msData)
		{
			if ((keyValuePair.Key + ":").StartsWith(text))
			{
				list.Add(keyValuePair.Value);
			}
		}
		return list;
	}

	public static Dictionary<string, TubeTemplate> Dic()
	{
		if (!TubeTemplate.msIsInit)
		{
			// The flag is set on the first call, so later calls skip the Adds. Adding the same key
			// again would make Dictionary.Add throw ArgumentException.
			TubeTemplate.msIsInit = true;
			TubeTemplate tubeTemplate = new TubeTemplate();
			tubeTemplate.key = "101";
			tubeTemplate.resources = "Ting01_01";
			TubeTemplate.msData.Add(tubeTemplate.key, tubeTemplate);
			tubeTemplate = new TubeTemplate();
			tubeTemplate.key = "102";
			tubeTemplate.resources = "Ting01_02";
			TubeTemplate.msData.Add(tubeTemplate.key, tubeTemplate);
			tubeTemplate = new TubeTemplate();
			tubeTemplate.key = "103";
			tubeTemplate.resources = "Ting01_03";
			TubeTemplate.msData.Add(tubeTemplate.key, tubeTemplate);
			tubeTemplate = new TubeTemplate();
			tubeTemplate.key = "104";
			tubeTemplate.resources = "Ting01_04";
			TubeTemplate.msData.Add(tubeTemplate.key, tubeTemplate);
			tubeTemplate = new TubeTemplate();
			tubeTemplate.key = "105";
			tubeTemplate.resources = "Ting01_05";
			TubeTemplate.msData.Add(tubeTemplate.key, tubeTemplate);
			tubeTemplate = new TubeTemplate();
			tubeTemplate.key = "106";
			tubeTemplate.resources = "Ting01_06";
			TubeTemplate.msData.Add(tubeTemplate.key, tubeTemplate);
			tubeTemplate = new TubeTemplate();
			tubeTemplate.key = "107";
			tubeTemplate.resources = "Ting01_07";
			TubeTemplate.msData.Add(tubeTemplate.key, tubeTemplate);
			tubeTemplate = new TubeTemplate();
			tubeTemplate.key = "108";
			tubeTemplate.resources = "Ting01_08";
			TubeTemplate.msData.Add(tubeTemplate.key, tubeTemplate);
			tubeTemplate = new TubeTemplate();
			tubeTemplate.key = "109";
			tubeTemplate.resources = "Ting01_09";
			TubeTemplate.msData.Add(tubeTemplate.key, tubeTemplate);
			tubeTemplate = new TubeTemplate();
			tubeTemplate.key = "110";
			tubeTemplate.resources = "Ting01_10";
			TubeTemplate.msData.Add(tubeTemplate.key, tubeTemplate);
			tubeTemplate = new TubeTemplate();
			tubeTemplate.key = "111";
			tubeTemplate.resources = "Ting01_11";
			TubeTemplate.msData.Add(tubeTemplate.key, tubeTemplate);
			tubeTemplate = new TubeTemplate();
			tubeTemplate.key = "112";
			tubeTemplate.resources = "Ting01_12";
			TubeTemplate.msData.Add(tubeTemplate.key, tubeTemplate);
			tubeTemplate = new TubeTemplate();
			tubeTemplate.key = "113";
			tubeTemplate.resources = "Ting01_13";
			TubeTemplate.msData.Add(tubeTemplate.key, tubeTemplate);
			tubeTemplate = new TubeTemplate();
			tubeTemplate.key = "114";
			tubeTemplate.resources = "Ting01_14";
			TubeTemplate.msData.Add(tubeTemplate.key, tubeTemplate);
			tubeTemplate = new TubeTemplate();
			tubeTemplate.key = "115";
			tubeTemplate.resources = "Ting01_15";
			TubeTemplate.msData.Add(tubeTemplate.key, tubeTemplate);
			tubeTemplate = new TubeTemplate();
			tubeTemplate.key = "116";
			tubeTemplate.resources = "Ting01_16";
			TubeTemplate.msData.Add(tubeTemplate.key, tubeTemplate);
		}
		return TubeTemplate.msData;
	}

	/// <summary>
	/// Needs at least one key: an empty call throws IndexOutOfRangeException at keys[0]. Extra keys
	/// are joined with ':', so Tem(1, 2) looks up "1:2". An int such as 105 becomes "105" and finds
	/// resource "Ting01_05". An unknown key returns null rather than throwing.
	/// </summary>
	public static TubeTemplate Tem(params object[] keys)
	{
		TubeTemplate.Dic();
		StringBuilder stringBuilder = new StringBuilder(keys[0].ToString());
		if (keys.Length > 1)
		{
			for (int i = 1; i < keys.Length; i++)
			{
				stringBuilder.Append(":").Append(keys[i].ToString());
			}
		}
		TubeTemplate result;
		if (TubeTemplate.msData.TryGetValue(stringBuilder.ToString(), out result))
		{
			return result;
		}
		return null;
	}

	public string key;

	public string resources;

	/// <summary>
	/// Static and shared by every caller; within this class only Dic adds to it.
	/// </summary>
	protected static Dictionary<string, TubeTemplate> msData = new Dictionary<string, TubeTemplate>();

	protected static bool msIsInit = false;
}
