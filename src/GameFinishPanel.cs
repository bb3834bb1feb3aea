/*
 * Runs the level-complete screen. Start records the level as cleared and starts ShowSuccessEffect,
 * which sweeps a highlight bar and moves the player's ice cream and the target ice cream into two
 * display slots. It then animates the accuracy score, awards one to three stars and reveals the
 * buttons, possibly after an ad. Both button handlers empty the wrappers that CopyModelToCompare
 * created, so that method must run before any click.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class GameFinishPanel : MonoBehaviour
{
    public RectTransform rectRranMainCompare;
    public GameObject[] starGos;
    public Transform tranXian;
    public Transform tranLeftModel;
    public Transform tranRightModel;
    public Image imageRateOfAccureacyValue;
    public Text imageRateOfAccureacyText;
    public Button continueBtn;
    public Button restartBtn;
    GameObject leftModelGo;
    GameObject rightModelGo;
    /// <summary>
    /// Set in Start before UnlockedMaxLevel is overwritten, and read by ContinueBtnCallback to
    /// choose between the progress popup and a plain continue.
    /// </summary>
    bool isFirstUnLock;

    // 黄色刷子上下滑动值
    private float xianStartMoveY = 395;
    /// <summary>
    /// The bar travels from 395 down to -630 local Y and back, one second each way.
    /// </summary>
    private float xianEndMoveY = -630;

    void Start()
    {
        if (WJUtils.IsIPad())
        {
            rectRranMainCompare.anchoredPosition3D = new Vector3(0, 240, 0);
            continueBtn.GetComponent<RectTransform>().anchoredPosition3D = new Vector3(0, -690, 0);
        }

        // For example, finishing level 7 with max 7 counts as a first unlock, but replaying level
        // 3 with max 7 does not.
        if (ClientApp.UnlockedMaxLevel == ClientApp.CurrentLevelID)
        {
            isFirstUnLock = true;
        }
        else
        {
            isFirstUnLock = false;
        }

        // This is written unconditionally, so replaying an earlier level also sets it to
        // CurrentLevelID + 1.
        ClientApp.UnlockedMaxLevel = ClientApp.CurrentLevelID + 1;
        ClientApp.GetInstance().AddNewUnLockedIcecream(ClientApp.CurrentLevelID);
        EventTrackingHelper.TrackLevelAchievedEvent(ClientApp.CurrentLevelID + ClientApp.MT_LEVEL_BASE);
        continueBtn.onClick.AddListener(ContinueBtnCallback);
        restartBtn.onClick.AddListener(RestartLevelCallback);
        // Start only wires buttons and kicks off the sequence; scoring, stars and the button
        // reveal all happen inside the coroutine.
        StartCoroutine(ShowSuccessEffect());
    }

    private IEnumerator ShowSuccessEffect()
    {
        yield return new WaitForSeconds(0.5f);
        UT_Helper.SetActive(tranXian.gameObject, true);
        tranXian.localPosition = new Vector3(tranXian.localPosition.x, xianStartMoveY, tranXian.localPosition.z);
        ShowXian();
        CopyModelToCompare();
        yield return null;

        int starCount = 0;
        // Scores of 95 and above become 100, so 96 gives a full bar while 94 stays 94. The same
        // value feeds the label, the bar, the stars and the level-end report.
        int getScore = ClientApp.GetInstance().m_kGameControler.CompareTwoIceCream();

        // 为了视觉舒适，高于95就是100占比
        getScore = getScore >= 95 ? 100 : getScore;

        // 文字过渡效果
        DOTween.To(delegate (float value)
        {
            // Flooring makes the label count up in whole percents from 0 to the score over 1.5
            // seconds.
            int tempValue = Mathf.FloorToInt(value);
            imageRateOfAccureacyText.text = tempValue + "%";
        }, 0, getScore, 1.5f);

        // Image过渡效果
        float imageAmount = getScore / 100f;
        // The fill runs from empty to score/100, for example 0.94 for 94, in step with the label.
        DOTween.To(delegate (float value)
        {
            imageRateOfAccureacyValue.fillAmount = value;
        }, 0, imageAmount, 1.5f);

        // 统计信息
        if (getScore <= 60)
        {
            // Scores of 0 to 60 give one star, 61 to 85 give two, and 86 and above give three; for
            // example, 85 gives 2 and 86 gives 3.
            starCount = 1;
        }
        else if (getScore > 60 && getScore <= 85)
        {
            starCount = 2;
        }
        else
        {
            starCount = 3;
        }

        // 新增的事件代码------开始
        RenveVanHelper.LevelEnd(1, starCount, imageAmount);
        ClientApp.GetInstance().CurrentLevelState = RenveVanHelper.LevelState.Levelout;
        // The lookup runs before CurrentLevelID is incremented, so the head panel shows the
        // finished level's picture and text.
        LevelTemplate levelTemplateInfo = LevelTemplate.Tem(ClientApp.CurrentLevelID);
        ClientApp.GetInstance().m_kGameControler.mainPage.SetLevelFinishHead(levelTemplateInfo.picture2, levelTemplateInfo.text);
        // 新增的事件代码------结束

        ClientApp.CurrentLevelID++;
        // CurrentLevelID now points at the next level, and both handlers subtract one to reach the
        // finished level.
        if (ClientApp.IsShowFirstTimeRate())
        {
            Common.ShowFirstTimeRate();
        }
        if (ClientApp.IsShowNotification())
        {
            Common.ShowRegisterNotification();
        }
        StartCoroutine(ShowStarEffect(starCount));
    }

    /// <summary>
    /// 黄色刷子上下滑动
    /// </summary>
    private void ShowXian()
    {
        // The chained completion callbacks move the bar down and then back up, and it is hidden
        // only after the return trip, two seconds in.
        tranXian.DOLocalMoveY(xianEndMoveY, 1f).SetEase(Ease.Linear).OnComplete(() =>
        {
            tranXian.DOLocalMoveY(xianStartMoveY, 1f).SetEase(Ease.Linear).OnComplete(() =>
            {
                UT_Helper.SetActive(tranXian.gameObject, false);
            });
        });
    }

    /// <summary>
    /// 将当前制作冰激凌复制到Model上
    /// </summary>
    private void CopyModelToCompare()
    {
        // 用户冰激凌
        leftModelGo = new GameObject();
        // Children are moved, not copied, out of the controller's container. GetChild(0) is
        // re-read on each pass because reparenting removes it from the source. Passing false keeps
        // each child's local position, rotation and scale.
        leftModelGo.transform.SetParent(tranLeftModel);
        while (ClientApp.GetInstance().m_kGameControler.tranLevelShowContent.childCount > 0)
        {
            ClientApp.GetInstance().m_kGameControler.tranLevelShowContent.GetChild(0).SetParent(leftModelGo.transform, false);
        }
        // GetComponentsInChildren includes the wrapper itself, so the whole hierarchy goes onto
        // layer 5, Unity's default UI layer.
        Transform[] allLeftTrans = leftModelGo.GetComponentsInChildren<Transform>();
        for (int i = 0; i < allLeftTrans.Length; i++)
        {
            allLeftTrans[i].gameObject.layer = 5;
        }
        // Each wrapper gets the same fixed pose in its slot: offset -200 on Z, unrotated and
        // scaled 80 times.
        leftModelGo.transform.localPosition = new Vector3(0, 0, -200f);
        leftModelGo.transform.localRotation = Quaternion.Euler(Vector3.zero);
        leftModelGo.transform.localScale = new Vector3(80f, 80f, 80f);

        // 目标冰激凌
        rightModelGo = new GameObject();
        rightModelGo.transform.SetParent(tranRightModel);
        while (ClientApp.GetInstance().m_kGameControler.tranAllIceCreamContent.childCount > 0)
        {
            ClientApp.GetInstance().m_kGameControler.tranAllIceCreamContent.GetChild(0).SetParent(rightModelGo.transform, false);
        }
        Transform[] allRightTrans = rightModelGo.GetComponentsInChildren<Transform>();
        for (int i = 0; i < allRightTrans.Length; i++)
        {
            allRightTrans[i].gameObject.layer = 5;
        }
        rightModelGo.transform.localPosition = new Vector3(0, 0, -200f);
        rightModelGo.transform.localRotation = Quaternion.Euler(Vector3.zero);
        rightModelGo.transform.localScale = new Vector3(80f, 80f, 80f);
    }

    /// <summary>
    /// 星星出现的动画效果
    /// </summary>
    /// <param name="starCount"></param>
    /// <returns></returns>
    private IEnumerator ShowStarEffect(int starCount)
    {
        yield return new WaitForSeconds(0.8f);
        // Every slot waits 0.3 seconds whether it is lit or not, so three slots take 0.8 + 0.9 =
        // 1.7 seconds for any star count.
        for (int i = 0; i < starGos.Length; i++)
        {
            if (i < starCount)
            {
                UT_Helper.SetActive(starGos[i], true);
                Common.PlaySoundEffect("Common:star");
                Common.PlayVibrator(2);
            }
            yield return new WaitForSeconds(0.3f);
        }

        // 插屏广告显示逻辑
        if (ClientApp.IsCanPlayAds())
        {
            // The reveal is scheduled three seconds out, independently of the ad, so the buttons
            // appear then even if the ad callback has not fired.
            Invoke("ShowContinueBtn", 3f);
            
            // The callback reveals the buttons when the ad ends, and a false return reveals them
            // at once.
            bool hasAds = AdsManager.ShowInterstitialAds(AdsManager.EInserType.LevelSuccess, () => 
            {
                Debug.Log("播放插屏广告完成");
                UT_Helper.SetActive(continueBtn.gameObject, true);
                UT_Helper.SetActive(restartBtn.gameObject, true);
            });

            if (!hasAds)
            {
                UT_Helper.SetActive(continueBtn.gameObject, true);
                UT_Helper.SetActive(restartBtn.gameObject, true);
            }
        }
        else
        {
            ShowContinueBtn();
        }
    }

    private void ShowContinueBtn()
    {
        UT_Helper.SetActive(continueBtn.gameObject, true);
        UT_Helper.SetActive(restartBtn.gameObject, true);
    }

    private void RestartLevelCallback()
    {
        Common.PlaySoundEffect("Common:button");
        Common.PlayVibrator(2);

        // Disabling the Button component blocks repeat clicks while the panel shrinks.
        restartBtn.enabled = false;
        ClientApp.GetInstance().m_kGameControler.mainPage.ShowHeadContentPanel(false);
        // This undoes the increment from ShowSuccessEffect before ClickReStartHandle runs.
        ClientApp.CurrentLevelID--;
        ClientApp.GetInstance().m_kGameControler.ClickReStartHandle();
        transform.DOScale(0, 0.25f).OnComplete(() =>
        {
            GameObject.Destroy(this.gameObject);
        });
        // Objects tagged SphereItem are reparented under tranTangLiContent and passed to
        // removePrefab, and everything else is destroyed. DestroyImmediate makes childCount drop
        // on every pass; a deferred Destroy would leave the child in place and the loop would
        // never end.
        while (leftModelGo.transform.childCount > 0)
        {
            if (leftModelGo.transform.GetChild(0).tag == "SphereItem")
            {
                Transform tempTran = leftModelGo.transform.GetChild(0);
                tempTran.SetParent(ClientApp.GetInstance().m_kGameControler.tranTangLiContent);
                PrefabController.GetInstance().removePrefab(tempTran);
            }
            else
            {
                GameObject.DestroyImmediate(leftModelGo.transform.GetChild(0).gameObject);
            }
        }
        while (rightModelGo.transform.childCount > 0)
        {
            if (rightModelGo.transform.GetChild(0).tag == "SphereItem")
            {
                Transform tempTran = rightModelGo.transform.GetChild(0);
                tempTran.SetParent(ClientApp.GetInstance().m_kGameControler.tranTangLiContent);
                PrefabController.GetInstance().removePrefab(tempTran);
            }
            else
            {
                GameObject.DestroyImmediate(rightModelGo.transform.GetChild(0).gameObject);
            }
        }
    }

    private void ContinueBtnCallback()
    {
        Common.PlaySoundEffect("Common:button");
        Common.PlayVibrator(2);

        continueBtn.enabled = false;
        // A first clear opens IceCreamLockProgress, which calls ClickContinueHandle itself when
        // the icon is not yet full.
        if (!isFirstUnLock)
        {
            ClientApp.GetInstance().m_kGameControler.ClickContinueHandle();
        }
        else
        {
            IceCreamLockProgress icecreamLockProgressUI = ResourcesManage.LoadPrefab<IceCreamLockProgress>("Prefab/UI/IceCreamLockProgress", SceneConstant.UIContainer.transform, Vector3.zero, Vector3.zero, Vector3.zero);
            // CurrentLevelID - 1 is the finished level, for example 5 gives 4. If it is zero or
            // less, the count from LevelTemplate.Lis() is used instead.
            icecreamLockProgressUI.SetProgressInfo((ClientApp.CurrentLevelID - 1) <= 0 ? LevelTemplate.Lis().Count : ClientApp.CurrentLevelID - 1);
            icecreamLockProgressUI.transform.DOScale(1f, 0.25f).SetEase(Ease.Linear);
        }

        ClientApp.GetInstance().m_kGameControler.mainPage.ShowHeadContentPanel(false);
        transform.DOScale(0, 0.25f).OnComplete(() =>
        {
            GameObject.Destroy(this.gameObject);
        });

        // This repeats RestartLevelCallback's wrapper disposal, with the same reliance on
        // DestroyImmediate so the loops end.
        while (leftModelGo.transform.childCount > 0)
        {
            if (leftModelGo.transform.GetChild(0).tag == "SphereItem")
            {
                Transform tempTran = leftModelGo.transform.GetChild(0);
                tempTran.SetParent(ClientApp.GetInstance().m_kGameControler.tranTangLiContent);
                PrefabController.GetInstance().removePrefab(tempTran);
            }
            else
            {
                GameObject.DestroyImmediate(leftModelGo.transform.GetChild(0).gameObject);
            }
        }
        while (rightModelGo.transform.childCount > 0)
        {
            if (rightModelGo.transform.GetChild(0).tag == "SphereItem")
            {
                Transform tempTran = rightModelGo.transform.GetChild(0);
                tempTran.SetParent(ClientApp.GetInstance().m_kGameControler.tranTangLiContent);
                PrefabController.GetInstance().removePrefab(tempTran);
            }
            else
            {
                GameObject.DestroyImmediate(rightModelGo.transform.GetChild(0).gameObject);
            }
        }
    }
}
