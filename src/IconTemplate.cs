/*
 * Holds a fixed table of 104 icon records in a static dictionary that is filled lazily and looked
 * up by string key. Dic fills the table on its first call. Lis and Tem both call Dic first, so
 * callers need no separate setup step. Tem joins its arguments with colons into one key and
 * returns the exact match or null. Lis joins its arguments with a trailing colon and returns every
 * record whose key plus a colon begins with that text. Records that share a number value come in
 * runs of consecutive keys with rising percentage strings, and each run ends at "100".
 */
using System.Collections.Generic;
using System.Text;

/// <summary>
/// Serves both as the record type and as the static registry of all records; instances are plain
/// holders of four public strings with no validation.
/// </summary>
public class IconTemplate
{
    /// <summary>
    /// Shared by all callers for the life of the process. The keys are the exact strings stored in
    /// each record's key field, so a lookup matches only the string form of an argument; for
    /// example, the int 4 becomes "4" through ToString.
    /// </summary>
    protected static Dictionary<string, IconTemplate> msData = new Dictionary<string, IconTemplate>();
    /// <summary>
    /// Guards the one-time fill in Dic. Once this is true, Dic returns msData unchanged, so entries
    /// are never re-added; a second Add of the same key would throw.
    /// </summary>
    protected static bool msIsInit = false;

    /// <summary>
    /// Lookup string in msData. Every value in the table is a single token with no colon: "-1" to
    /// "-4" and "1" to "100".
    /// </summary>
    public string key;
    /// <summary>
    /// Several records can share this value: keys "3" and "4" both hold "3", and keys "16" to "19"
    /// all hold "11".
    /// </summary>
    public string number;
    /// <summary>
    /// Records with the same number hold the same picture string throughout the table.
    /// </summary>
    public string picture;
    /// <summary>
    /// Kept as text, so numeric comparisons need parsing. Within one shared number the values rise
    /// across consecutive keys; for example, number "6" has "30", "60" and "100" on keys "7", "8"
    /// and "9".
    /// </summary>
    public string percentage;

    /// <summary>
    /// Prefix search. With the argument 3 the prefix is "3:", which matches key "3" because "3"
    /// plus ":" equals it, but not key "30", since "30:" does not start with "3:". The trailing
    /// colon on both sides stops a key from matching longer keys that only begin with the same
    /// digits. With no arguments the prefix is empty and every record is returned. A null array or
    /// a null element throws.
    /// </summary>
    public static List<IconTemplate> Lis(params object[] keys)
    {
        // Ensures the table is filled before the scan; without it, a first call would see an empty
        // dictionary and return an empty list.
        Dic();
        // Built by repeated concatenation, with each argument followed by a colon. The two
        // arguments 3 and 1 give "3:1:"; no key here can start that way, since none contains a
        // colon, so the result is empty.
        string str = string.Empty;
        for (int i = 0; i < keys.Length; i++)
        {
            // Calling ToString on each argument means "3" and 3 build the same prefix.
            str = str + keys[i].ToString() + ":";
        }

        // A fresh list is made on each call; an empty list, not null, signals that nothing
        // matched.
        List<IconTemplate> ret = new List<IconTemplate>();

        // Scans every entry, so the cost grows with the table size, and results come in the
        // dictionary's enumeration order.
        foreach (KeyValuePair<string, IconTemplate> pair in msData)
        {
            // Lis("-1") compares "-1:" with "-1:" and matches. Lis(1) gives "1:", which "-1:",
            // "10:" and "100:" do not start with, so only key "1" is returned.
            if ((pair.Key + ":").StartsWith(str)) ret.Add(pair.Value);
        }

        return ret;
    }

