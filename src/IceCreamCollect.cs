/*
 * Shows the reward screen for a fully unlocked ice cream. Start spins a flash background
 * endlessly, fires a confetti burst and plays an unlock sound, and SetIcecreamInfo places the ice
 * cream's icon. The collect button swaps this panel for an AllIngiedientCollect panel.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class IceCreamCollect : MonoBehaviour
{
    public RectTransform rectTranTitleContent;
    public Transform tranIcecreamContent;
    public Transform tranShanGuangBg;
    public Button collectBtn;

    private void Start()
    {
        if (WJUtils.IsIPad())
        {
            rectTranTitleContent.anchoredPosition3D = new Vector3(0, 740, 0);
            collectBtn.GetComponent<RectTransform>().anchoredPosition3D = new Vector3(0, -600, 0);
        }

        collectBtn.onClick.AddListener(CollectBtnCallback);

        // 旋转闪光
        tranShanGuangBg.DOLocalRotate(new Vector3(0, 0, 360), 2f, RotateMode.FastBeyond360).SetEase(Ease.Linear).SetLoops(-1);
        // 冰激凌入场特效
        GameObject effectGo = ResourcesManage.LoadPrefab("Particles/lahua/Confetti", SceneConstant.EffectContainer.transform, new Vector3(0, 3.5f, 0), new Vector3(-90, 0, 0), new Vector3(2.8f, 2.8f, 2.8f));
        // Every confetti particle renderer is given sorting order 3, and the effect object is then
        // handed to AutoDestroyEffect for removal.
        ParticleSystem[] particals = effectGo.GetComponentsInChildren<ParticleSystem>();
        if (particals != null && particals.Length > 0)
        {
            for (int i = 0; i < particals.Length; i++)
            {
                particals[i].GetComponent<Renderer>().sortingOrder = 3;
            }
        }
        effectGo.AddComponent<EffectDestroyByTime>().AutoDestroyEffect();
        Common.PlaySoundEffect("Common:unlock");
    }

    /// <summary>
    /// 设置冰激凌ID
    /// </summary>
    /// <param name="levelID"></param>
    public void SetIcecreamInfo(int levelID)
    {
        // IceCreamLockProgress passes the finished level, which is CurrentLevelID - 1, or the
        // level count when that is zero or less.
        IconTemplate iconTemplateInfo = IconTemplate.Tem(levelID);
        CommonIcecreamIcon commonIcecreamIcon = ResourcesManage.LoadPrefab<CommonIcecreamIcon>("Prefab/UI/CommonIcecreamIcon", tranIcecreamContent, Vector3.zero, Vector3.zero, Vector3.one);
        commonIcecreamIcon.SetIcecreamIcon(iconTemplateInfo.picture);
    }

    private void CollectBtnCallback()
    {
        Common.PlaySoundEffect("Common:button");
        Common.PlayVibrator(2);

        // Disabling the button blocks repeat clicks. The new panel is opened with
        // SetPanelOpenType(false) and grows to full scale while this one shrinks and is destroyed
        // after 0.25 seconds.
        collectBtn.enabled = false;
        AllIngiedientCollect allIngiedientCollectUI = ResourcesManage.LoadPrefab<AllIngiedientCollect>("Prefab/UI/AllIngiedientCollect", SceneConstant.UIContainer.transform, Vector3.zero, Vector3.zero, Vector3.zero);
        allIngiedientCollectUI.SetPanelOpenType(false);
        allIngiedientCollectUI.transform.DOScale(1f, 0.25f).SetEase(Ease.Linear);
        transform.DOScale(0, 0.25f).OnComplete(() =>
        {
            GameObject.Destroy(this.gameObject);
        });
    }
}
