using UnityEngine;

/// <summary>
/// MonoBehaviour 单例基类
/// Awake 时记录实例；子类重写 OnAwake/OnStart/OnUpdate。
/// 子类若自己声明 Start/Update，Unity 只调用子类的，这里的 OnStart/OnUpdate 就不会被调用。
/// </summary>
public class SingleMono<T> : MonoBehaviour where T : SingleMono<T>
{
	private static T _instance = null;

	/// <summary>
	/// Null until the instance's Awake has run.
	/// </summary>
	public static T GetInstance()
	{
		return _instance;
	}

	private void Awake()
	{
		_instance = (T)this;
		OnAwake();
	}

	private void Start()
	{
		OnStart();
	}

	private void Update()
	{
		OnUpdate();
	}

	protected virtual void OnAwake()
	{
	}

	protected virtual void OnStart()
	{
	}

	protected virtual void OnUpdate()
	{
	}
}
