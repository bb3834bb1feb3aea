/*
 * Holds a fixed in-memory table of 160 ColorTemplate records, keyed by the strings "1" to "160".
 * Each record names a resource, a render texture, a render radius, a button image and a picture.
 * The table lives in one static dictionary that Dic fills on its first call and hands back on
 * every later call. Lis and Tem both call Dic first, so callers never need to prepare it. Tem
 * joins its arguments with colons into one exact key and returns a single record or null. Lis
 * builds a colon-ended prefix and collects every record whose key, with a colon appended, starts
 * with it.
 */
using System.Collections.Generic;
using System.Text;

/// <summary>
/// One record per key. Within this class, Dic is the only code that sets the fields, and it sets
/// all six before the record goes into the table. Lookups hand out these same objects, so a change
/// to a returned record is seen by every later lookup.
/// </summary>
public class ColorTemplate {
    /// <summary>
    /// Keyed by each record's key string, and the value is the object whose key field holds that
    /// string, so the dictionary key and the record key agree for all 160 entries. Dictionary.Add
    /// throws on a repeated key, so any new record needs a key not yet used.
    /// </summary>
    protected static Dictionary<string, ColorTemplate> msData = new Dictionary<string, ColorTemplate>();
    /// <summary>
    /// Set to true as the first step of filling, before any record is added, so every later call of
    /// Dic skips the whole block and returns the table as it stands.
    /// </summary>
    protected static bool msIsInit = false;

    //编号
    public string key;
    //图片
    public string resources;
    //染色texture
    public string renderResources;
    //染色大小
    public float renderRadius;
    //按钮图片
    public string buttonResources;
    //图鉴图片
    public string picture;

    /// <summary>
    /// Returns every record whose key begins with the given colon-separated parts, matched whole
    /// part by whole part rather than character by character. For example, Lis(1) builds "1:" and
    /// keeps key "1" only, because "10:" and "100:" do not start with "1:". With no arguments the
    /// prefix is empty and all 160 records come back. With two or more parts the result is empty,
    /// because no key in this table contains a colon. A new list is built on each call, but its
    /// items are the cached records themselves.
    /// </summary>
    public static List<ColorTemplate> Lis(params object[] keys) {
        // Fills the table on first use, so the loop below never runs over an unfilled dictionary.
        Dic();
        // Built up as each part followed by a colon; Lis(3, "a") gives "3:a:". A null element
        // throws on ToString, and a null array throws on Length.
        string str = string.Empty;
        for (int i = 0; i < keys.Length; i++) {
            // The trailing colon after every part keeps the match aligned to whole parts. With it,
            // "1:" cannot match "12:", which a bare "1" would.
            str += keys[i].ToString() + ":";
        }
        // A fresh list on each call, so callers may add to or clear it without touching the table.
        List<ColorTemplate> o = new List<ColorTemplate>();
        // Walks the whole table, so the cost depends on the 160 entries rather than on how many
        // match. Results come in dictionary enumeration order, which the Dictionary type does not
        // promise to be key order.
        foreach (KeyValuePair<string, ColorTemplate> kvp in msData) {
            // Appending a colon to the stored key lets a full-key query match exactly. Lis(3)
            // builds "3:", which "3:" satisfies but "35:" does not. An empty prefix matches
            // anything, which gives the all-records case.
            if ((kvp.Key + ":").StartsWith(str)) {
                o.Add(kvp.Value);
            }
        }
        // An empty list, never null, when nothing matches.
        return o;
    }

