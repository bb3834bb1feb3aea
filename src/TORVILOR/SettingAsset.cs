using UnityEngine;

namespace TORVILOR
{
	/// <summary>
	/// 游戏设置，存于 Resources/SettingAsset
	/// </summary>
	public class SettingAsset : ScriptableObject
	{
		/// <summary>
		/// 语音所用语言，决定音频目录 Audio/语言/
		/// </summary>
		public SystemLanguage Language;
	}
}