    /// <summary>
    /// Returns the live shared dictionary itself, so a caller that adds or removes entries through
    /// the result changes what Lis and Tem see afterward.
    /// </summary>
    public static Dictionary<string, IconTemplate> Dic()
    {
        // Lazy fill: only the first call populates the table, and later calls go straight to the
        // return.
        if (!msIsInit)
        {
            // The flag is set before any Add, so the fill is attempted at most once.
            msIsInit = true;
 // Each block creates a record, sets its four strings and adds it under its own key. The four
 // negative keys come first; each has a number equal to its key and a percentage of "100".
 IconTemplate data1 = new IconTemplate();
data1.key = "-1";
data1.number = "-1";
data1.picture = "caomei";
data1.percentage = "100";
msData.Add(data1.key, data1);
 IconTemplate data2 = new IconTemplate();
data2.key = "-2";
data2.number = "-2";
data2.picture = "niunai";
data2.percentage = "100";
msData.Add(data2.key, data2);
 IconTemplate data3 = new IconTemplate();
data3.key = "-3";
data3.number = "-3";
data3.picture = "mocha";
data3.percentage = "100";
msData.Add(data3.key, data3);
 IconTemplate data4 = new IconTemplate();
data4.key = "-4";
data4.number = "-4";
data4.picture = "qiaokeli";
data4.percentage = "100";
msData.Add(data4.key, data4);
 IconTemplate data5 = new IconTemplate();
data5.key = "1";
data5.number = "1";
data5.picture = "niunaiqiaokeli";
data5.percentage = "100";
msData.Add(data5.key, data5);
 IconTemplate data6 = new IconTemplate();
data6.key = "2";
data6.number = "2";
data6.picture = "xiangcheng";
data6.percentage = "100";
msData.Add(data6.key, data6);
 // From here key and number diverge: keys "3" and "4" share number "3". After this point number
 // trails key, and one number can span several keys.
 IconTemplate data7 = new IconTemplate();
data7.key = "3";
data7.number = "3";
data7.picture = "caihong";
data7.percentage = "50";
msData.Add(data7.key, data7);
 IconTemplate data8 = new IconTemplate();
data8.key = "4";
data8.number = "3";
data8.picture = "caihong";
data8.percentage = "100";
msData.Add(data8.key, data8);
 IconTemplate data9 = new IconTemplate();
data9.key = "5";
data9.number = "4";
data9.picture = "lanmei";
data9.percentage = "100";
msData.Add(data9.key, data9);
 IconTemplate data10 = new IconTemplate();
data10.key = "6";
data10.number = "5";
data10.picture = "niunaicaomei";
data10.percentage = "100";
msData.Add(data10.key, data10);
 IconTemplate data11 = new IconTemplate();
data11.key = "7";
data11.number = "6";
data11.picture = "shatan";
data11.percentage = "30";
msData.Add(data11.key, data11);
 IconTemplate data12 = new IconTemplate();
data12.key = "8";
data12.number = "6";
data12.picture = "shatan";
data12.percentage = "60";
msData.Add(data12.key, data12);
 IconTemplate data13 = new IconTemplate();
data13.key = "9";
data13.number = "6";
data13.picture = "shatan";
data13.percentage = "100";
msData.Add(data13.key, data13);
 IconTemplate data14 = new IconTemplate();
data14.key = "10";
data14.number = "7";
data14.picture = "mangguo";
data14.percentage = "100";
msData.Add(data14.key, data14);
 IconTemplate data15 = new IconTemplate();
data15.key = "11";
data15.number = "8";
data15.picture = "xiangyu";
data15.percentage = "100";
msData.Add(data15.key, data15);
 IconTemplate data16 = new IconTemplate();
data16.key = "12";
data16.number = "9";
data16.picture = "caomeiqiaokeli";
data16.percentage = "50";
msData.Add(data16.key, data16);
 IconTemplate data17 = new IconTemplate();
data17.key = "13";
data17.number = "9";
data17.picture = "caomeiqiaokeli";
data17.percentage = "100";
msData.Add(data17.key, data17);
 IconTemplate data18 = new IconTemplate();
data18.key = "14";
data18.number = "10";
data18.picture = "kafei";
data18.percentage = "50";
msData.Add(data18.key, data18);
 IconTemplate data19 = new IconTemplate();
data19.key = "15";
data19.number = "10";
data19.picture = "kafei";
data19.percentage = "100";
msData.Add(data19.key, data19);
 IconTemplate data20 = new IconTemplate();
data20.key = "16";
data20.number = "11";
data20.picture = "waixingren";
data20.percentage = "25";
msData.Add(data20.key, data20);
 IconTemplate data21 = new IconTemplate();
data21.key = "17";
data21.number = "11";
data21.picture = "waixingren";
data21.percentage = "50";
msData.Add(data21.key, data21);
 IconTemplate data22 = new IconTemplate();
data22.key = "18";
data22.number = "11";
data22.picture = "waixingren";
data22.percentage = "75";
msData.Add(data22.key, data22);
 IconTemplate data23 = new IconTemplate();
data23.key = "19";
data23.number = "11";
data23.picture = "waixingren";
data23.percentage = "100";
msData.Add(data23.key, data23);
 IconTemplate data24 = new IconTemplate();
data24.key = "20";
data24.number = "12";
data24.picture = "mochaniunai";
data24.percentage = "30";
msData.Add(data24.key, data24);
 IconTemplate data25 = new IconTemplate();
data25.key = "21";
data25.number = "12";
data25.picture = "mochaniunai";
data25.percentage = "60";
msData.Add(data25.key, data25);
 IconTemplate data26 = new IconTemplate();
data26.key = "22";
data26.number = "12";
data26.picture = "mochaniunai";
data26.percentage = "100";
msData.Add(data26.key, data26);
 IconTemplate data27 = new IconTemplate();
data27.key = "23";
data27.number = "13";
data27.picture = "zhenlanmei";
data27.percentage = "50";
msData.Add(data27.key, data27);
 IconTemplate data28 = new IconTemplate();
data28.key = "24";
data28.number = "13";
data28.picture = "zhenlanmei";
data28.percentage = "100";
msData.Add(data28.key, data28);
 IconTemplate data29 = new IconTemplate();
data29.key = "25";
data29.number = "14";
data29.picture = "caomeimocha";
data29.percentage = "50";
msData.Add(data29.key, data29);
 IconTemplate data30 = new IconTemplate();
data30.key = "26";
data30.number = "14";
data30.picture = "caomeimocha";
data30.percentage = "100";
msData.Add(data30.key, data30);
 IconTemplate data31 = new IconTemplate();
data31.key = "27";
data31.number = "15";
data31.picture = "chengbao";
data31.percentage = "25";
msData.Add(data31.key, data31);
 IconTemplate data32 = new IconTemplate();
data32.key = "28";
data32.number = "15";
data32.picture = "chengbao";
data32.percentage = "50";
msData.Add(data32.key, data32);
 IconTemplate data33 = new IconTemplate();
data33.key = "29";
data33.number = "15";
data33.picture = "chengbao";
data33.percentage = "75";
msData.Add(data33.key, data33);
 IconTemplate data34 = new IconTemplate();
data34.key = "30";
data34.number = "15";
data34.picture = "chengbao";
data34.percentage = "100";
msData.Add(data34.key, data34);
 IconTemplate data35 = new IconTemplate();
data35.key = "31";
data35.number = "16";
data35.picture = "lanmeixiangyumocha";
data35.percentage = "30";
msData.Add(data35.key, data35);
 IconTemplate data36 = new IconTemplate();
data36.key = "32";
data36.number = "16";
data36.picture = "lanmeixiangyumocha";
data36.percentage = "60";
msData.Add(data36.key, data36);
 IconTemplate data37 = new IconTemplate();
data37.key = "33";
data37.number = "16";
data37.picture = "lanmeixiangyumocha";
data37.percentage = "100";
msData.Add(data37.key, data37);
 IconTemplate data38 = new IconTemplate();
data38.key = "34";
data38.number = "17";
data38.picture = "xiangchengniunai";
data38.percentage = "50";
msData.Add(data38.key, data38);
 IconTemplate data39 = new IconTemplate();
data39.key = "35";
data39.number = "17";
data39.picture = "xiangchengniunai";
data39.percentage = "100";
msData.Add(data39.key, data39);
 IconTemplate data40 = new IconTemplate();
data40.key = "36";
data40.number = "18";
data40.picture = "caomeiniunaiqiaokeli";
data40.percentage = "50";
msData.Add(data40.key, data40);
 IconTemplate data41 = new IconTemplate();
data41.key = "37";
data41.number = "18";
data41.picture = "caomeiniunaiqiaokeli";
data41.percentage = "100";
msData.Add(data41.key, data41);
 IconTemplate data42 = new IconTemplate();
data42.key = "38";
data42.number = "19";
data42.picture = "zhenlanmeilanmei";
data42.percentage = "50";
msData.Add(data42.key, data42);
 IconTemplate data43 = new IconTemplate();
data43.key = "39";
data43.number = "19";
data43.picture = "zhenlanmeilanmei";
data43.percentage = "100";
msData.Add(data43.key, data43);
 IconTemplate data44 = new IconTemplate();
data44.key = "40";
data44.number = "20";
data44.picture = "wanshengjie";
data44.percentage = "20";
msData.Add(data44.key, data44);
 IconTemplate data45 = new IconTemplate();
data45.key = "41";
data45.number = "20";
data45.picture = "wanshengjie";
data45.percentage = "40";
msData.Add(data45.key, data45);
 IconTemplate data46 = new IconTemplate();
data46.key = "42";
data46.number = "20";
data46.picture = "wanshengjie";
data46.percentage = "60";
msData.Add(data46.key, data46);
 IconTemplate data47 = new IconTemplate();
data47.key = "43";
data47.number = "20";
data47.picture = "wanshengjie";
data47.percentage = "80";
msData.Add(data47.key, data47);
 IconTemplate data48 = new IconTemplate();
data48.key = "44";
data48.number = "20";
data48.picture = "wanshengjie";
data48.percentage = "100";
msData.Add(data48.key, data48);
 IconTemplate data49 = new IconTemplate();
data49.key = "45";
data49.number = "21";
data49.picture = "huaban";
data49.percentage = "30";
msData.Add(data49.key, data49);
 IconTemplate data50 = new IconTemplate();
data50.key = "46";
data50.number = "21";
data50.picture = "huaban";
data50.percentage = "60";
msData.Add(data50.key, data50);
 IconTemplate data51 = new IconTemplate();
data51.key = "47";
data51.number = "21";
data51.picture = "huaban";
data51.percentage = "100";
msData.Add(data51.key, data51);
 IconTemplate data52 = new IconTemplate();
data52.key = "48";
data52.number = "22";
data52.picture = "mochaqiaokeli";
data52.percentage = "50";
msData.Add(data52.key, data52);
 IconTemplate data53 = new IconTemplate();
data53.key = "49";
data53.number = "22";
data53.picture = "mochaqiaokeli";
data53.percentage = "100";
msData.Add(data53.key, data53);
 IconTemplate data54 = new IconTemplate();
data54.key = "50";
data54.number = "23";
data54.picture = "lanmeixiangyu";
data54.percentage = "50";
msData.Add(data54.key, data54);
 IconTemplate data55 = new IconTemplate();
data55.key = "51";
data55.number = "23";
data55.picture = "lanmeixiangyu";
data55.percentage = "100";
msData.Add(data55.key, data55);
 IconTemplate data56 = new IconTemplate();
data56.key = "52";
data56.number = "24";
data56.picture = "caomeimangguo";
data56.percentage = "30";
msData.Add(data56.key, data56);
 IconTemplate data57 = new IconTemplate();
data57.key = "53";
data57.number = "24";
data57.picture = "caomeimangguo";
data57.percentage = "60";
msData.Add(data57.key, data57);
 IconTemplate data58 = new IconTemplate();
data58.key = "54";
data58.number = "24";
data58.picture = "caomeimangguo";
data58.percentage = "100";
msData.Add(data58.key, data58);
 IconTemplate data59 = new IconTemplate();
data59.key = "55";
data59.number = "25";
data59.picture = "dongwuyuan";
data59.percentage = "20";
msData.Add(data59.key, data59);
 IconTemplate data60 = new IconTemplate();
data60.key = "56";
data60.number = "25";
data60.picture = "dongwuyuan";
data60.percentage = "40";
msData.Add(data60.key, data60);
 IconTemplate data61 = new IconTemplate();
data61.key = "57";
data61.number = "25";
data61.picture = "dongwuyuan";
data61.percentage = "60";
msData.Add(data61.key, data61);
 IconTemplate data62 = new IconTemplate();
data62.key = "58";
data62.number = "25";
data62.picture = "dongwuyuan";
data62.percentage = "80";
msData.Add(data62.key, data62);
 IconTemplate data63 = new IconTemplate();
data63.key = "59";
data63.number = "25";
data63.picture = "dongwuyuan";
data63.percentage = "100";
msData.Add(data63.key, data63);
 IconTemplate data64 = new IconTemplate();
data64.key = "60";
data64.number = "26";
data64.picture = "mochamangguo";
data64.percentage = "30";
msData.Add(data64.key, data64);
 IconTemplate data65 = new IconTemplate();
data65.key = "61";
data65.number = "26";
data65.picture = "mochamangguo";
data65.percentage = "60";
msData.Add(data65.key, data65);
 IconTemplate data66 = new IconTemplate();
data66.key = "62";
data66.number = "26";
data66.picture = "mochamangguo";
data66.percentage = "100";
msData.Add(data66.key, data66);
 IconTemplate data67 = new IconTemplate();
data67.key = "63";
data67.number = "27";
data67.picture = "xigua";
data67.percentage = "30";
msData.Add(data67.key, data67);
 IconTemplate data68 = new IconTemplate();
data68.key = "64";
data68.number = "27";
data68.picture = "xigua";
data68.percentage = "60";
msData.Add(data68.key, data68);
 IconTemplate data69 = new IconTemplate();
data69.key = "65";
data69.number = "27";
data69.picture = "xigua";
data69.percentage = "100";
msData.Add(data69.key, data69);
 IconTemplate data70 = new IconTemplate();
data70.key = "66";
data70.number = "28";
data70.picture = "kafeiqiaokeli";
data70.percentage = "30";
msData.Add(data70.key, data70);
 IconTemplate data71 = new IconTemplate();
data71.key = "67";
data71.number = "28";
data71.picture = "kafeiqiaokeli";
data71.percentage = "60";
msData.Add(data71.key, data71);
 IconTemplate data72 = new IconTemplate();
data72.key = "68";
data72.number = "28";
data72.picture = "kafeiqiaokeli";
data72.percentage = "100";
msData.Add(data72.key, data72);
 IconTemplate data73 = new IconTemplate();
data73.key = "69";
data73.number = "29";
data73.picture = "huabanxigua";
data73.percentage = "30";
msData.Add(data73.key, data73);
 IconTemplate data74 = new IconTemplate();
data74.key = "70";
data74.number = "29";
data74.picture = "huabanxigua";
data74.percentage = "60";
msData.Add(data74.key, data74);
 IconTemplate data75 = new IconTemplate();
data75.key = "71";
data75.number = "29";
data75.picture = "huabanxigua";
data75.percentage = "100";
msData.Add(data75.key, data75);
 IconTemplate data76 = new IconTemplate();
data76.key = "72";
data76.number = "30";
data76.picture = "chengshi";
data76.percentage = "25";
msData.Add(data76.key, data76);
 IconTemplate data77 = new IconTemplate();
data77.key = "73";
data77.number = "30";
data77.picture = "chengshi";
data77.percentage = "50";
msData.Add(data77.key, data77);
 IconTemplate data78 = new IconTemplate();
data78.key = "74";
data78.number = "30";
data78.picture = "chengshi";
data78.percentage = "75";
msData.Add(data78.key, data78);
 IconTemplate data79 = new IconTemplate();
data79.key = "75";
data79.number = "30";
data79.picture = "chengshi";
data79.percentage = "100";
msData.Add(data79.key, data79);
 // Number "31" is the longest run, six keys from "76" to "81", with percentages "16", "32", "50",
 // "66", "83" and "100".
 IconTemplate data80 = new IconTemplate();
data80.key = "76";
data80.number = "31";
data80.picture = "huabanmocha";
data80.percentage = "16";
msData.Add(data80.key, data80);
 IconTemplate data81 = new IconTemplate();
data81.key = "77";
data81.number = "31";
data81.picture = "huabanmocha";
data81.percentage = "32";
msData.Add(data81.key, data81);
 IconTemplate data82 = new IconTemplate();
data82.key = "78";
data82.number = "31";
data82.picture = "huabanmocha";
data82.percentage = "50";
msData.Add(data82.key, data82);
 IconTemplate data83 = new IconTemplate();
data83.key = "79";
data83.number = "31";
data83.picture = "huabanmocha";
data83.percentage = "66";
msData.Add(data83.key, data83);
 IconTemplate data84 = new IconTemplate();
data84.key = "80";
data84.number = "31";
data84.picture = "huabanmocha";
data84.percentage = "83";
msData.Add(data84.key, data84);
 IconTemplate data85 = new IconTemplate();
data85.key = "81";
data85.number = "31";
data85.picture = "huabanmocha";
data85.percentage = "100";
msData.Add(data85.key, data85);
 IconTemplate data86 = new IconTemplate();
data86.key = "82";
data86.number = "32";
data86.picture = "xiguamangguolanmei";
data86.percentage = "25";
msData.Add(data86.key, data86);
 IconTemplate data87 = new IconTemplate();
data87.key = "83";
data87.number = "32";
data87.picture = "xiguamangguolanmei";
data87.percentage = "50";
msData.Add(data87.key, data87);
 IconTemplate data88 = new IconTemplate();
data88.key = "84";
data88.number = "32";
data88.picture = "xiguamangguolanmei";
data88.percentage = "75";
msData.Add(data88.key, data88);
 IconTemplate data89 = new IconTemplate();
data89.key = "85";
data89.number = "32";
data89.picture = "xiguamangguolanmei";
data89.percentage = "100";
msData.Add(data89.key, data89);
 IconTemplate data90 = new IconTemplate();
data90.key = "86";
data90.number = "33";
data90.picture = "jiaotong";
data90.percentage = "20";
msData.Add(data90.key, data90);
 IconTemplate data91 = new IconTemplate();
data91.key = "87";
data91.number = "33";
data91.picture = "jiaotong";
data91.percentage = "40";
msData.Add(data91.key, data91);
 IconTemplate data92 = new IconTemplate();
data92.key = "88";
data92.number = "33";
data92.picture = "jiaotong";
data92.percentage = "60";
msData.Add(data92.key, data92);
 IconTemplate data93 = new IconTemplate();
data93.key = "89";
data93.number = "33";
data93.picture = "jiaotong";
data93.percentage = "80";
msData.Add(data93.key, data93);
 IconTemplate data94 = new IconTemplate();
data94.key = "90";
data94.number = "33";
data94.picture = "jiaotong";
data94.percentage = "100";
msData.Add(data94.key, data94);
 IconTemplate data95 = new IconTemplate();
data95.key = "91";
data95.number = "34";
data95.picture = "yundong";
data95.percentage = "20";
msData.Add(data95.key, data95);
 IconTemplate data96 = new IconTemplate();
data96.key = "92";
data96.number = "34";
data96.picture = "yundong";
data96.percentage = "40";
msData.Add(data96.key, data96);
 IconTemplate data97 = new IconTemplate();
data97.key = "93";
data97.number = "34";
data97.picture = "yundong";
data97.percentage = "60";
msData.Add(data97.key, data97);
 IconTemplate data98 = new IconTemplate();
data98.key = "94";
data98.number = "34";
data98.picture = "yundong";
data98.percentage = "80";
msData.Add(data98.key, data98);
 IconTemplate data99 = new IconTemplate();
data99.key = "95";
data99.number = "34";
data99.picture = "yundong";
data99.percentage = "100";
msData.Add(data99.key, data99);
 IconTemplate data100 = new IconTemplate();
data100.key = "96";
data100.number = "35";
data100.picture = "wenhao";
data100.percentage = "20";
msData.Add(data100.key, data100);
 IconTemplate data101 = new IconTemplate();
data101.key = "97";
data101.number = "35";
data101.picture = "wenhao";
data101.percentage = "40";
msData.Add(data101.key, data101);
 IconTemplate data102 = new IconTemplate();
data102.key = "98";
data102.number = "35";
data102.picture = "wenhao";
data102.percentage = "60";
msData.Add(data102.key, data102);
 IconTemplate data103 = new IconTemplate();
data103.key = "99";
data103.number = "35";
data103.picture = "wenhao";
data103.percentage = "80";
msData.Add(data103.key, data103);
 // The last record: key "100" closes the run for number "35", the highest number in the table.
 IconTemplate data104 = new IconTemplate();
data104.key = "100";
data104.number = "35";
data104.picture = "wenhao";
data104.percentage = "100";
msData.Add(data104.key, data104);
        }
        // Returned on every call, whether or not this call did the fill.
        return msData;
    }

