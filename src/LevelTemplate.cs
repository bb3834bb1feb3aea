/*
 * Holds a fixed table of 100 level records in a static dictionary keyed by strings, and offers
 * lookups over it. Dic fills the dictionary the first time it is called and returns the same
 * shared instance every time after that. Lis and Tem each call Dic first, so callers never need to
 * set up the table before using either lookup. Tem joins its arguments with colons into one exact
 * key and returns the matching record or null. Lis builds a colon-terminated prefix from its
 * arguments and returns every record whose key, with a colon appended, starts with that prefix.
 */
using System;
using System.Collections.Generic;
using System.Text;

/// <summary>
/// One record per level, with plain public string fields that the static table fills in. Records
/// are built only inside Dic and handed out by reference, so a change to a field through any
/// returned object is seen by every later caller.
/// </summary>
public class LevelTemplate
{
	/// <summary>
	/// Shared store for all records, keyed by the same string held in each record's key field. It
	/// starts empty and stays empty until Dic runs its fill block. Dic returns this very instance,
	/// so any entry a caller adds or removes also changes what Lis and Tem return afterwards.
	/// </summary>
	protected static Dictionary<string, LevelTemplate> msData = new Dictionary<string, LevelTemplate>();
	/// <summary>
	/// Guard for the one-time fill in Dic. It becomes true just before the first record is added
	/// and is never reset, so the fill block runs at most once for the life of the process.
	/// </summary>
	protected static bool msIsInit = false;
	/// <summary>
	/// Lookup key, always the same string used as the dictionary key when the record is added. In
	/// the shown data it is a decimal number from "1" to "100", and Tem and Lis match against this
	/// string.
	/// </summary>
	public string key;
	/// <summary>
	/// In the shown entries this is always "Level" followed by the key, for example "Level7" for
	/// key "7".
	/// </summary>
	public string leveldata;
	/// <summary>
	/// Name string paired with picture2: in each shown entry both share a stem and end in "_1" and
	/// "_2" respectively. The same stem is reused across several levels.
	/// </summary>
	public string picture1;
	public string picture2;
	/// <summary>
	/// Both this and startext come from small pools of fixed strings that repeat through the table.
	/// Neither is parsed anywhere in this class.
	/// </summary>
	public string text;
	public string startext;
	/// <summary>
	/// Leaves every field null. Only Dic sets the fields, one by one, after construction.
	/// </summary>
	public LevelTemplate()
	{
	}
	/// <summary>
	/// Returns every record whose key falls under the colon-joined prefix built from keys. Calling
	/// Dic first guarantees the table is filled even if Lis is the first call made. The result is a
	/// new list, but its items are the shared record objects, so the list can be changed without
	/// touching the table while the records themselves cannot.
	/// </summary>
	public static List<LevelTemplate> Lis(params object[] keys)
	{
		LevelTemplate.Dic();
		// The prefix starts empty, so a call with no arguments keeps the empty prefix and every
		// record matches. In that case the result holds all 100 entries.
		string text = string.Empty;
		// Each argument is turned into text with ToString and followed by a colon. Arguments 4 and
		// 2 give the prefix "4:2:". A null argument makes ToString throw a NullReferenceException
		// before any matching is done.
		foreach (object obj in keys)
		{
			text = text + obj.ToString() + ":";
		}
		List<LevelTemplate> list = new List<LevelTemplate>();
		// Walks the whole dictionary, so the cost grows with the table size. The result comes out
		// in the order the dictionary yields its entries, not in numeric key order.
		foreach (KeyValuePair<string, LevelTemplate> keyValuePair in LevelTemplate.msData)
		{
			// A colon is added to each key before the test so that a prefix only matches whole
			// colon-separated parts. For Lis(1) the prefix is "1:". Key "1" becomes "1:" and
			// matches, while key "10" becomes "10:" and fails at its second character, so "10"
			// through "19" and "100" are not picked up. None of the shown keys contains a colon.
			// That means one argument matches at most one record and two or more arguments match
			// none.
			if ((keyValuePair.Key + ":").StartsWith(text))
			{
				list.Add(keyValuePair.Value);
			}
		}
		return list;
	}
	/// <summary>
	/// Fills the table on first use and returns the live shared dictionary on every call. Lis and
	/// Tem both call it for that side effect, so any code reading msData directly must call Dic
	/// first or it will see an empty dictionary.
	/// </summary>
	public static Dictionary<string, LevelTemplate> Dic()
	{
		if (!LevelTemplate.msIsInit)
		{
			// The flag is set before any record is added, so a second call made after this point
			// skips the whole block and returns whatever the dictionary holds at that moment.
			LevelTemplate.msIsInit = true;
			// Each entry follows the same steps: create a new record, set its six fields, then add
			// it under its own key. Adding a record whose key already exists makes Dictionary.Add
			// throw ArgumentException. Any new entry therefore needs a key not used elsewhere in
			// this block, which holds keys "1" to "100".
			LevelTemplate levelTemplate = new LevelTemplate();
			levelTemplate.key = "1";
			levelTemplate.leveldata = "Level1";
			levelTemplate.picture1 = "man10_1";
			levelTemplate.picture2 = "man10_2";
			levelTemplate.text = "我喜欢！";
			levelTemplate.startext = "好期待~！";
			// The dictionary key is read from the record's key field, so the two always agree.
			// Changing one without the other cannot happen through this code path.
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			// The local variable is reused for the next record. Each one is a new object, so the
			// record already added under "1" is not changed by the assignments that follow.
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "2";
			levelTemplate.leveldata = "Level2";
			levelTemplate.picture1 = "man09_1";
			levelTemplate.picture2 = "man09_2";
			// The text values repeat in a run of nine. The pool starts again at key 10, which
			// carries the same text as key 1.
			levelTemplate.text = "做得好！";
			// The startext values repeat in a run of five. Key 6 carries the same startext as key
			// 1, and key 7 the same as key 2.
			levelTemplate.startext = "请快一点~";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "3";
			levelTemplate.leveldata = "Level3";
			levelTemplate.picture1 = "man06_1";
			levelTemplate.picture2 = "man06_2";
			levelTemplate.text = "真棒！";
			levelTemplate.startext = "等不及想尝尝了！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "4";
			levelTemplate.leveldata = "Level4";
			levelTemplate.picture1 = "man11_1";
			levelTemplate.picture2 = "man11_2";
			levelTemplate.text = "太好了！";
			levelTemplate.startext = "看起来很诱人！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "5";
			levelTemplate.leveldata = "Level5";
			levelTemplate.picture1 = "man17_1";
			levelTemplate.picture2 = "man17_2";
			levelTemplate.text = "好漂亮！";
			levelTemplate.startext = "一定很美味~！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "6";
			levelTemplate.leveldata = "Level6";
			levelTemplate.picture1 = "man02_1";
			levelTemplate.picture2 = "man02_2";
			levelTemplate.text = "美味~！";
			levelTemplate.startext = "好期待~！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "7";
			levelTemplate.leveldata = "Level7";
			levelTemplate.picture1 = "man12_1";
			levelTemplate.picture2 = "man12_2";
			levelTemplate.text = "真好吃！";
			levelTemplate.startext = "请快一点~";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "8";
			levelTemplate.leveldata = "Level8";
			levelTemplate.picture1 = "man08_1";
			levelTemplate.picture2 = "man08_2";
			levelTemplate.text = "不可思议的味道！";
			levelTemplate.startext = "等不及想尝尝了！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "9";
			levelTemplate.leveldata = "Level9";
			levelTemplate.picture1 = "man04_1";
			levelTemplate.picture2 = "man04_2";
			levelTemplate.text = "哇~！";
			levelTemplate.startext = "看起来很诱人！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			// Key "10" is the first two-character key. Because of the colon test in Lis, a prefix
			// built from 1 does not reach it, and only an argument whose text is "10" does.
			levelTemplate.key = "10";
			levelTemplate.leveldata = "Level10";
			levelTemplate.picture1 = "man18_1";
			levelTemplate.picture2 = "man18_2";
			levelTemplate.text = "我喜欢！";
			levelTemplate.startext = "一定很美味~！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "11";
			levelTemplate.leveldata = "Level11";
			levelTemplate.picture1 = "man01_1";
			levelTemplate.picture2 = "man01_2";
			levelTemplate.text = "做得好！";
			levelTemplate.startext = "好期待~！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "12";
			levelTemplate.leveldata = "Level12";
			levelTemplate.picture1 = "man05_1";
			levelTemplate.picture2 = "man05_2";
			levelTemplate.text = "真棒！";
			levelTemplate.startext = "请快一点~";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "13";
			levelTemplate.leveldata = "Level13";
			levelTemplate.picture1 = "man07_1";
			levelTemplate.picture2 = "man07_2";
			levelTemplate.text = "太好了！";
			levelTemplate.startext = "等不及想尝尝了！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "14";
			levelTemplate.leveldata = "Level14";
			levelTemplate.picture1 = "man03_1";
			levelTemplate.picture2 = "man03_2";
			levelTemplate.text = "好漂亮！";
			levelTemplate.startext = "看起来很诱人！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "15";
			levelTemplate.leveldata = "Level15";
			// The picture stem of key 1 comes back here for key 15, so several levels share one
			// picture pair. Code that looks a level up by picture name cannot expect a unique
			// result.
			levelTemplate.picture1 = "man10_1";
			levelTemplate.picture2 = "man10_2";
			levelTemplate.text = "美味~！";
			levelTemplate.startext = "一定很美味~！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "16";
			levelTemplate.leveldata = "Level16";
			levelTemplate.picture1 = "man09_1";
			levelTemplate.picture2 = "man09_2";
			levelTemplate.text = "真好吃！";
			levelTemplate.startext = "好期待~！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "17";
			levelTemplate.leveldata = "Level17";
			levelTemplate.picture1 = "man17_1";
			levelTemplate.picture2 = "man17_2";
			levelTemplate.text = "不可思议的味道！";
			levelTemplate.startext = "请快一点~";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "18";
			levelTemplate.leveldata = "Level18";
			levelTemplate.picture1 = "man06_1";
			levelTemplate.picture2 = "man06_2";
			levelTemplate.text = "哇~！";
			levelTemplate.startext = "等不及想尝尝了！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "19";
			levelTemplate.leveldata = "Level19";
			levelTemplate.picture1 = "man11_1";
			levelTemplate.picture2 = "man11_2";
			levelTemplate.text = "我喜欢！";
			levelTemplate.startext = "看起来很诱人！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "20";
			levelTemplate.leveldata = "Level20";
			// This stem has not been used by any earlier key. New stems appear at scattered points
			// in the table, not in numeric order.
			levelTemplate.picture1 = "man15_1";
			levelTemplate.picture2 = "man15_2";
			levelTemplate.text = "做得好！";
			levelTemplate.startext = "一定很美味~！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "21";
			levelTemplate.leveldata = "Level21";
			levelTemplate.picture1 = "man02_1";
			levelTemplate.picture2 = "man02_2";
			levelTemplate.text = "真棒！";
			levelTemplate.startext = "好期待~！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "22";
			levelTemplate.leveldata = "Level22";
			levelTemplate.picture1 = "man12_1";
			levelTemplate.picture2 = "man12_2";
			levelTemplate.text = "太好了！";
			levelTemplate.startext = "请快一点~";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "23";
			levelTemplate.leveldata = "Level23";
			levelTemplate.picture1 = "man08_1";
			levelTemplate.picture2 = "man08_2";
			levelTemplate.text = "好漂亮！";
			levelTemplate.startext = "等不及想尝尝了！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "24";
			levelTemplate.leveldata = "Level24";
			levelTemplate.picture1 = "man04_1";
			levelTemplate.picture2 = "man04_2";
			levelTemplate.text = "美味~！";
			levelTemplate.startext = "看起来很诱人！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "25";
			levelTemplate.leveldata = "Level25";
			levelTemplate.picture1 = "man01_1";
			levelTemplate.picture2 = "man01_2";
			levelTemplate.text = "真好吃！";
			levelTemplate.startext = "一定很美味~！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "26";
			levelTemplate.leveldata = "Level26";
			levelTemplate.picture1 = "man05_1";
			levelTemplate.picture2 = "man05_2";
			levelTemplate.text = "不可思议的味道！";
			levelTemplate.startext = "好期待~！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "27";
			levelTemplate.leveldata = "Level27";
			levelTemplate.picture1 = "man18_1";
			levelTemplate.picture2 = "man18_2";
			levelTemplate.text = "哇~！";
			levelTemplate.startext = "请快一点~";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "28";
			levelTemplate.leveldata = "Level28";
			levelTemplate.picture1 = "man07_1";
			levelTemplate.picture2 = "man07_2";
			levelTemplate.text = "我喜欢！";
			levelTemplate.startext = "等不及想尝尝了！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "29";
			levelTemplate.leveldata = "Level29";
			levelTemplate.picture1 = "man03_1";
			levelTemplate.picture2 = "man03_2";
			levelTemplate.text = "做得好！";
			levelTemplate.startext = "看起来很诱人！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "30";
			levelTemplate.leveldata = "Level30";
			levelTemplate.picture1 = "man10_1";
			levelTemplate.picture2 = "man10_2";
			levelTemplate.text = "真棒！";
			levelTemplate.startext = "一定很美味~！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "31";
			levelTemplate.leveldata = "Level31";
			levelTemplate.picture1 = "man16_1";
			levelTemplate.picture2 = "man16_2";
			levelTemplate.text = "太好了！";
			levelTemplate.startext = "好期待~！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "32";
			levelTemplate.leveldata = "Level32";
			levelTemplate.picture1 = "man09_1";
			levelTemplate.picture2 = "man09_2";
			levelTemplate.text = "好漂亮！";
			levelTemplate.startext = "请快一点~";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "33";
			levelTemplate.leveldata = "Level33";
			levelTemplate.picture1 = "man06_1";
			levelTemplate.picture2 = "man06_2";
			levelTemplate.text = "美味~！";
			levelTemplate.startext = "等不及想尝尝了！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "34";
			levelTemplate.leveldata = "Level34";
			levelTemplate.picture1 = "man11_1";
			levelTemplate.picture2 = "man11_2";
			levelTemplate.text = "真好吃！";
			levelTemplate.startext = "看起来很诱人！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "35";
			levelTemplate.leveldata = "Level35";
			levelTemplate.picture1 = "man02_1";
			levelTemplate.picture2 = "man02_2";
			// Still in step with both repeating pools: 35 is 8 past a multiple of 9 (27), so it
			// takes the eighth text, the same as key 8. It is also 0 past a multiple of 5, so it
			// takes the fifth startext, the same as key 5.
			levelTemplate.text = "不可思议的味道！";
			levelTemplate.startext = "一定很美味~！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "36";
			levelTemplate.leveldata = "Level36";
			levelTemplate.picture1 = "man12_1";
			levelTemplate.picture2 = "man12_2";
			levelTemplate.text = "哇~！";
			levelTemplate.startext = "好期待~！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "37";
			levelTemplate.leveldata = "Level37";
			levelTemplate.picture1 = "man15_1";
			levelTemplate.picture2 = "man15_2";
			levelTemplate.text = "我喜欢！";
			levelTemplate.startext = "请快一点~";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "38";
			levelTemplate.leveldata = "Level38";
			levelTemplate.picture1 = "man08_1";
			levelTemplate.picture2 = "man08_2";
			levelTemplate.text = "做得好！";
			levelTemplate.startext = "等不及想尝尝了！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "39";
			levelTemplate.leveldata = "Level39";
			levelTemplate.picture1 = "man04_1";
			levelTemplate.picture2 = "man04_2";
			levelTemplate.text = "真棒！";
			levelTemplate.startext = "看起来很诱人！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "40";
			levelTemplate.leveldata = "Level40";
			levelTemplate.picture1 = "man01_1";
			levelTemplate.picture2 = "man01_2";
			levelTemplate.text = "太好了！";
			levelTemplate.startext = "一定很美味~！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "41";
			levelTemplate.leveldata = "Level41";
			levelTemplate.picture1 = "man05_1";
			levelTemplate.picture2 = "man05_2";
			levelTemplate.text = "好漂亮！";
			levelTemplate.startext = "好期待~！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "42";
			levelTemplate.leveldata = "Level42";
			levelTemplate.picture1 = "man07_1";
			levelTemplate.picture2 = "man07_2";
			levelTemplate.text = "美味~！";
			levelTemplate.startext = "请快一点~";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "43";
			levelTemplate.leveldata = "Level43";
			levelTemplate.picture1 = "man03_1";
			levelTemplate.picture2 = "man03_2";
			levelTemplate.text = "真好吃！";
			levelTemplate.startext = "等不及想尝尝了！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "44";
			levelTemplate.leveldata = "Level44";
			levelTemplate.picture1 = "man10_1";
			levelTemplate.picture2 = "man10_2";
			levelTemplate.text = "不可思议的味道！";
			levelTemplate.startext = "看起来很诱人！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "45";
			levelTemplate.leveldata = "Level45";
			levelTemplate.picture1 = "man14_1";
			levelTemplate.picture2 = "man14_2";
			levelTemplate.text = "哇~！";
			levelTemplate.startext = "一定很美味~！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "46";
			levelTemplate.leveldata = "Level46";
			levelTemplate.picture1 = "man09_1";
			levelTemplate.picture2 = "man09_2";
			levelTemplate.text = "我喜欢！";
			levelTemplate.startext = "好期待~！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "47";
			levelTemplate.leveldata = "Level47";
			levelTemplate.picture1 = "man06_1";
			levelTemplate.picture2 = "man06_2";
			levelTemplate.text = "做得好！";
			levelTemplate.startext = "请快一点~";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "48";
			levelTemplate.leveldata = "Level48";
			levelTemplate.picture1 = "man11_1";
			levelTemplate.picture2 = "man11_2";
			levelTemplate.text = "真棒！";
			levelTemplate.startext = "等不及想尝尝了！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "49";
			levelTemplate.leveldata = "Level49";
			levelTemplate.picture1 = "man02_1";
			levelTemplate.picture2 = "man02_2";
			levelTemplate.text = "太好了！";
			levelTemplate.startext = "看起来很诱人！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "50";
			levelTemplate.leveldata = "Level50";
			levelTemplate.picture1 = "man17_1";
			levelTemplate.picture2 = "man17_2";
			levelTemplate.text = "好漂亮！";
			levelTemplate.startext = "一定很美味~！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "51";
			levelTemplate.leveldata = "Level51";
			levelTemplate.picture1 = "man12_1";
			levelTemplate.picture2 = "man12_2";
			levelTemplate.text = "美味~！";
			levelTemplate.startext = "好期待~！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "52";
			levelTemplate.leveldata = "Level52";
			levelTemplate.picture1 = "man08_1";
			levelTemplate.picture2 = "man08_2";
			levelTemplate.text = "真好吃！";
			levelTemplate.startext = "请快一点~";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "53";
			levelTemplate.leveldata = "Level53";
			levelTemplate.picture1 = "man04_1";
			levelTemplate.picture2 = "man04_2";
			levelTemplate.text = "不可思议的味道！";
			levelTemplate.startext = "等不及想尝尝了！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "54";
			levelTemplate.leveldata = "Level54";
			levelTemplate.picture1 = "man01_1";
			levelTemplate.picture2 = "man01_2";
			levelTemplate.text = "哇~！";
			levelTemplate.startext = "看起来很诱人！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "55";
			levelTemplate.leveldata = "Level55";
			levelTemplate.picture1 = "man05_1";
			levelTemplate.picture2 = "man05_2";
			levelTemplate.text = "我喜欢！";
			levelTemplate.startext = "一定很美味~！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "56";
			levelTemplate.leveldata = "Level56";
			levelTemplate.picture1 = "man14_1";
			levelTemplate.picture2 = "man14_2";
			levelTemplate.text = "做得好！";
			levelTemplate.startext = "好期待~！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "57";
			levelTemplate.leveldata = "Level57";
			levelTemplate.picture1 = "man07_1";
			levelTemplate.picture2 = "man07_2";
			levelTemplate.text = "真棒！";
			levelTemplate.startext = "请快一点~";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "58";
			levelTemplate.leveldata = "Level58";
			levelTemplate.picture1 = "man03_1";
			levelTemplate.picture2 = "man03_2";
			levelTemplate.text = "太好了！";
			levelTemplate.startext = "等不及想尝尝了！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "59";
			levelTemplate.leveldata = "Level59";
			levelTemplate.picture1 = "man10_1";
			levelTemplate.picture2 = "man10_2";
			levelTemplate.text = "好漂亮！";
			levelTemplate.startext = "看起来很诱人！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "60";
			levelTemplate.leveldata = "Level60";
			// First use of this stem. It appears again only at key 85 among the shown entries.
			levelTemplate.picture1 = "man22_1";
			levelTemplate.picture2 = "man22_2";
			levelTemplate.text = "美味~！";
			levelTemplate.startext = "一定很美味~！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "61";
			levelTemplate.leveldata = "Level61";
			levelTemplate.picture1 = "man09_1";
			levelTemplate.picture2 = "man09_2";
			levelTemplate.text = "真好吃！";
			levelTemplate.startext = "好期待~！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "62";
			levelTemplate.leveldata = "Level62";
			levelTemplate.picture1 = "man06_1";
			levelTemplate.picture2 = "man06_2";
			levelTemplate.text = "不可思议的味道！";
			levelTemplate.startext = "请快一点~";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "63";
			levelTemplate.leveldata = "Level63";
			levelTemplate.picture1 = "man18_1";
			levelTemplate.picture2 = "man18_2";
			levelTemplate.text = "哇~！";
			levelTemplate.startext = "等不及想尝尝了！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "64";
			levelTemplate.leveldata = "Level64";
			levelTemplate.picture1 = "man11_1";
			levelTemplate.picture2 = "man11_2";
			levelTemplate.text = "我喜欢！";
			levelTemplate.startext = "看起来很诱人！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "65";
			levelTemplate.leveldata = "Level65";
			levelTemplate.picture1 = "man02_1";
			levelTemplate.picture2 = "man02_2";
			levelTemplate.text = "做得好！";
			levelTemplate.startext = "一定很美味~！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "66";
			levelTemplate.leveldata = "Level66";
			levelTemplate.picture1 = "man12_1";
			levelTemplate.picture2 = "man12_2";
			levelTemplate.text = "真棒！";
			levelTemplate.startext = "好期待~！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "67";
			levelTemplate.leveldata = "Level67";
			levelTemplate.picture1 = "man15_1";
			levelTemplate.picture2 = "man15_2";
			levelTemplate.text = "太好了！";
			levelTemplate.startext = "请快一点~";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "68";
			levelTemplate.leveldata = "Level68";
			levelTemplate.picture1 = "man08_1";
			levelTemplate.picture2 = "man08_2";
			levelTemplate.text = "好漂亮！";
			levelTemplate.startext = "等不及想尝尝了！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "69";
			levelTemplate.leveldata = "Level69";
			levelTemplate.picture1 = "man04_1";
			levelTemplate.picture2 = "man04_2";
			levelTemplate.text = "美味~！";
			levelTemplate.startext = "看起来很诱人！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "70";
			levelTemplate.leveldata = "Level70";
			levelTemplate.picture1 = "man01_1";
			levelTemplate.picture2 = "man01_2";
			levelTemplate.text = "真好吃！";
			levelTemplate.startext = "一定很美味~！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "71";
			levelTemplate.leveldata = "Level71";
			levelTemplate.picture1 = "man17_1";
			levelTemplate.picture2 = "man17_2";
			levelTemplate.text = "不可思议的味道！";
			levelTemplate.startext = "好期待~！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "72";
			levelTemplate.leveldata = "Level72";
			levelTemplate.picture1 = "man05_1";
			levelTemplate.picture2 = "man05_2";
			levelTemplate.text = "哇~！";
			levelTemplate.startext = "请快一点~";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "73";
			levelTemplate.leveldata = "Level73";
			levelTemplate.picture1 = "man16_1";
			levelTemplate.picture2 = "man16_2";
			levelTemplate.text = "我喜欢！";
			levelTemplate.startext = "等不及想尝尝了！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "74";
			levelTemplate.leveldata = "Level74";
			levelTemplate.picture1 = "man07_1";
			levelTemplate.picture2 = "man07_2";
			levelTemplate.text = "做得好！";
			levelTemplate.startext = "看起来很诱人！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "75";
			levelTemplate.leveldata = "Level75";
			levelTemplate.picture1 = "man03_1";
			levelTemplate.picture2 = "man03_2";
			levelTemplate.text = "真棒！";
			levelTemplate.startext = "一定很美味~！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "76";
			levelTemplate.leveldata = "Level76";
			// First use of this stem. It appears again for key 98.
			levelTemplate.picture1 = "man21_1";
			levelTemplate.picture2 = "man21_2";
			levelTemplate.text = "太好了！";
			levelTemplate.startext = "好期待~！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "77";
			levelTemplate.leveldata = "Level77";
			levelTemplate.picture1 = "man10_1";
			levelTemplate.picture2 = "man10_2";
			levelTemplate.text = "好漂亮！";
			levelTemplate.startext = "请快一点~";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "78";
			levelTemplate.leveldata = "Level78";
			levelTemplate.picture1 = "man09_1";
			levelTemplate.picture2 = "man09_2";
			levelTemplate.text = "美味~！";
			levelTemplate.startext = "等不及想尝尝了！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "79";
			levelTemplate.leveldata = "Level79";
			levelTemplate.picture1 = "man14_1";
			levelTemplate.picture2 = "man14_2";
			levelTemplate.text = "真好吃！";
			levelTemplate.startext = "看起来很诱人！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "80";
			levelTemplate.leveldata = "Level80";
			levelTemplate.picture1 = "man06_1";
			levelTemplate.picture2 = "man06_2";
			levelTemplate.text = "不可思议的味道！";
			levelTemplate.startext = "一定很美味~！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "81";
			levelTemplate.leveldata = "Level81";
			levelTemplate.picture1 = "man17_1";
			levelTemplate.picture2 = "man17_2";
			levelTemplate.text = "哇~！";
			levelTemplate.startext = "好期待~！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "82";
			levelTemplate.leveldata = "Level82";
			levelTemplate.picture1 = "man11_1";
			levelTemplate.picture2 = "man11_2";
			levelTemplate.text = "我喜欢！";
			levelTemplate.startext = "请快一点~";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "83";
			levelTemplate.leveldata = "Level83";
			levelTemplate.picture1 = "man02_1";
			levelTemplate.picture2 = "man02_2";
			levelTemplate.text = "做得好！";
			levelTemplate.startext = "等不及想尝尝了！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "84";
			levelTemplate.leveldata = "Level84";
			levelTemplate.picture1 = "man18_1";
			levelTemplate.picture2 = "man18_2";
			levelTemplate.text = "真棒！";
			levelTemplate.startext = "看起来很诱人！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "85";
			levelTemplate.leveldata = "Level85";
			levelTemplate.picture1 = "man22_1";
			levelTemplate.picture2 = "man22_2";
			levelTemplate.text = "太好了！";
			levelTemplate.startext = "一定很美味~！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "86";
			levelTemplate.leveldata = "Level86";
			levelTemplate.picture1 = "man12_1";
			levelTemplate.picture2 = "man12_2";
			levelTemplate.text = "好漂亮！";
			levelTemplate.startext = "好期待~！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "87";
			levelTemplate.leveldata = "Level87";
			levelTemplate.picture1 = "man08_1";
			levelTemplate.picture2 = "man08_2";
			levelTemplate.text = "美味~！";
			levelTemplate.startext = "请快一点~";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "88";
			levelTemplate.leveldata = "Level88";
			levelTemplate.picture1 = "man04_1";
			levelTemplate.picture2 = "man04_2";
			levelTemplate.text = "真好吃！";
			levelTemplate.startext = "等不及想尝尝了！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "89";
			levelTemplate.leveldata = "Level89";
			levelTemplate.picture1 = "man14_1";
			levelTemplate.picture2 = "man14_2";
			levelTemplate.text = "不可思议的味道！";
			levelTemplate.startext = "看起来很诱人！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "90";
			levelTemplate.leveldata = "Level90";
			levelTemplate.picture1 = "man01_1";
			levelTemplate.picture2 = "man01_2";
			levelTemplate.text = "哇~！";
			levelTemplate.startext = "一定很美味~！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "91";
			levelTemplate.leveldata = "Level91";
			// This stem and the one at key 96 each appear once in the table.
			levelTemplate.picture1 = "man20_1";
			levelTemplate.picture2 = "man20_2";
			levelTemplate.text = "我喜欢！";
			levelTemplate.startext = "好期待~！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "92";
			levelTemplate.leveldata = "Level92";
			levelTemplate.picture1 = "man05_1";
			levelTemplate.picture2 = "man05_2";
			levelTemplate.text = "做得好！";
			levelTemplate.startext = "请快一点~";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "93";
			levelTemplate.leveldata = "Level93";
			levelTemplate.picture1 = "man07_1";
			levelTemplate.picture2 = "man07_2";
			levelTemplate.text = "真棒！";
			levelTemplate.startext = "等不及想尝尝了！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "94";
			levelTemplate.leveldata = "Level94";
			levelTemplate.picture1 = "man03_1";
			levelTemplate.picture2 = "man03_2";
			levelTemplate.text = "太好了！";
			levelTemplate.startext = "看起来很诱人！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "95";
			levelTemplate.leveldata = "Level95";
			levelTemplate.picture1 = "man16_1";
			levelTemplate.picture2 = "man16_2";
			levelTemplate.text = "好漂亮！";
			levelTemplate.startext = "一定很美味~！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "96";
			levelTemplate.leveldata = "Level96";
			levelTemplate.picture1 = "man19_1";
			levelTemplate.picture2 = "man19_2";
			levelTemplate.text = "美味~！";
			levelTemplate.startext = "好期待~！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "97";
			levelTemplate.leveldata = "Level97";
			levelTemplate.picture1 = "man10_1";
			levelTemplate.picture2 = "man10_2";
			levelTemplate.text = "真好吃！";
			levelTemplate.startext = "请快一点~";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "98";
			levelTemplate.leveldata = "Level98";
			levelTemplate.picture1 = "man21_1";
			levelTemplate.picture2 = "man21_2";
			levelTemplate.text = "不可思议的味道！";
			levelTemplate.startext = "等不及想尝尝了！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "99";
			levelTemplate.leveldata = "Level99";
			levelTemplate.picture1 = "man09_1";
			levelTemplate.picture2 = "man09_2";
			levelTemplate.text = "哇~！";
			levelTemplate.startext = "看起来很诱人！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
			levelTemplate = new LevelTemplate();
			levelTemplate.key = "100";
			levelTemplate.leveldata = "Level100";
			// Last entry. Its stem is not used by any other key, and with the repeating pools it
			// takes the same text as key 1 and the same startext as key 5.
			levelTemplate.picture1 = "man23_1";
			levelTemplate.picture2 = "man23_2";
			levelTemplate.text = "我喜欢！";
			levelTemplate.startext = "一定很美味~！";
			LevelTemplate.msData.Add(levelTemplate.key, levelTemplate);
		}
		// Returns the shared store itself and not a copy. Callers that add or remove entries
		// change the table seen by Lis and Tem for the rest of the run.
		return LevelTemplate.msData;
	}
	/// <summary>
	/// Returns the single record whose key equals the arguments joined by colons, or null when no
	/// such key exists. Tem(5) builds "5" and returns the record whose leveldata is "Level5".
	/// Tem(1, 2) builds "1:2", which matches none of the shown keys, so it returns null. Like Lis,
	/// it calls Dic first so the table is always filled before the lookup.
	/// </summary>
	public static LevelTemplate Tem(params object[] keys)
	{
		LevelTemplate.Dic();
		// The first argument is read without a length check. A call with no arguments throws
		// IndexOutOfRangeException, and a null first argument throws NullReferenceException from
		// ToString.
		StringBuilder stringBuilder = new StringBuilder(keys[0].ToString());
		if (keys.Length > 1)
		{
			// Each later argument is added after a colon, with no trailing colon. This matches the
			// key format Lis checks for, minus the final separator.
			for (int i = 1; i < keys.Length; i++)
			{
				stringBuilder.Append(":").Append(keys[i].ToString());
			}
		}
		LevelTemplate result;
		// An exact, case-sensitive match on the built string. The text of a number argument and a
		// string argument is the same here, so Tem(7) and Tem("7") find the same record.
		if (LevelTemplate.msData.TryGetValue(stringBuilder.ToString(), out result))
		{
			return result;
		}
		// A missing key gives null rather than an exception, so callers must check the result
		// before reading its fields.
		return null;
	}
}
