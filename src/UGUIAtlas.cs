/*
 * Builds the path Atlas/type/name, such as Atlas/Game/x for Game and x, loads that sprite from
 * Resources once, and serves later calls from a cache keyed by the path, null results included.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// UI 图集，精灵从 Resources/Atlas/类型/名字 加载，加载后缓存
/// </summary>
public static class UGUIAtlas
{
	public enum AtlasType
	{
		Game
	}

	private static Dictionary<string, Sprite> spriteDic = new Dictionary<string, Sprite>();

	public static Sprite GetSprite(AtlasType type, string name)
	{
		string path = "Atlas/" + type + "/" + name;
		Sprite sprite;
		if (!spriteDic.TryGetValue(path, out sprite))
		{
			sprite = Resources.Load<Sprite>(path);
			spriteDic[path] = sprite;
		}
		return sprite;
	}
}
