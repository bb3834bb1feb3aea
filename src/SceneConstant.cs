using UnityEngine;

/// <summary>
/// 场景常用对象，由 GameInitialization.Init 赋值
/// </summary>
public static class SceneConstant
{
    public static GameCoroutine Coroutine;

    public static GameObject SceneRoot;

    /// <summary>
    /// UI 根节点
    /// </summary>
    public static GameObject UIContainer;

    /// <summary>
    /// 特效根节点
    /// </summary>
    public static GameObject EffectContainer;

    public static Camera MainCamera;

    public static Camera SceneCamera;

    public static GameObject SceneLight;
}