    /// <summary>
    /// Exact lookup. The arguments are turned into strings and joined with single colons, with no
    /// trailing colon. Tem(4) looks up "4" and returns the record with number "3" and percentage
    /// "100". Because every key here is a single token, only a single argument can match; Tem(3, 1)
    /// builds "3:1" and returns null. A missing key gives null rather than an exception, so callers
    /// should check the result.
    /// </summary>
    public static IconTemplate Tem(params object[] keys)
    {
        // Without this call, a first Tem would find an empty dictionary and return null.
        Dic();
        // keys[0] is read unconditionally: calling with no arguments throws
        // IndexOutOfRangeException, and a null first argument throws on ToString.
        StringBuilder builder = new StringBuilder(keys[0].ToString());
        // The guard only skips the loop, which would run zero times anyway when there is exactly
        // one argument.
        if (keys.Length > 1)
        {
            for (int i = 1; i < keys.Length; i++)
            {
                 // The separator goes before each later argument, giving "a:b:c" for three
                 // arguments.
                 builder.Append(":").Append(keys[i].ToString());
            }
        }
        IconTemplate data;
        // TryGetValue avoids the KeyNotFoundException that the dictionary's indexer would raise
        // for an unknown key.
        if (msData.TryGetValue(builder.ToString(), out data))
        {
            return data;
        }
        // On a match, the stored object itself is returned rather than a copy, so changing a
        // returned record's fields changes it for every later Tem, Lis or Dic caller.
        return null;
    }
}
