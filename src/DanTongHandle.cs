/*
 * Spawns the model for one tube entry under this object and reports a click, with the entry's
 * index, when the mouse is released after a press. The resource name comes from
 * TubeTemplate.Tem(id). An id missing from that table makes Tem return null, and reading resources
 * then throws.
 */
using System;
using UnityEngine;

public class DanTongHandle : MonoBehaviour
{
	public void CreateDanTongModel(int id, int index)
	{
		this.danTongID = id;
		this.danTongName = TubeTemplate.Tem(id).resources;
		this.danTongIndex = index;
		while (base.transform.childCount > 0)
		{
			UnityEngine.Object.DestroyImmediate(base.transform.GetChild(0).gameObject);
		}
		// A single model with a fixed 0.1 lift and 0.65 scale; there is no pressed-state swap.
		this.danTongGo = ResourcesManage.LoadPrefab("Ting/Prefabs/danjuan/" + this.danTongName, base.transform, new Vector3(0f, 0.1f, 0f), Vector3.zero, new Vector3(0.65f, 0.65f, 0.65f));
		Transform[] componentsInChildren = this.danTongGo.GetComponentsInChildren<Transform>();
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
		if (this.m_kIsDown && this.DanTongButtonClickCallback != null)
		{
			this.DanTongButtonClickCallback(this.danTongIndex);
		}
		this.m_kIsDown = false;
	}

	[HideInInspector]
	public GameObject danTongGo;

	[HideInInspector]
	public int danTongID;

	private string danTongName;

	private int danTongIndex;

	public DanTongHandle.DanTongButtonHandleCallback DanTongButtonClickCallback;

	private bool m_kIsDown;

	public delegate void DanTongButtonHandleCallback(int index);
}