    /// <summary>
    /// Builds the table once, on first use, and returns the dictionary itself rather than a copy;
    /// anything added to or removed from it changes what Lis and Tem see. Records come in 40 groups
    /// of four consecutive keys. Within a group the resource, button and picture names are shared,
    /// and the render texture runs RopeRenderDuoBian, RopeRenderXing, RopeRenderYuan,
    /// RopeRenderMaHua in that order. For key n, (n - 1) / 4 picks the group and (n - 1) % 4 the
    /// texture. Key 35 gives group 8, slot 2: the RopeRenderYuan entry of the mochalv group.
    /// </summary>
    public static Dictionary<string, ColorTemplate> Dic() {
        // False only before the first fill; once set, this block does not run again for the life
        // of the static field.
        if (msIsInit == false) {
            // Raised before the first Add, so if an Add below threw, later calls would still skip
            // the block and return whatever had been added up to that point.
            msIsInit = true;
            // One variable is reused for every record. Each block assigns a new instance before
            // setting fields, which keeps the 160 entries distinct. Setting fields without the
            // preceding new would overwrite the record already stored under the previous key.
            ColorTemplate o = null;

            // Group 0, keys 1 to 4, resource caomei. Slot (1 - 1) % 4 = 0 puts RopeRenderDuoBian
            // first, as in every group.
            o = new ColorTemplate();
            o.key = "1";
            o.resources = "caomei";
            // The four texture names appear in this same order in all 40 groups, so the key alone
            // fixes which texture a record uses.
            o.renderResources = "RopeRenderDuoBian";
            // Only two radius values occur in the table: 1.1 for each RopeRenderYuan record and
            // 1.25 for the other three textures.
            o.renderRadius = 1.25f;
            // In all 160 records the button name is the resource name with an underscore appended.
            o.buttonResources = "caomei_";
            o.picture = "caomei";
            // Stores the record under its own key field, so Tem("1") and Tem(1) both find this
            // entry.
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "2";
            o.resources = "caomei";
            o.renderResources = "RopeRenderXing";
            o.renderRadius = 1.25f;
            o.buttonResources = "caomei_";
            o.picture = "caomei";
            // Stored under "2". Lis(2) returns only this record, because "20:" does not begin with
            // "2:".
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "3";
            o.resources = "caomei";
            o.renderResources = "RopeRenderYuan";
            // Third slot of the group, (3 - 1) % 4 = 2, the slot that pairs RopeRenderYuan with
            // the smaller 1.1 radius.
            o.renderRadius = 1.1f;
            o.buttonResources = "caomei_";
            o.picture = "caomei";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "4";
            o.resources = "caomei";
            o.renderResources = "RopeRenderMaHua";
            o.renderRadius = 1.25f;
            o.buttonResources = "caomei_";
            o.picture = "caomei";
            // Closes the first group. The next key, 5, starts a new resource name and restarts the
            // texture order at RopeRenderDuoBian.
            msData.Add(o.key, o);

            // Group 1, keys 5 to 8, resource caomeimocha. Its picture name is also used by the
            // group at keys 81 to 84.
            o = new ColorTemplate();
            o.key = "5";
            o.resources = "caomeimocha";
            o.renderResources = "RopeRenderDuoBian";
            o.renderRadius = 1.25f;
            o.buttonResources = "caomeimocha_";
            o.picture = "caomeimocha";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "6";
            o.resources = "caomeimocha";
            o.renderResources = "RopeRenderXing";
            o.renderRadius = 1.25f;
            o.buttonResources = "caomeimocha_";
            o.picture = "caomeimocha";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "7";
            o.resources = "caomeimocha";
            o.renderResources = "RopeRenderYuan";
            o.renderRadius = 1.1f;
            o.buttonResources = "caomeimocha_";
            o.picture = "caomeimocha";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "8";
            o.resources = "caomeimocha";
            o.renderResources = "RopeRenderMaHua";
            o.renderRadius = 1.25f;
            o.buttonResources = "caomeimocha_";
            o.picture = "caomeimocha";
            msData.Add(o.key, o);

            // Group 2, keys 9 to 12. Key 9 gives (9 - 1) / 4 = 2 and (9 - 1) % 4 = 0, the
            // RopeRenderDuoBian slot.
            o = new ColorTemplate();
            o.key = "9";
            o.resources = "caomeiniunaiqiaokeli";
            o.renderResources = "RopeRenderDuoBian";
            o.renderRadius = 1.25f;
            o.buttonResources = "caomeiniunaiqiaokeli_";
            o.picture = "caomeiniunaiqiaokeli";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            // First two-digit key. Lis(1) does not return this record, because "10:" does not
            // begin with "1:".
            o.key = "10";
            o.resources = "caomeiniunaiqiaokeli";
            o.renderResources = "RopeRenderXing";
            o.renderRadius = 1.25f;
            o.buttonResources = "caomeiniunaiqiaokeli_";
            o.picture = "caomeiniunaiqiaokeli";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "11";
            o.resources = "caomeiniunaiqiaokeli";
            o.renderResources = "RopeRenderYuan";
            o.renderRadius = 1.1f;
            o.buttonResources = "caomeiniunaiqiaokeli_";
            o.picture = "caomeiniunaiqiaokeli";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "12";
            o.resources = "caomeiniunaiqiaokeli";
            o.renderResources = "RopeRenderMaHua";
            o.renderRadius = 1.25f;
            o.buttonResources = "caomeiniunaiqiaokeli_";
            o.picture = "caomeiniunaiqiaokeli";
            msData.Add(o.key, o);

            // Group 3, keys 13 to 16, resource caomeiqiaokeli. Tem(14) lands on the RopeRenderXing
            // slot, since (14 - 1) % 4 = 1.
            o = new ColorTemplate();
            o.key = "13";
            o.resources = "caomeiqiaokeli";
            o.renderResources = "RopeRenderDuoBian";
            o.renderRadius = 1.25f;
            o.buttonResources = "caomeiqiaokeli_";
            o.picture = "caomeiqiaokeli";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "14";
            o.resources = "caomeiqiaokeli";
            o.renderResources = "RopeRenderXing";
            o.renderRadius = 1.25f;
            o.buttonResources = "caomeiqiaokeli_";
            o.picture = "caomeiqiaokeli";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "15";
            o.resources = "caomeiqiaokeli";
            o.renderResources = "RopeRenderYuan";
            o.renderRadius = 1.1f;
            o.buttonResources = "caomeiqiaokeli_";
            o.picture = "caomeiqiaokeli";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "16";
            o.resources = "caomeiqiaokeli";
            o.renderResources = "RopeRenderMaHua";
            o.renderRadius = 1.25f;
            o.buttonResources = "caomeiqiaokeli_";
            o.picture = "caomeiqiaokeli";
            msData.Add(o.key, o);

            // Group 4, keys 17 to 20, resource lanmei. Keys run in strict sequence, four per
            // group, so this group's first key is 4 × 4 + 1 = 17.
            o = new ColorTemplate();
            o.key = "17";
            o.resources = "lanmei";
            o.renderResources = "RopeRenderDuoBian";
            o.renderRadius = 1.25f;
            o.buttonResources = "lanmei_";
            o.picture = "lanmei";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "18";
            o.resources = "lanmei";
            o.renderResources = "RopeRenderXing";
            o.renderRadius = 1.25f;
            o.buttonResources = "lanmei_";
            o.picture = "lanmei";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "19";
            o.resources = "lanmei";
            o.renderResources = "RopeRenderYuan";
            o.renderRadius = 1.1f;
            o.buttonResources = "lanmei_";
            o.picture = "lanmei";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "20";
            o.resources = "lanmei";
            o.renderResources = "RopeRenderMaHua";
            o.renderRadius = 1.25f;
            o.buttonResources = "lanmei_";
            o.picture = "lanmei";
            msData.Add(o.key, o);

            // Group 5, keys 21 to 24. The resource lanmeixiangyu begins with the previous group's
            // name, but lookups compare keys only, so overlapping names never mix groups.
            o = new ColorTemplate();
            o.key = "21";
            o.resources = "lanmeixiangyu";
            o.renderResources = "RopeRenderDuoBian";
            o.renderRadius = 1.25f;
            o.buttonResources = "lanmeixiangyu_";
            o.picture = "lanmeixiangyu";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "22";
            o.resources = "lanmeixiangyu";
            o.renderResources = "RopeRenderXing";
            o.renderRadius = 1.25f;
            o.buttonResources = "lanmeixiangyu_";
            o.picture = "lanmeixiangyu";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "23";
            o.resources = "lanmeixiangyu";
            o.renderResources = "RopeRenderYuan";
            o.renderRadius = 1.1f;
            o.buttonResources = "lanmeixiangyu_";
            o.picture = "lanmeixiangyu";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "24";
            o.resources = "lanmeixiangyu";
            o.renderResources = "RopeRenderMaHua";
            o.renderRadius = 1.25f;
            o.buttonResources = "lanmeixiangyu_";
            o.picture = "lanmeixiangyu";
            msData.Add(o.key, o);

            // Group 6, keys 25 to 28. Key 28 gives (28 - 1) % 4 = 3, the RopeRenderMaHua slot that
            // closes each group.
            o = new ColorTemplate();
            o.key = "25";
            o.resources = "lanmeixiangyumocha";
            o.renderResources = "RopeRenderDuoBian";
            o.renderRadius = 1.25f;
            o.buttonResources = "lanmeixiangyumocha_";
            o.picture = "lanmeixiangyumocha";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "26";
            o.resources = "lanmeixiangyumocha";
            o.renderResources = "RopeRenderXing";
            o.renderRadius = 1.25f;
            o.buttonResources = "lanmeixiangyumocha_";
            o.picture = "lanmeixiangyumocha";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "27";
            o.resources = "lanmeixiangyumocha";
            o.renderResources = "RopeRenderYuan";
            o.renderRadius = 1.1f;
            o.buttonResources = "lanmeixiangyumocha_";
            o.picture = "lanmeixiangyumocha";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "28";
            o.resources = "lanmeixiangyumocha";
            o.renderResources = "RopeRenderMaHua";
            o.renderRadius = 1.25f;
            o.buttonResources = "lanmeixiangyumocha_";
            o.picture = "lanmeixiangyumocha";
            msData.Add(o.key, o);

            // Group 7, keys 29 to 32, resource mangguo; first key 7 × 4 + 1 = 29.
            o = new ColorTemplate();
            o.key = "29";
            o.resources = "mangguo";
            o.renderResources = "RopeRenderDuoBian";
            o.renderRadius = 1.25f;
            o.buttonResources = "mangguo_";
            o.picture = "mangguo";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "30";
            o.resources = "mangguo";
            o.renderResources = "RopeRenderXing";
            o.renderRadius = 1.25f;
            o.buttonResources = "mangguo_";
            o.picture = "mangguo";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "31";
            o.resources = "mangguo";
            o.renderResources = "RopeRenderYuan";
            o.renderRadius = 1.1f;
            o.buttonResources = "mangguo_";
            o.picture = "mangguo";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "32";
            o.resources = "mangguo";
            o.renderResources = "RopeRenderMaHua";
            o.renderRadius = 1.25f;
            o.buttonResources = "mangguo_";
            o.picture = "mangguo";
            msData.Add(o.key, o);

            // Group 8, keys 33 to 36, resource mochalv. Here the picture name is not the resource
            // name but "mocha".
            o = new ColorTemplate();
            o.key = "33";
            o.resources = "mochalv";
            o.renderResources = "RopeRenderDuoBian";
            o.renderRadius = 1.25f;
            o.buttonResources = "mochalv_";
            // Picture differs from resources in this group and in the keys 81 to 84 group only. In
            // the other 38 groups all three image fields come from one name. For these keys, read
            // the picture field rather than rebuilding it from resources.
            o.picture = "mocha";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "34";
            o.resources = "mochalv";
            o.renderResources = "RopeRenderXing";
            o.renderRadius = 1.25f;
            o.buttonResources = "mochalv_";
            o.picture = "mocha";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "35";
            o.resources = "mochalv";
            o.renderResources = "RopeRenderYuan";
            o.renderRadius = 1.1f;
            o.buttonResources = "mochalv_";
            o.picture = "mocha";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "36";
            o.resources = "mochalv";
            o.renderResources = "RopeRenderMaHua";
            o.renderRadius = 1.25f;
            o.buttonResources = "mochalv_";
            o.picture = "mocha";
            msData.Add(o.key, o);

            // Group 9, keys 37 to 40. Tem(39) gives (39 - 1) % 4 = 2, the RopeRenderYuan record
            // with radius 1.1.
            o = new ColorTemplate();
            o.key = "37";
            o.resources = "mochamangguo";
            o.renderResources = "RopeRenderDuoBian";
            o.renderRadius = 1.25f;
            o.buttonResources = "mochamangguo_";
            o.picture = "mochamangguo";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "38";
            o.resources = "mochamangguo";
            o.renderResources = "RopeRenderXing";
            o.renderRadius = 1.25f;
            o.buttonResources = "mochamangguo_";
            o.picture = "mochamangguo";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "39";
            o.resources = "mochamangguo";
            o.renderResources = "RopeRenderYuan";
            o.renderRadius = 1.1f;
            o.buttonResources = "mochamangguo_";
            o.picture = "mochamangguo";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "40";
            o.resources = "mochamangguo";
            o.renderResources = "RopeRenderMaHua";
            o.renderRadius = 1.25f;
            o.buttonResources = "mochamangguo_";
            o.picture = "mochamangguo";
            msData.Add(o.key, o);

            // Group 10, keys 41 to 44, resource niunai; first key 10 × 4 + 1 = 41.
            o = new ColorTemplate();
            o.key = "41";
            o.resources = "niunai";
            o.renderResources = "RopeRenderDuoBian";
            o.renderRadius = 1.25f;
            o.buttonResources = "niunai_";
            o.picture = "niunai";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "42";
            o.resources = "niunai";
            o.renderResources = "RopeRenderXing";
            o.renderRadius = 1.25f;
            o.buttonResources = "niunai_";
            o.picture = "niunai";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "43";
            o.resources = "niunai";
            o.renderResources = "RopeRenderYuan";
            o.renderRadius = 1.1f;
            o.buttonResources = "niunai_";
            o.picture = "niunai";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "44";
            o.resources = "niunai";
            o.renderResources = "RopeRenderMaHua";
            o.renderRadius = 1.25f;
            o.buttonResources = "niunai_";
            o.picture = "niunai";
            msData.Add(o.key, o);

            // Group 11, keys 45 to 48, resource niunaicaomei. Key 46 is slot (46 - 1) % 4 = 1,
            // RopeRenderXing.
            o = new ColorTemplate();
            o.key = "45";
            o.resources = "niunaicaomei";
            o.renderResources = "RopeRenderDuoBian";
            o.renderRadius = 1.25f;
            o.buttonResources = "niunaicaomei_";
            o.picture = "niunaicaomei";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "46";
            o.resources = "niunaicaomei";
            o.renderResources = "RopeRenderXing";
            o.renderRadius = 1.25f;
            o.buttonResources = "niunaicaomei_";
            o.picture = "niunaicaomei";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "47";
            o.resources = "niunaicaomei";
            o.renderResources = "RopeRenderYuan";
            o.renderRadius = 1.1f;
            o.buttonResources = "niunaicaomei_";
            o.picture = "niunaicaomei";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "48";
            o.resources = "niunaicaomei";
            o.renderResources = "RopeRenderMaHua";
            o.renderRadius = 1.25f;
            o.buttonResources = "niunaicaomei_";
            o.picture = "niunaicaomei";
            msData.Add(o.key, o);

            // Group 12, keys 49 to 52. Lis(5) includes neither 51 nor 52, since the prefix "5:"
            // matches only the key "5".
            o = new ColorTemplate();
            o.key = "49";
            o.resources = "niunaiqiaokeli";
            o.renderResources = "RopeRenderDuoBian";
            o.renderRadius = 1.25f;
            o.buttonResources = "niunaiqiaokeli_";
            o.picture = "niunaiqiaokeli";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "50";
            o.resources = "niunaiqiaokeli";
            o.renderResources = "RopeRenderXing";
            o.renderRadius = 1.25f;
            o.buttonResources = "niunaiqiaokeli_";
            o.picture = "niunaiqiaokeli";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "51";
            o.resources = "niunaiqiaokeli";
            o.renderResources = "RopeRenderYuan";
            o.renderRadius = 1.1f;
            o.buttonResources = "niunaiqiaokeli_";
            o.picture = "niunaiqiaokeli";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "52";
            o.resources = "niunaiqiaokeli";
            o.renderResources = "RopeRenderMaHua";
            o.renderRadius = 1.25f;
            o.buttonResources = "niunaiqiaokeli_";
            o.picture = "niunaiqiaokeli";
            msData.Add(o.key, o);

            // Group 13, keys 53 to 56, resource qiaokeli. Key 56 gives (56 - 1) / 4 = 13 and (56 -
            // 1) % 4 = 3, the RopeRenderMaHua record.
            o = new ColorTemplate();
            o.key = "53";
            o.resources = "qiaokeli";
            o.renderResources = "RopeRenderDuoBian";
            o.renderRadius = 1.25f;
            o.buttonResources = "qiaokeli_";
            o.picture = "qiaokeli";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "54";
            o.resources = "qiaokeli";
            o.renderResources = "RopeRenderXing";
            o.renderRadius = 1.25f;
            o.buttonResources = "qiaokeli_";
            o.picture = "qiaokeli";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "55";
            o.resources = "qiaokeli";
            o.renderResources = "RopeRenderYuan";
            o.renderRadius = 1.1f;
            o.buttonResources = "qiaokeli_";
            o.picture = "qiaokeli";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "56";
            o.resources = "qiaokeli";
            o.renderResources = "RopeRenderMaHua";
            o.renderRadius = 1.25f;
            o.buttonResources = "qiaokeli_";
            o.picture = "qiaokeli";
            msData.Add(o.key, o);

            // Group 14, keys 57 to 60, resource xiangyu; first key 14 × 4 + 1 = 57.
            o = new ColorTemplate();
            o.key = "57";
            o.resources = "xiangyu";
            o.renderResources = "RopeRenderDuoBian";
            o.renderRadius = 1.25f;
            o.buttonResources = "xiangyu_";
            o.picture = "xiangyu";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "58";
            o.resources = "xiangyu";
            o.renderResources = "RopeRenderXing";
            o.renderRadius = 1.25f;
            o.buttonResources = "xiangyu_";
            o.picture = "xiangyu";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "59";
            o.resources = "xiangyu";
            o.renderResources = "RopeRenderYuan";
            o.renderRadius = 1.1f;
            o.buttonResources = "xiangyu_";
            o.picture = "xiangyu";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "60";
            o.resources = "xiangyu";
            o.renderResources = "RopeRenderMaHua";
            o.renderRadius = 1.25f;
            o.buttonResources = "xiangyu_";
            o.picture = "xiangyu";
            msData.Add(o.key, o);

            // Group 15, keys 61 to 64, resource xiangcheng. Key 63 falls in slot 2 and carries
            // radius 1.1.
            o = new ColorTemplate();
            o.key = "61";
            o.resources = "xiangcheng";
            o.renderResources = "RopeRenderDuoBian";
            o.renderRadius = 1.25f;
            o.buttonResources = "xiangcheng_";
            o.picture = "xiangcheng";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "62";
            o.resources = "xiangcheng";
            o.renderResources = "RopeRenderXing";
            o.renderRadius = 1.25f;
            o.buttonResources = "xiangcheng_";
            o.picture = "xiangcheng";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "63";
            o.resources = "xiangcheng";
            o.renderResources = "RopeRenderYuan";
            o.renderRadius = 1.1f;
            o.buttonResources = "xiangcheng_";
            o.picture = "xiangcheng";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "64";
            o.resources = "xiangcheng";
            o.renderResources = "RopeRenderMaHua";
            o.renderRadius = 1.25f;
            o.buttonResources = "xiangcheng_";
            o.picture = "xiangcheng";
            msData.Add(o.key, o);

            // Group 16, keys 65 to 68, resource xiangchengniunai. Key 65 gives (65 - 1) / 4 = 16
            // exactly, slot 0.
            o = new ColorTemplate();
            o.key = "65";
            o.resources = "xiangchengniunai";
            o.renderResources = "RopeRenderDuoBian";
            o.renderRadius = 1.25f;
            o.buttonResources = "xiangchengniunai_";
            o.picture = "xiangchengniunai";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "66";
            o.resources = "xiangchengniunai";
            o.renderResources = "RopeRenderXing";
            o.renderRadius = 1.25f;
            o.buttonResources = "xiangchengniunai_";
            o.picture = "xiangchengniunai";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "67";
            o.resources = "xiangchengniunai";
            o.renderResources = "RopeRenderYuan";
            o.renderRadius = 1.1f;
            o.buttonResources = "xiangchengniunai_";
            o.picture = "xiangchengniunai";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "68";
            o.resources = "xiangchengniunai";
            o.renderResources = "RopeRenderMaHua";
            o.renderRadius = 1.25f;
            o.buttonResources = "xiangchengniunai_";
            o.picture = "xiangchengniunai";
            msData.Add(o.key, o);

            // Group 17, keys 69 to 72, resource mochaniunai; first key 17 × 4 + 1 = 69.
            o = new ColorTemplate();
            o.key = "69";
            o.resources = "mochaniunai";
            o.renderResources = "RopeRenderDuoBian";
            o.renderRadius = 1.25f;
            o.buttonResources = "mochaniunai_";
            o.picture = "mochaniunai";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "70";
            o.resources = "mochaniunai";
            o.renderResources = "RopeRenderXing";
            o.renderRadius = 1.25f;
            o.buttonResources = "mochaniunai_";
            o.picture = "mochaniunai";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "71";
            o.resources = "mochaniunai";
            o.renderResources = "RopeRenderYuan";
            o.renderRadius = 1.1f;
            o.buttonResources = "mochaniunai_";
            o.picture = "mochaniunai";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "72";
            o.resources = "mochaniunai";
            o.renderResources = "RopeRenderMaHua";
            o.renderRadius = 1.25f;
            o.buttonResources = "mochaniunai_";
            o.picture = "mochaniunai";
            msData.Add(o.key, o);

            // Group 18, keys 73 to 76, resource mochaqiaokeli. Key 74 is slot (74 - 1) % 4 = 1,
            // RopeRenderXing.
            o = new ColorTemplate();
            o.key = "73";
            o.resources = "mochaqiaokeli";
            o.renderResources = "RopeRenderDuoBian";
            o.renderRadius = 1.25f;
            o.buttonResources = "mochaqiaokeli_";
            o.picture = "mochaqiaokeli";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "74";
            o.resources = "mochaqiaokeli";
            o.renderResources = "RopeRenderXing";
            o.renderRadius = 1.25f;
            o.buttonResources = "mochaqiaokeli_";
            o.picture = "mochaqiaokeli";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "75";
            o.resources = "mochaqiaokeli";
            o.renderResources = "RopeRenderYuan";
            o.renderRadius = 1.1f;
            o.buttonResources = "mochaqiaokeli_";
            o.picture = "mochaqiaokeli";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "76";
            o.resources = "mochaqiaokeli";
            o.renderResources = "RopeRenderMaHua";
            o.renderRadius = 1.25f;
            o.buttonResources = "mochaqiaokeli_";
            o.picture = "mochaqiaokeli";
            msData.Add(o.key, o);

            // Group 19, keys 77 to 80, resource caomeimangguo. The key-to-slot rule still holds:
            // key 80 gives (80 - 1) % 4 = 3.
            o = new ColorTemplate();
            o.key = "77";
            o.resources = "caomeimangguo";
            o.renderResources = "RopeRenderDuoBian";
            o.renderRadius = 1.25f;
            o.buttonResources = "caomeimangguo_";
            o.picture = "caomeimangguo";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "78";
            o.resources = "caomeimangguo";
            o.renderResources = "RopeRenderXing";
            o.renderRadius = 1.25f;
            o.buttonResources = "caomeimangguo_";
            o.picture = "caomeimangguo";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "79";
            o.resources = "caomeimangguo";
            o.renderResources = "RopeRenderYuan";
            o.renderRadius = 1.1f;
            o.buttonResources = "caomeimangguo_";
            o.picture = "caomeimangguo";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "80";
            o.resources = "caomeimangguo";
            o.renderResources = "RopeRenderMaHua";
            o.renderRadius = 1.25f;
            o.buttonResources = "caomeimangguo_";
            o.picture = "caomeimangguo";
            msData.Add(o.key, o);

            // Group 20, keys 81 to 84, resource mochacaomei. Its picture reuses the name
            // caomeimocha from keys 5 to 8, so two groups point at one picture while keeping
            // separate resources and buttons.
            o = new ColorTemplate();
            o.key = "81";
            o.resources = "mochacaomei";
            o.renderResources = "RopeRenderDuoBian";
            o.renderRadius = 1.25f;
            o.buttonResources = "mochacaomei_";
            // Second of the two groups whose picture is not its resource name, so the picture
            // cannot be rebuilt from resources for keys 81 to 84.
            o.picture = "caomeimocha";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "82";
            o.resources = "mochacaomei";
            o.renderResources = "RopeRenderXing";
            o.renderRadius = 1.25f;
            o.buttonResources = "mochacaomei_";
            o.picture = "caomeimocha";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "83";
            o.resources = "mochacaomei";
            o.renderResources = "RopeRenderYuan";
            o.renderRadius = 1.1f;
            o.buttonResources = "mochacaomei_";
            o.picture = "caomeimocha";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "84";
            o.resources = "mochacaomei";
            o.renderResources = "RopeRenderMaHua";
            o.renderRadius = 1.25f;
            o.buttonResources = "mochacaomei_";
            o.picture = "caomeimocha";
            msData.Add(o.key, o);

            // Group 21, keys 85 to 88, resource kafei; first key 21 × 4 + 1 = 85.
            o = new ColorTemplate();
            o.key = "85";
            o.resources = "kafei";
            o.renderResources = "RopeRenderDuoBian";
            o.renderRadius = 1.25f;
            o.buttonResources = "kafei_";
            o.picture = "kafei";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "86";
            o.resources = "kafei";
            o.renderResources = "RopeRenderXing";
            o.renderRadius = 1.25f;
            o.buttonResources = "kafei_";
            o.picture = "kafei";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "87";
            o.resources = "kafei";
            o.renderResources = "RopeRenderYuan";
            o.renderRadius = 1.1f;
            o.buttonResources = "kafei_";
            o.picture = "kafei";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "88";
            o.resources = "kafei";
            o.renderResources = "RopeRenderMaHua";
            o.renderRadius = 1.25f;
            o.buttonResources = "kafei_";
            o.picture = "kafei";
            msData.Add(o.key, o);

            // Group 22, keys 89 to 92, resource kafeiqiaokeli. Key 91 is slot 2, with the 1.1
            // radius.
            o = new ColorTemplate();
            o.key = "89";
            o.resources = "kafeiqiaokeli";
            o.renderResources = "RopeRenderDuoBian";
            o.renderRadius = 1.25f;
            o.buttonResources = "kafeiqiaokeli_";
            o.picture = "kafeiqiaokeli";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "90";
            o.resources = "kafeiqiaokeli";
            o.renderResources = "RopeRenderXing";
            o.renderRadius = 1.25f;
            o.buttonResources = "kafeiqiaokeli_";
            o.picture = "kafeiqiaokeli";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "91";
            o.resources = "kafeiqiaokeli";
            o.renderResources = "RopeRenderYuan";
            o.renderRadius = 1.1f;
            o.buttonResources = "kafeiqiaokeli_";
            o.picture = "kafeiqiaokeli";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "92";
            o.resources = "kafeiqiaokeli";
            o.renderResources = "RopeRenderMaHua";
            o.renderRadius = 1.25f;
            o.buttonResources = "kafeiqiaokeli_";
            o.picture = "kafeiqiaokeli";
            msData.Add(o.key, o);

            // Group 23, keys 93 to 96, resource xigua. Key 96 closes the group at slot (96 - 1) %
            // 4 = 3.
            o = new ColorTemplate();
            o.key = "93";
            o.resources = "xigua";
            o.renderResources = "RopeRenderDuoBian";
            o.renderRadius = 1.25f;
            o.buttonResources = "xigua_";
            o.picture = "xigua";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "94";
            o.resources = "xigua";
            o.renderResources = "RopeRenderXing";
            o.renderRadius = 1.25f;
            o.buttonResources = "xigua_";
            o.picture = "xigua";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "95";
            o.resources = "xigua";
            o.renderResources = "RopeRenderYuan";
            o.renderRadius = 1.1f;
            o.buttonResources = "xigua_";
            o.picture = "xigua";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "96";
            o.resources = "xigua";
            o.renderResources = "RopeRenderMaHua";
            o.renderRadius = 1.25f;
            o.buttonResources = "xigua_";
            o.picture = "xigua";
            msData.Add(o.key, o);

            // Group 24, keys 97 to 100, resource xiguamangguolanmei; first key 24 × 4 + 1 = 97.
            o = new ColorTemplate();
            o.key = "97";
            o.resources = "xiguamangguolanmei";
            o.renderResources = "RopeRenderDuoBian";
            o.renderRadius = 1.25f;
            o.buttonResources = "xiguamangguolanmei_";
            o.picture = "xiguamangguolanmei";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "98";
            o.resources = "xiguamangguolanmei";
            o.renderResources = "RopeRenderXing";
            o.renderRadius = 1.25f;
            o.buttonResources = "xiguamangguolanmei_";
            o.picture = "xiguamangguolanmei";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "99";
            o.resources = "xiguamangguolanmei";
            o.renderResources = "RopeRenderYuan";
            o.renderRadius = 1.1f;
            o.buttonResources = "xiguamangguolanmei_";
            o.picture = "xiguamangguolanmei";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            // First three-digit key. Lis(10) keeps only key "10", because "100:" does not start
            // with "10:".
            o.key = "100";
            o.resources = "xiguamangguolanmei";
            o.renderResources = "RopeRenderMaHua";
            o.renderRadius = 1.25f;
            o.buttonResources = "xiguamangguolanmei_";
            o.picture = "xiguamangguolanmei";
            msData.Add(o.key, o);

            // Group 25, keys 101 to 104, resource huaban; (101 - 1) / 4 = 25, slot 0.
            o = new ColorTemplate();
            o.key = "101";
            o.resources = "huaban";
            o.renderResources = "RopeRenderDuoBian";
            o.renderRadius = 1.25f;
            o.buttonResources = "huaban_";
            o.picture = "huaban";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "102";
            o.resources = "huaban";
            o.renderResources = "RopeRenderXing";
            o.renderRadius = 1.25f;
            o.buttonResources = "huaban_";
            o.picture = "huaban";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "103";
            o.resources = "huaban";
            o.renderResources = "RopeRenderYuan";
            o.renderRadius = 1.1f;
            o.buttonResources = "huaban_";
            o.picture = "huaban";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "104";
            o.resources = "huaban";
            o.renderResources = "RopeRenderMaHua";
            o.renderRadius = 1.25f;
            o.buttonResources = "huaban_";
            o.picture = "huaban";
            msData.Add(o.key, o);

            // Group 26, keys 105 to 108, resource huabanmocha. Key 107 gives (107 - 1) % 4 = 2,
            // the RopeRenderYuan record.
            o = new ColorTemplate();
            o.key = "105";
            o.resources = "huabanmocha";
            o.renderResources = "RopeRenderDuoBian";
            o.renderRadius = 1.25f;
            o.buttonResources = "huabanmocha_";
            o.picture = "huabanmocha";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "106";
            o.resources = "huabanmocha";
            o.renderResources = "RopeRenderXing";
            o.renderRadius = 1.25f;
            o.buttonResources = "huabanmocha_";
            o.picture = "huabanmocha";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "107";
            o.resources = "huabanmocha";
            o.renderResources = "RopeRenderYuan";
            o.renderRadius = 1.1f;
            o.buttonResources = "huabanmocha_";
            o.picture = "huabanmocha";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "108";
            o.resources = "huabanmocha";
            o.renderResources = "RopeRenderMaHua";
            o.renderRadius = 1.25f;
            o.buttonResources = "huabanmocha_";
            o.picture = "huabanmocha";
            msData.Add(o.key, o);

            // Group 27, keys 109 to 112, resource huabanxigua; first key 27 × 4 + 1 = 109.
            o = new ColorTemplate();
            o.key = "109";
            o.resources = "huabanxigua";
            o.renderResources = "RopeRenderDuoBian";
            o.renderRadius = 1.25f;
            o.buttonResources = "huabanxigua_";
            o.picture = "huabanxigua";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "110";
            o.resources = "huabanxigua";
            o.renderResources = "RopeRenderXing";
            o.renderRadius = 1.25f;
            o.buttonResources = "huabanxigua_";
            o.picture = "huabanxigua";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "111";
            o.resources = "huabanxigua";
            o.renderResources = "RopeRenderYuan";
            o.renderRadius = 1.1f;
            o.buttonResources = "huabanxigua_";
            o.picture = "huabanxigua";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "112";
            o.resources = "huabanxigua";
            o.renderResources = "RopeRenderMaHua";
            o.renderRadius = 1.25f;
            o.buttonResources = "huabanxigua_";
            o.picture = "huabanxigua";
            msData.Add(o.key, o);

            // Group 28, keys 113 to 116, resource zhenlanmei. Key 114 is slot 1, RopeRenderXing
            // with radius 1.25.
            o = new ColorTemplate();
            o.key = "113";
            o.resources = "zhenlanmei";
            o.renderResources = "RopeRenderDuoBian";
            o.renderRadius = 1.25f;
            o.buttonResources = "zhenlanmei_";
            o.picture = "zhenlanmei";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "114";
            o.resources = "zhenlanmei";
            o.renderResources = "RopeRenderXing";
            o.renderRadius = 1.25f;
            o.buttonResources = "zhenlanmei_";
            o.picture = "zhenlanmei";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "115";
            o.resources = "zhenlanmei";
            o.renderResources = "RopeRenderYuan";
            o.renderRadius = 1.1f;
            o.buttonResources = "zhenlanmei_";
            o.picture = "zhenlanmei";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "116";
            o.resources = "zhenlanmei";
            o.renderResources = "RopeRenderMaHua";
            o.renderRadius = 1.25f;
            o.buttonResources = "zhenlanmei_";
            o.picture = "zhenlanmei";
            msData.Add(o.key, o);

            // Group 29, keys 117 to 120, resource zhenlanmeilanmei. Key 120 gives (120 - 1) / 4 =
            // 29 and slot 3.
            o = new ColorTemplate();
            o.key = "117";
            o.resources = "zhenlanmeilanmei";
            o.renderResources = "RopeRenderDuoBian";
            o.renderRadius = 1.25f;
            o.buttonResources = "zhenlanmeilanmei_";
            o.picture = "zhenlanmeilanmei";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "118";
            o.resources = "zhenlanmeilanmei";
            o.renderResources = "RopeRenderXing";
            o.renderRadius = 1.25f;
            o.buttonResources = "zhenlanmeilanmei_";
            o.picture = "zhenlanmeilanmei";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "119";
            o.resources = "zhenlanmeilanmei";
            o.renderResources = "RopeRenderYuan";
            o.renderRadius = 1.1f;
            o.buttonResources = "zhenlanmeilanmei_";
            o.picture = "zhenlanmeilanmei";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "120";
            o.resources = "zhenlanmeilanmei";
            o.renderResources = "RopeRenderMaHua";
            o.renderRadius = 1.25f;
            o.buttonResources = "zhenlanmeilanmei_";
            o.picture = "zhenlanmeilanmei";
            msData.Add(o.key, o);

            // Group 30, keys 121 to 124, resource waixingren. Lis(12) does not include these,
            // since "121:" does not start with "12:".
            o = new ColorTemplate();
            o.key = "121";
            o.resources = "waixingren";
            o.renderResources = "RopeRenderDuoBian";
            o.renderRadius = 1.25f;
            o.buttonResources = "waixingren_";
            o.picture = "waixingren";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "122";
            o.resources = "waixingren";
            o.renderResources = "RopeRenderXing";
            o.renderRadius = 1.25f;
            o.buttonResources = "waixingren_";
            o.picture = "waixingren";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "123";
            o.resources = "waixingren";
            o.renderResources = "RopeRenderYuan";
            o.renderRadius = 1.1f;
            o.buttonResources = "waixingren_";
            o.picture = "waixingren";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "124";
            o.resources = "waixingren";
            o.renderResources = "RopeRenderMaHua";
            o.renderRadius = 1.25f;
            o.buttonResources = "waixingren_";
            o.picture = "waixingren";
            msData.Add(o.key, o);

            // Group 31, keys 125 to 128, resource caihong; first key 31 × 4 + 1 = 125.
            o = new ColorTemplate();
            o.key = "125";
            o.resources = "caihong";
            o.renderResources = "RopeRenderDuoBian";
            o.renderRadius = 1.25f;
            o.buttonResources = "caihong_";
            o.picture = "caihong";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "126";
            o.resources = "caihong";
            o.renderResources = "RopeRenderXing";
            o.renderRadius = 1.25f;
            o.buttonResources = "caihong_";
            o.picture = "caihong";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "127";
            o.resources = "caihong";
            o.renderResources = "RopeRenderYuan";
            o.renderRadius = 1.1f;
            o.buttonResources = "caihong_";
            o.picture = "caihong";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "128";
            o.resources = "caihong";
            o.renderResources = "RopeRenderMaHua";
            o.renderRadius = 1.25f;
            o.buttonResources = "caihong_";
            o.picture = "caihong";
            msData.Add(o.key, o);

            // Group 32, keys 129 to 132, resource chengbao. Key 131 is slot 2, with radius 1.1.
            o = new ColorTemplate();
            o.key = "129";
            o.resources = "chengbao";
            o.renderResources = "RopeRenderDuoBian";
            o.renderRadius = 1.25f;
            o.buttonResources = "chengbao_";
            o.picture = "chengbao";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "130";
            o.resources = "chengbao";
            o.renderResources = "RopeRenderXing";
            o.renderRadius = 1.25f;
            o.buttonResources = "chengbao_";
            o.picture = "chengbao";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "131";
            o.resources = "chengbao";
            o.renderResources = "RopeRenderYuan";
            o.renderRadius = 1.1f;
            o.buttonResources = "chengbao_";
            o.picture = "chengbao";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "132";
            o.resources = "chengbao";
            o.renderResources = "RopeRenderMaHua";
            o.renderRadius = 1.25f;
            o.buttonResources = "chengbao_";
            o.picture = "chengbao";
            msData.Add(o.key, o);

            // Group 33, keys 133 to 136, resource wanshengjie. Key 134 gives (134 - 1) % 4 = 1,
            // RopeRenderXing.
            o = new ColorTemplate();
            o.key = "133";
            o.resources = "wanshengjie";
            o.renderResources = "RopeRenderDuoBian";
            o.renderRadius = 1.25f;
            o.buttonResources = "wanshengjie_";
            o.picture = "wanshengjie";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "134";
            o.resources = "wanshengjie";
            o.renderResources = "RopeRenderXing";
            o.renderRadius = 1.25f;
            o.buttonResources = "wanshengjie_";
            o.picture = "wanshengjie";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "135";
            o.resources = "wanshengjie";
            o.renderResources = "RopeRenderYuan";
            o.renderRadius = 1.1f;
            o.buttonResources = "wanshengjie_";
            o.picture = "wanshengjie";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "136";
            o.resources = "wanshengjie";
            o.renderResources = "RopeRenderMaHua";
            o.renderRadius = 1.25f;
            o.buttonResources = "wanshengjie_";
            o.picture = "wanshengjie";
            msData.Add(o.key, o);

            // Group 34, keys 137 to 140, resource shatan; first key 34 × 4 + 1 = 137.
            o = new ColorTemplate();
            o.key = "137";
            o.resources = "shatan";
            o.renderResources = "RopeRenderDuoBian";
            o.renderRadius = 1.25f;
            o.buttonResources = "shatan_";
            o.picture = "shatan";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "138";
            o.resources = "shatan";
            o.renderResources = "RopeRenderXing";
            o.renderRadius = 1.25f;
            o.buttonResources = "shatan_";
            o.picture = "shatan";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "139";
            o.resources = "shatan";
            o.renderResources = "RopeRenderYuan";
            o.renderRadius = 1.1f;
            o.buttonResources = "shatan_";
            o.picture = "shatan";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "140";
            o.resources = "shatan";
            o.renderResources = "RopeRenderMaHua";
            o.renderRadius = 1.25f;
            o.buttonResources = "shatan_";
            o.picture = "shatan";
            msData.Add(o.key, o);

            // Group 35, keys 141 to 144, resource chengshi. Key 144 closes the group at slot 3.
            o = new ColorTemplate();
            o.key = "141";
            o.resources = "chengshi";
            o.renderResources = "RopeRenderDuoBian";
            o.renderRadius = 1.25f;
            o.buttonResources = "chengshi_";
            o.picture = "chengshi";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "142";
            o.resources = "chengshi";
            o.renderResources = "RopeRenderXing";
            o.renderRadius = 1.25f;
            o.buttonResources = "chengshi_";
            o.picture = "chengshi";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "143";
            o.resources = "chengshi";
            o.renderResources = "RopeRenderYuan";
            o.renderRadius = 1.1f;
            o.buttonResources = "chengshi_";
            o.picture = "chengshi";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "144";
            o.resources = "chengshi";
            o.renderResources = "RopeRenderMaHua";
            o.renderRadius = 1.25f;
            o.buttonResources = "chengshi_";
            o.picture = "chengshi";
            msData.Add(o.key, o);

            // Group 36, keys 145 to 148, resource dongwu; (145 - 1) / 4 = 36, slot 0.
            o = new ColorTemplate();
            o.key = "145";
            o.resources = "dongwu";
            o.renderResources = "RopeRenderDuoBian";
            o.renderRadius = 1.25f;
            o.buttonResources = "dongwu_";
            o.picture = "dongwu";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "146";
            o.resources = "dongwu";
            o.renderResources = "RopeRenderXing";
            o.renderRadius = 1.25f;
            o.buttonResources = "dongwu_";
            o.picture = "dongwu";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "147";
            o.resources = "dongwu";
            o.renderResources = "RopeRenderYuan";
            o.renderRadius = 1.1f;
            o.buttonResources = "dongwu_";
            o.picture = "dongwu";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "148";
            o.resources = "dongwu";
            o.renderResources = "RopeRenderMaHua";
            o.renderRadius = 1.25f;
            o.buttonResources = "dongwu_";
            o.picture = "dongwu";
            msData.Add(o.key, o);

            // Group 37, keys 149 to 152, resource jiaotong. Key 151 is the RopeRenderYuan record,
            // slot 2.
            o = new ColorTemplate();
            o.key = "149";
            o.resources = "jiaotong";
            o.renderResources = "RopeRenderDuoBian";
            o.renderRadius = 1.25f;
            o.buttonResources = "jiaotong_";
            o.picture = "jiaotong";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "150";
            o.resources = "jiaotong";
            o.renderResources = "RopeRenderXing";
            o.renderRadius = 1.25f;
            o.buttonResources = "jiaotong_";
            o.picture = "jiaotong";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "151";
            o.resources = "jiaotong";
            o.renderResources = "RopeRenderYuan";
            o.renderRadius = 1.1f;
            o.buttonResources = "jiaotong_";
            o.picture = "jiaotong";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "152";
            o.resources = "jiaotong";
            o.renderResources = "RopeRenderMaHua";
            o.renderRadius = 1.25f;
            o.buttonResources = "jiaotong_";
            o.picture = "jiaotong";
            msData.Add(o.key, o);

            // Group 38, keys 153 to 156, resource yundong; first key 38 × 4 + 1 = 153.
            o = new ColorTemplate();
            o.key = "153";
            o.resources = "yundong";
            o.renderResources = "RopeRenderDuoBian";
            o.renderRadius = 1.25f;
            o.buttonResources = "yundong_";
            o.picture = "yundong";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "154";
            o.resources = "yundong";
            o.renderResources = "RopeRenderXing";
            o.renderRadius = 1.25f;
            o.buttonResources = "yundong_";
            o.picture = "yundong";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "155";
            o.resources = "yundong";
            o.renderResources = "RopeRenderYuan";
            o.renderRadius = 1.1f;
            o.buttonResources = "yundong_";
            o.picture = "yundong";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "156";
            o.resources = "yundong";
            o.renderResources = "RopeRenderMaHua";
            o.renderRadius = 1.25f;
            o.buttonResources = "yundong_";
            o.picture = "yundong";
            msData.Add(o.key, o);

            // Group 39, the last, keys 157 to 160, resource wenhao; (160 - 1) / 4 = 39, which
            // makes 40 groups in all.
            o = new ColorTemplate();
            o.key = "157";
            o.resources = "wenhao";
            o.renderResources = "RopeRenderDuoBian";
            o.renderRadius = 1.25f;
            o.buttonResources = "wenhao_";
            o.picture = "wenhao";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "158";
            o.resources = "wenhao";
            o.renderResources = "RopeRenderXing";
            o.renderRadius = 1.25f;
            o.buttonResources = "wenhao_";
            o.picture = "wenhao";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "159";
            o.resources = "wenhao";
            o.renderResources = "RopeRenderYuan";
            o.renderRadius = 1.1f;
            o.buttonResources = "wenhao_";
            o.picture = "wenhao";
            msData.Add(o.key, o);

            o = new ColorTemplate();
            o.key = "160";
            o.resources = "wenhao";
            o.renderResources = "RopeRenderMaHua";
            o.renderRadius = 1.25f;
            o.buttonResources = "wenhao_";
            o.picture = "wenhao";
            // Final Add. After it the table holds 160 entries, all of which Lis() with no
            // arguments returns.
            msData.Add(o.key, o);
        }
        // Reached on every call, including the first, after the fill block has run. The caller
        // gets the same instance each time, not a copy.
        return msData;
    }

    /// <summary>
    /// 依照多个参数组成的key搜索
    /// </summary>
    public static ColorTemplate Tem(params object[] keys) {
        // Tem joins its arguments with colons into one key and looks it up exactly, with no
        // trailing colon; Tem(35) builds "35" and returns the mochalv RopeRenderYuan record. Dic
        // is called first, so the lookup never sees an unfilled table.
        Dic();
        // The first element is read unconditionally, so Tem with no arguments throws
        // IndexOutOfRangeException instead of returning null. A null first argument throws on
        // ToString.
        StringBuilder str = new StringBuilder(keys[0].ToString());
        // With one argument, the key is just that argument's text. With more, each later part is
        // preceded by a colon: Tem(2, 5) gives "2:5", which matches no key in this table and
        // yields null.
        if (keys.Length > 1) {
            for (int i = 1; i < keys.Length; i++) {
                str.Append(":").Append(keys[i].ToString());
            }
        }
        // Exact match only: Tem(3) finds key "3" and never "35", unlike the prefix search in Lis.
        if (msData.TryGetValue(str.ToString(), out ColorTemplate o)) {
            return o;
        }
        // A miss returns null rather than throwing, so callers must check the result before
        // reading its fields.
        return null;
    }
}
