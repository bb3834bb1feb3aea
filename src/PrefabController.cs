using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 棒棒（糖粒）模型对象池
/// </summary>
public class PrefabController : AbsSingleBase<PrefabController>
{
	/// <summary>
	/// 每个资源路径下已回收（隐藏）的实例
	/// </summary>
	private Dictionary<string, List<Transform>> freePrefabDic = new Dictionary<string, List<Transform>>();

	/// <summary>
	/// 每个由本池创建的实例对应的资源路径
	/// </summary>
	private Dictionary<Transform, string> prefabPathDic = new Dictionary<Transform, string>();

	/// <summary>
	/// Reuses a removed instance of the asset, made active again, unless isNew is true or none is
	/// left; otherwise instantiates a new one. Removed instances destroyed meanwhile are skipped.
	/// </summary>
	public Transform GetPrefab(string path, bool isNew)
	{
		List<Transform> freeList;
		if (!isNew && freePrefabDic.TryGetValue(path, out freeList))
		{
			while (freeList.Count > 0)
			{
				Transform tran = freeList[freeList.Count - 1];
				freeList.RemoveAt(freeList.Count - 1);
				if (tran == null)
				{
					prefabPathDic.Remove(tran);
					continue;
				}
				tran.gameObject.SetActive(true);
				return tran;
			}
		}

		GameObject go = PathologicalGames.InstanceHandler.InstantiatePrefab(Resources.Load<GameObject>(path), Vector3.zero, Quaternion.identity);
		prefabPathDic[go.transform] = path;
		return go.transform;
	}

	/// <summary>
	/// Hides the instance and keeps it for reuse under its asset path. Instances this pool did not
	/// make are only hidden.
	/// </summary>
	public void removePrefab(Transform tran)
	{
		if (tran == null)
		{
			return;
		}
		tran.gameObject.SetActive(false);

		string path;
		if (!prefabPathDic.TryGetValue(tran, out path))
		{
			return;
		}
		List<Transform> freeList;
		if (!freePrefabDic.TryGetValue(path, out freeList))
		{
			freeList = new List<Transform>();
			freePrefabDic.Add(path, freeList);
		}
		if (!freeList.Contains(tran))
		{
			freeList.Add(tran);
		}
	}
}
