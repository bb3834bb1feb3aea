using UnityEngine;

/// <summary>
/// 游戏协同对象
/// 负责开启和执行协同
/// </summary>
public class GameCoroutine : MonoBehaviour
{

    /// <summary>
    /// No per-frame logic. GameInitialization.Init stores this component in
    /// SceneConstant.Coroutine.
    /// </summary>
    void Start()
    {
        
    }

    void Update()
    {

    }
}
