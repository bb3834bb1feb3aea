namespace TORVILOR
{
	/// <summary>
	/// SettingAsset 的读取标记
	/// </summary>
	public class SettingReader
	{
	}
}
