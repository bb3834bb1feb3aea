/// <summary>
/// 非 MonoBehaviour 单例的接口，由 SingleClassManager 统一登记
/// </summary>
public interface ISingleClass
{
	void Destroy();
}
