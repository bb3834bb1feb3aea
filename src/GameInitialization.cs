/*
 * Scene-bound singleton whose inspector references Init copies into the static SceneConstant
 * fields; ClientApp calls Init on start. Init also sets the scene camera's field of view on
 * devices that WJUtils reports as iPad or iPhone X series. It then starts a loop that unloads
 * unused assets every 90 seconds until the object is destroyed.
 */
using UnityEngine;

public class GameInitialization : SingleMono<GameInitialization>
{


    public GameCoroutine coroutine;

    public GameObject sceneRoot;

    public GameObject uiContainer;

    public GameObject effectContainer;

    public Camera mainCamera;

    public Camera sceneCamera;

    public GameObject sceneLight;

    public float screenAdjustor;

    void Start()
    {
        Input.multiTouchEnabled = false;
    }

    public void Init()
    {
        SceneConstant.Coroutine = coroutine;
        SceneConstant.SceneRoot = sceneRoot;
        SceneConstant.UIContainer = uiContainer;
        SceneConstant.EffectContainer = effectContainer;
        SceneConstant.MainCamera = mainCamera;
        SceneConstant.SceneCamera = sceneCamera;
        SceneConstant.SceneLight = sceneLight;
        // 平板
        if (WJUtils.IsIPad())
        {
            SceneConstant.SceneCamera.fieldOfView = 32f;
        }
        // This check comes after the iPad check, so a device matching both ends with 36.5.
        if (WJUtils.IsIphoneXSeries())
        {
            SceneConstant.SceneCamera.fieldOfView = 36.5f;
        }

        UnloadUnusedAssets();
    }

    void UnloadUnusedAssets()
    {

        Resources.UnloadUnusedAssets();
        Invoke("UnloadUnusedAssets", 90f);
    }

    private void OnDestroy()
    {
        base.CancelInvoke();
    }

}
