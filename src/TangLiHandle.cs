using UnityEngine;

public class TangLiHandle : MonoBehaviour
{
	/// <summary>
	/// Replaces any existing children with the cup model named by the template for id, at the
	/// origin with unit scale, all on layer 8.
	/// </summary>
	public void CreateTangLiModel(int id, int index)
	{
		this.tangLiID = id;
		// Tem returns null for an unknown id, which makes this line throw.
		string tangWanName = SugarTemplate.Tem(id).tangwanResources;
		this.tangLiIndex = index;
		while (base.transform.childCount > 0)
		{
			UnityEngine.Object.DestroyImmediate(base.transform.GetChild(0).gameObject);
		}
		GameObject tangWanGo = ResourcesManage.LoadPrefab("Ting/Prefabs/tangwan/" + tangWanName, base.transform, Vector3.zero, Vector3.zero, Vector3.one);
		Transform[] componentsInChildren = tangWanGo.GetComponentsInChildren<Transform>();
		for (int i = 0; i < componentsInChildren.Length; i++)
		{
			componentsInChildren[i].gameObject.layer = 8;
		}
	}

	private void OnMouseDown()
	{
		this.m_kIsDown = true;
	}

	private void OnMouseUp()
	{
		// Fires only if the press began on this object.
		if (this.m_kIsDown && this.TangLiButtonClickCallback != null)
		{
			this.TangLiButtonClickCallback(this.tangLiIndex);
		}
		this.m_kIsDown = false;
	}

	[HideInInspector]
	public int tangLiID;

	private int tangLiIndex;

	public TangLiHandle.TangLiButtonHandleCallback TangLiButtonClickCallback;

	private bool m_kIsDown;

	public delegate void TangLiButtonHandleCallback(int index);
}
