using System.Globalization;
using UnityEngine;

/// <summary>
/// 通用工具
/// </summary>
public static class UT_Helper
{
	/// <summary>
	/// Does nothing on null, and calls SetActive only when the state differs from activeSelf.
	/// </summary>
	public static void SetActive(GameObject go, bool active)
	{
		if (go == null)
		{
			return;
		}
		if (go.activeSelf != active)
		{
			go.SetActive(active);
		}
	}

	/// <summary>
	/// Reads "x,y,z" or Unity's "(x, y, z)". Missing or empty parts read as 0.
	/// </summary>
	public static Vector3 ParseStringToVector3(string str)
	{
		if (string.IsNullOrEmpty(str))
		{
			return Vector3.zero;
		}
		float[] values = new float[3];
		string[] parts = str.Trim().TrimStart('(').TrimEnd(')').Split(',');
		for (int i = 0; i < parts.Length && i < 3; i++)
		{
			string part = parts[i].Trim();
			if (part.Length > 0)
			{
				values[i] = float.Parse(part, NumberStyles.Float, CultureInfo.InvariantCulture);
			}
		}
		return new Vector3(values[0], values[1], values[2]);
	}

	/// <summary>
	/// 读取关卡数据，没有时返回 null
	/// </summary>
	public static LevelDataInfo GetData(string path)
	{
		TextAsset textAsset = Resources.Load<TextAsset>(path);
		if (textAsset == null)
		{
			return null;
		}
		return JsonUtility.FromJson<LevelDataInfo>(textAsset.text);
	}
}
