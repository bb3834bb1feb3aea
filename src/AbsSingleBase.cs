/*
 * Lazily builds one T per type through GetInstance. The constructor registers each instance with
 * SingleClassManager, and Destroy unregisters it and clears the cached instance, so a later
 * GetInstance creates a new T.
 */
using System.Collections.Generic;

public abstract class AbsSingleBase<T> : ISingleClass where T : AbsSingleBase<T>, new()
{
	protected AbsSingleBase()
	{
		SingleClassManager.AddSingleClass(this);
	}

	private static T _instance = null; 

    private static List<object> listObject = new List<object>();

	public static T GetInstance()     
    {
		if(null == _instance)
		{
			_instance = new T();
		}
	
		return _instance;
	}
	
	public virtual void Destroy()
	{
        SingleClassManager.RemoveSingleClass(this);

		_instance = null;
	}

	public static  bool IsNUll
	{
		get
		{
			return _instance == null;
		}
	}
}
