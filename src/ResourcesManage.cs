using UnityEngine;

/// <summary>
/// 资源加载
/// </summary>
public static class ResourcesManage
{
	/// <summary>
	/// Instantiates the prefab at the Resources path under parent and sets its local values.
	/// </summary>
	public static GameObject LoadPrefab(string path, Transform parent, Vector3 localPosition, Vector3 localEulerAngles, Vector3 localScale)
	{
		GameObject go = Object.Instantiate(Resources.Load<GameObject>(path));
		Transform tran = go.transform;
		tran.SetParent(parent, false);
		tran.localPosition = localPosition;
		tran.localEulerAngles = localEulerAngles;
		tran.localScale = localScale;
		return go;
	}

	public static T LoadPrefab<T>(string path, Transform parent, Vector3 localPosition, Vector3 localEulerAngles, Vector3 localScale) where T : Component
	{
		return LoadPrefab(path, parent, localPosition, localEulerAngles, localScale).GetComponent<T>();
	}
}
