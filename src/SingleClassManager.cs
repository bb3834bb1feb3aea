/*
 * Keeps a list of registered ISingleClass objects: adding ignores null and objects already listed,
 * and removing drops the entry if it is present.
 */
using System.Collections.Generic;

/// <summary>
/// 记录所有存活的 AbsSingleBase 单例
/// </summary>
public static class SingleClassManager
{
	private static List<ISingleClass> singleClassList = new List<ISingleClass>();

	public static void AddSingleClass(ISingleClass singleClass)
	{
		if (singleClass != null && !singleClassList.Contains(singleClass))
		{
			singleClassList.Add(singleClass);
		}
	}

	public static void RemoveSingleClass(ISingleClass singleClass)
	{
		singleClassList.Remove(singleClass);
	}
}
