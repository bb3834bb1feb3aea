/*
 * Loads on first access the Resources asset named after TAsset's type and caches it per type pair;
 * a null result is cached too, so no reload is tried.
 */
using UnityEngine;

namespace TORVILOR
{
	/// <summary>
	/// 读取 Resources 下以资源类型命名的 ScriptableObject，只加载一次
	/// </summary>
	public class IScriptableObjectReader<TReader, TAsset> where TAsset : UnityEngine.ScriptableObject
	{
		private static TAsset s_asset;

		private static bool s_isLoaded;

		public static TAsset ScriptableObject
		{
			get
			{
				if (!s_isLoaded)
				{
					s_isLoaded = true;
					s_asset = Resources.Load<TAsset>(typeof(TAsset).Name);
				}
				return s_asset;
			}
		}
	}
}
