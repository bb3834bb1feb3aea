/*
 * Shows how far the finished level has filled its ice cream icon. SetProgressInfo must be called
 * after loading: it sets the sprites, derives a start and an end fill from the icon templates, and
 * animates between them. ContinueCallback then reads endAmount to open IceCreamCollect when the
 * icon is full, or otherwise to resume play through ClickContinueHandle.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class IceCreamLockProgress : MonoBehaviour
{
    public Transform tranIconContent;
    public Image iconGray;
    public Image iconShow;
    public Text textPercent;
    public Button continueBtn;
    /// <summary>
    /// Both values are fractions from 0 to 1. endAmount stays 0 if SetProgressInfo is never called,
    /// which sends ContinueCallback down the resume path.
    /// </summary>
    float startAmount;
    float endAmount;

    private void Start()
    {
        continueBtn.onClick.AddListener(ContinueCallback);
    }

    /// <summary>
    /// 设置进度条信息
    /// </summary>
    /// <param name="levelID"></param>
    public void SetProgressInfo(int levelID)
    {
        IconTemplate iconTemplateInfo = IconTemplate.Tem(levelID);
        // The gray and coloured images share one sprite, and only iconShow's fill changes.
        iconGray.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game, iconTemplateInfo.picture);
        iconShow.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game, iconTemplateInfo.picture);

        // levelID为1的时候，进度条从0开始
        if (levelID == 1)
        {
            startAmount = 0;
            endAmount = Convert.ToSingle(iconTemplateInfo.percentage) / 100f;
        }
        else
        {
            IconTemplate iconTemplateInfoTemp = IconTemplate.Tem(levelID - 1);
            // Progress carries over only when the previous level's template has the same number.
            // For example, 40 then 60 on the same number animates 0.4 to 0.6, while a different
            // number animates 0 to 0.6.
            if (iconTemplateInfo.number == iconTemplateInfoTemp.number)
            {
                startAmount = Convert.ToSingle(iconTemplateInfoTemp.percentage) / 100f;
            }
            else
            {
                startAmount = 0;
            }
            endAmount = Convert.ToSingle(iconTemplateInfo.percentage) / 100f;
        }

        // 不需要播放进度条过渡动画
        if (startAmount == endAmount)
        {
            // Equal fractions skip the tweens and show the button at once. The int cast truncates,
            // so 0.999 shows 99%.
            iconShow.fillAmount = endAmount;
            UT_Helper.SetActive(continueBtn.gameObject, true);
            textPercent.text = (int)(endAmount * 100) + "%";
        }
        else // 需要进度条过渡动画
        {
            Common.PlaySoundEffect("Common:ding");
            iconShow.fillAmount = startAmount;

            // 进度条过渡效果
            DOTween.To(delegate (float value)
            {
                iconShow.fillAmount = value;
            }, startAmount, endAmount, 1.5f).OnComplete(() =>
            {
                // The button appears only after the 1.5 second fill. A fill of 1 or more also
                // spawns a burst above the icon at sorting order 4 and plays a sound.
                UT_Helper.SetActive(continueBtn.gameObject, true);
                if (endAmount >= 1)
                {
                    GameObject effectGo = ResourcesManage.LoadPrefab("Particles/baokai/xx", tranIconContent, new Vector3(0f, 70f, 0f), Vector3.zero, new Vector3(250f, 250f, 250f));
                    ParticleSystem[] particals = effectGo.GetComponentsInChildren<ParticleSystem>();
                    if (particals != null && particals.Length > 0)
                    {
                        for (int i = 0; i < particals.Length; i++)
                        {
                            particals[i].GetComponent<Renderer>().sortingOrder = 4;
                        }
                    }
                    effectGo.AddComponent<EffectDestroyByTime>().AutoDestroyEffect();
                    Common.PlaySoundEffect("Common:bing");
                }
            });

            // 文字过渡效果
            textPercent.text = (int)(startAmount * 100f) + "%";
            // The label counts in step with the fill, truncated to whole percents.
            DOTween.To(delegate (float value)
            {
                textPercent.text = (int)(value * 100) + "%";
            }, startAmount, endAmount, 1.5f);
        }
    }

    /// <summary>
    /// 进度条UI继续按钮回调
    /// </summary>
    private void ContinueCallback()
    {
        Common.PlaySoundEffect("Common:button");
        Common.PlayVibrator(2);

        continueBtn.enabled = false;

        // icecream满进度条
        if (endAmount >= 1)
        {
            // Uses the same finished-level calculation as GameFinishPanel, with the level count as
            // the fallback when CurrentLevelID - 1 is zero or less.
            IceCreamCollect iceCreamCollectUI = ResourcesManage.LoadPrefab<IceCreamCollect>("Prefab/UI/IceCreamCollect", SceneConstant.UIContainer.transform, Vector3.zero, Vector3.zero, Vector3.zero);
            iceCreamCollectUI.SetIcecreamInfo((ClientApp.CurrentLevelID - 1) <= 0 ? LevelTemplate.Lis().Count : ClientApp.CurrentLevelID - 1);
            iceCreamCollectUI.transform.DOScale(1f, 0.25f).SetEase(Ease.Linear);
        }
        else  // icecream未满进度条
        {
            // 销毁进入当前关卡
            ClientApp.GetInstance().m_kGameControler.ClickContinueHandle();
        }

        // 关闭进度条UI
        transform.DOScale(0, 0.25f).OnComplete(() =>
        {
            GameObject.Destroy(this.gameObject);
        });
    }
}
