/*
 * Maps six store keys to an icon name, an in-app purchase identifier and a coin amount, using a
 * lazily filled static table. Dic fills the table once, Tem looks up an exact key, and Lis filters
 * by key prefix; both call Dic first.
 */
using System;
using System.Text;
using System.Collections.Generic;

/// <summary>
/// StoreTemplate
/// </summary>
/// <code>
/// using和Key: StoreTemplate.Tem(),StoreTemplate.Lis(),StoreTemplate.Dic();
/// </code>
public class StoreTemplate
{
    /// <summary>
    /// Keys here contain no ':', so Tem needs a single argument. Lis("GetAll") returns just that
    /// entry, since only "GetAll:" starts with "GetAll:".
    /// </summary>
    public string key;
    public string Icon;
    public string IapId;
    /// <summary>
    /// Coin amount, parsed from text with Int32.Parse. It is zero for "NoAds" and ranges up to 500
    /// for "GetAll".
    /// </summary>
    public int GetCoin;

    /// <summary>
    /// With no arguments, all six entries are returned. A two-segment filter such as Lis("Game",
    /// "x") builds "Game:x:" and matches nothing here.
    /// </summary>
    public static List<StoreTemplate> Lis(params object[] keys)
    {
        Dic();
        string filterKey = string.Empty;
        foreach (var key in keys)
        {
            filterKey += key + ":";
        }
        var rets = new List<StoreTemplate>();
        foreach (var kv in msData)
        {
            if ((kv.Key + ":").StartsWith(filterKey)) {
                rets.Add(kv.Value);	
            }
        }
        return rets;
    }

    /// <summary>
    /// The fill runs only while msIsInit is false. The flag is set before the first Add, and every
    /// later call just returns msData.
    /// </summary>
    public static Dictionary<string, StoreTemplate> Dic()
    {
        if (!msIsInit)
        {
            msIsInit = true;
            StoreTemplate template;

            template = new StoreTemplate();
            template.key = "GetAll";
            template.Icon = "Store_Get All";
            template.IapId = "lb20160302ppprpgetall";
            template.GetCoin = Int32.Parse("500");
            msData.Add(template.key, template);

            template = new StoreTemplate();
            template.key = "Game";
            template.Icon = "Store_Get All Games";
            template.IapId = "lb20160302ppprpgetgames";
            template.GetCoin = Int32.Parse("250");
            msData.Add(template.key, template);

            template = new StoreTemplate();
            template.key = "Item";
            template.Icon = "Store_Get All Items";
            template.IapId = "lb20160302ppprpgetitems";
            template.GetCoin = Int32.Parse("150");
            msData.Add(template.key, template);

            template = new StoreTemplate();
            // This is the only entry whose coin amount is zero.
            template.key = "NoAds";
            template.Icon = "Store_ads";
            template.IapId = "lb20160302ppprpremoveads";
            template.GetCoin = Int32.Parse("0");
            msData.Add(template.key, template);

            template = new StoreTemplate();
            template.key = "Dress";
            template.Icon = "Store_Get All Decorates";
            template.IapId = "lb20160302ppprpgetcostumes";
            template.GetCoin = Int32.Parse("150");
            msData.Add(template.key, template);

            template = new StoreTemplate();
            template.key = "Pony";
            template.Icon = "Store_Get All Pony";
            template.IapId = "lb20160302ppprpgetpony";
            template.GetCoin = Int32.Parse("250");
            msData.Add(template.key, template);

        }

        return msData;
    }

    /// <summary>
    /// Returns null for an unknown key such as "Games", and throws if called with no arguments
    /// because keys[0] is read first.
    /// </summary>
    public static StoreTemplate Tem(params object[] keys)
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

        StoreTemplate template;

        if (msData.TryGetValue(builder.ToString(), out template))
        {
            return template;
        }

        return null;
    }

    protected static Dictionary<string, StoreTemplate> msData = new Dictionary<string, StoreTemplate>();
    protected static bool msIsInit = false;

}
