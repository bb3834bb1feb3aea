/*
 * Builds a two-state 3D button for one ice cream entry and turns mouse input on its collider into
 * click, long-press and release callbacks. CreateIceCreamButton replaces existing children with a
 * raised model and a pressed model. The mouse handlers swap these models and time the press, while
 * Update raises the long press. Every callback receives the index given at creation, not the id.
 */
using System;
using UnityEngine;

public class CreateIceCreamHandle : MonoBehaviour
{
	public void CreateIceCreamButton(int id, int index)
	{
		this.iceCreamID = id;
		this.iceCreamIndex = index;
		this.buttomSimpleName = ColorTemplate.Tem(id).buttonResources;
		this.iceCreamMaterial = Resources.Load<Material>("Materials/" + ColorTemplate.Tem(id).resources);
		// The loop depends on DestroyImmediate. Destroy is deferred to the end of the frame, so
		// childCount would not drop and the loop would never end.
		while (base.transform.childCount > 0)
		{
			UnityEngine.Object.DestroyImmediate(base.transform.GetChild(0).gameObject);
		}
		// The raised model's path ends in 01 and the pressed one's in 02. Layer 8 also lands on
		// the prefab root, which GetComponentsInChildren returns too.
		this.buttonUpGo = ResourcesManage.LoadPrefab("Ting/Prefabs/chuliao/" + this.buttomSimpleName + "01", base.transform, Vector3.zero, Vector3.zero, Vector3.one);
		Transform[] buttonUpChildren = this.buttonUpGo.GetComponentsInChildren<Transform>();
		for (int i = 0; i < buttonUpChildren.Length; i++)
		{
			buttonUpChildren[i].gameObject.layer = 8;
		}
		this.buttonDownGo = ResourcesManage.LoadPrefab("Ting/Prefabs/chuliao/" + this.buttomSimpleName + "02", base.transform, Vector3.zero, Vector3.zero, Vector3.one);
		Transform[] buttonDownChildren = this.buttonDownGo.GetComponentsInChildren<Transform>();
		for (int j = 0; j < buttonDownChildren.Length; j++)
		{
			buttonDownChildren[j].gameObject.layer = 8;
		}
		this.SetButtonModelState(false);
	}

	/// <summary>
	/// realtimeSinceStartup keeps counting while timeScale is 0. After the wait, the press callback
	/// fires on every frame until release. For example, with a 0.5 s wait and a 2 s hold, it fires
	/// each frame from 0.5 s on.
	/// </summary>
	private void Update()
	{
		if (this.m_kIsDown && Time.realtimeSinceStartup - this.m_kDownStartTime >= SingleMono<ClientApp>.GetInstance().m_kGameControler.createKeyPointWaitTime)
		{
			this.m_kIsLongPress = true;
			if (this.ModelButtonPressCallback != null)
			{
				this.ModelButtonPressCallback(this.iceCreamIndex);
			}
		}
	}

	private void OnMouseDown()
	{
		this.SetButtonModelState(true);
		this.m_kDownStartTime = Time.realtimeSinceStartup;
		this.m_kIsDown = true;
		this.m_kIsLongPress = false;
	}

	private void OnMouseUp()
	{
		this.SetButtonModelState(false);
		this.m_kDownEndTime = Time.realtimeSinceStartup;
		// A long press suppresses the click, but the pointer-up callback below fires either way.
		if (this.m_kIsDown && !this.m_kIsLongPress && this.ModelButtonClickCallback != null)
		{
			this.ModelButtonClickCallback(this.iceCreamIndex);
		}
		if (this.ModelButtonPointerUpCallback != null)
		{
			this.ModelButtonPointerUpCallback(this.iceCreamIndex);
		}
		this.m_kIsDown = false;
	}

	private void SetButtonModelState(bool isDown)
	{
		UT_Helper.SetActive(this.buttonUpGo, !isDown);
		UT_Helper.SetActive(this.buttonDownGo, isDown);
	}

	public void ResetHandleData()
	{
		this.m_kDownStartTime = 0f;
		this.m_kDownEndTime = 0f;
		this.m_kIsDown = false;
		this.m_kIsLongPress = false;
	}

	public CreateIceCreamHandle.ModelButtonHandleCallback ModelButtonClickCallback;

	public CreateIceCreamHandle.ModelButtonHandleCallback ModelButtonPressCallback;

	public CreateIceCreamHandle.ModelButtonHandleCallback ModelButtonPointerUpCallback;

	[HideInInspector]
	public int iceCreamID;

	[HideInInspector]
	public Material iceCreamMaterial;

	private GameObject buttonUpGo;

	private GameObject buttonDownGo;

	private string buttomSimpleName;

	private int iceCreamIndex;

	private float m_kDownStartTime;

	private float m_kDownEndTime;

	private bool m_kIsDown;

	private bool m_kIsLongPress;

	public delegate void ModelButtonHandleCallback(int index);
}
