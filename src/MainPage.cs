/*
 * Runs the menu UI: a start page, an in-level page with back and restart buttons, a settings
 * flyout for vibration, music and sound, a hidden debug page, and a head panel with a speech
 * bubble. Start applies device-specific layout, wires every button, and syncs the three settings
 * icons to the stored Voice flags before showing the start page. Callbacks go through the
 * ClientApp singleton's m_kGameControler.InitGame and set CurrentLevelState alongside
 * RenveVanHelper.LevelStart/LevelEnd. The public Set* and Show* methods refresh the labels, icons
 * and panels, mostly with DOTween scale or move tweens that deactivate objects only when the tween
 * completes.
 */
using UnityEngine;
using UnityEngine.UI;
using System.IO;
using DG.Tweening;

public class MainPage : MonoBehaviour
{
    /// <summary>
    /// Start page; it stays active while the main icon shrinks and is deactivated only when that
    /// tween completes.
    /// </summary>
    public GameObject firstPageGo;

    public GameObject gamePageGo;

    /// <summary>
    /// Activated and deactivated as a whole by ShowHeadContentPanel, while headContentGo inside it
    /// is the part that slides.
    /// </summary>
    public GameObject headPageGo;

    public GameObject headContentGo;

    public GameObject debugPageGo;

    public Button backBtn;

    public Button restartBtn;

    /// <summary>
    /// Resized and moved only on iPhone X series devices in Start.
    /// </summary>
    public RectTransform rectTranTopBg;

    public Text levelValue;

    public RectTransform rectTranSmallLevel;

    /// <summary>
    /// One of three sub-level markers whose sprites SetCurrentSmallLevle swaps.
    /// </summary>
    public Image smallLevelIcon01;

    public Image smallLevelIcon02;

    public Image smallLevelIcon03;

    /// <summary>
    /// Scaled from zero to 1, or 0.9 on iPad, when the start page shows, and back to zero when it
    /// hides.
    /// </summary>
    public Transform tranMainIcon;

    public Button tapToStart;

    public Button settingBtn;

    /// <summary>
    /// Its enabled flag follows the flyout's visibility, so it only catches taps while the flyout
    /// is open.
    /// </summary>
    public Button settingPanelBtn;

    /// <summary>
    /// Shown and hidden by tweening only its Y scale between 0 and 1.
    /// </summary>
    public Transform tranSettingBtns;

    public Button vibratorBtn;

    public Button bgSoundBtn;

    public Button voiceBtn;

    public Button yinSiBtn;

    /// <summary>
    /// Hidden in Start and never shown by this class.
    /// </summary>
    public Button openDeBugBtn;

    /// <summary>
    /// Read by ChangeLevelCallback as a whole-number level id.
    /// </summary>
    public InputField inputLevelID;

    public Button changeLevelBtn;

    public Button clearDataBtn;

    public Button closeDebugPageBtn;

    public Button tuJianBtn;

    /// <summary>
    /// Pulses forever once Start begins its tween.
    /// </summary>
    public Transform tranTapIcon;

    #region 关卡详情
    public Image imageHeadIcon;

    public RectTransform rectTranHeadImage02;

    public RectTransform rectTranHeadXin;

    /// <summary>
    /// Speech bubble that holds levelFinishText and is popped in and out by scale tweens.
    /// </summary>
    public GameObject textContentGo;

    /// <summary>
    /// Its preferredWidth drives the bubble's width and the heart's position.
    /// </summary>
    public Text levelFinishText;
    #endregion

    /// <summary>
    /// Its children are destroyed whenever the player backs out or restarts.
    /// </summary>
    public Transform tranIceIconContent;

    // Start is called before the first frame update
    void Start()
    {
        // On iPad the main and tap icons move apart and the main icon shrinks to 0.9, matching the
        // target scale ShowFirstPanel uses there.
        if (WJUtils.IsIPad())
        {
            tranMainIcon.GetComponent<RectTransform>().anchoredPosition3D = new Vector3(0, 516, 0);
            tranMainIcon.localScale = new Vector3(0.9f, 0.9f, 0.9f);
            tranTapIcon.GetComponent<RectTransform>().anchoredPosition3D = new Vector3(0, -532, 0);
        }

        // On iPhone X series the level label and sub-level row shift, and the top background grows
        // to fit.
        if (WJUtils.IsIphoneXSeries())
        {
            levelValue.GetComponent<RectTransform>().anchoredPosition3D = new Vector3(0, 80, 0);
            rectTranSmallLevel.GetComponent<RectTransform>().anchoredPosition3D = new Vector3(0, -30, 0);

            rectTranTopBg.sizeDelta = new Vector2(1536, 365);
            rectTranTopBg.anchoredPosition3D = new Vector3(0, 67.5f, 0);
        }

        backBtn.onClick.AddListener(BackCallback);
        restartBtn.onClick.AddListener(RestartCallback);
        tapToStart.onClick.AddListener(TapToStartCallback); // 点击进入游戏
        settingBtn.onClick.AddListener(SettingBtn); // 设置按钮
        settingPanelBtn.onClick.AddListener(SettingPanelCallback); // 设置界面的透明背景按钮
        vibratorBtn.onClick.AddListener(VibratorCallback); // 震动按钮
        bgSoundBtn.onClick.AddListener(BgSoundCallback); // 背景音按钮
        voiceBtn.onClick.AddListener(VoiceCallback); // 音效按钮
        yinSiBtn.onClick.AddListener(YinSiCallback); // 隐私按钮
        UT_Helper.SetActive(openDeBugBtn.gameObject, false);// 调试模式按钮
        openDeBugBtn.onClick.AddListener(OpenDebugCallback);
        changeLevelBtn.onClick.AddListener(ChangeLevelCallback);
        clearDataBtn.onClick.AddListener(ClearDataCallback);
        closeDebugPageBtn.onClick.AddListener(CloseDebugCallback);

        tuJianBtn.onClick.AddListener(TuJianCallback); // 图鉴按钮

        // Vibration shows "02" when on, while music and sound show "01" when on; the callbacks
        // repeat this mapping, so change both places together.
        vibratorBtn.GetComponent<Image>().sprite = Voice.GetVibrator() ? UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game, "btn_zhendong02") : UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game, "btn_zhendong01");
        bgSoundBtn.GetComponent<Image>().sprite = Voice.GetMusic() ? UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game, "btn_yinyue01") : UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game, "btn_yinyue02");
        voiceBtn.GetComponent<Image>().sprite = Voice.GetVoice() ? UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game, "btn_yinxiao01") : UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game, "btn_yinxiao02");

        // Yoyo loop with -1 repeats, growing to 1.15 and back every 0.6 s for as long as the
        // object lives.
        tranTapIcon.DOScale(1.15f, 0.6f).SetLoops(-1, LoopType.Yoyo).SetEase(Ease.Flash);

        // Starting at zero lets ShowFirstPanel's scale tween grow the icon in.
        tranMainIcon.localScale = Vector3.zero;
        ShowFirstPanel(true);

        // Also cancels any pending restart-button reveal.
        ShowGamePanel(false);

        ShowHeadContentPanel(false);
    }

    // 开始游戏
    private void TapToStartCallback()
    {
        Common.PlaySoundEffect("Common:button");
        Common.PlayVibrator(2);

        // Stops a second tap while the start page shrinks; ShowFirstPanel(true) turns it back on.
        tapToStart.enabled = false;
        RenveVanHelper.LevelStart(1);

        // The level state is marked as in-level before InitGame runs.
        SingleMono<ClientApp>.GetInstance().CurrentLevelState = RenveVanHelper.LevelState.LevelIn;
        SingleMono<ClientApp>.GetInstance().m_kGameControler.InitGame(ClientApp.CurrentLevelID, true);

        ShowFirstPanel(false);
        ShowGamePanel(true);
        SingleMono<ClientApp>.GetInstance().m_kGameControler.ShowDanTongGo(true);
    }

    // 设置
    private void SettingBtn()
    {
        Common.PlaySoundEffect("Common:button");
        Common.PlayVibrator(2);
        // During the 0.1 s hide tween the flyout is still active, so a tap then counts as "shown"
        // and hides it again.
        ShowSettingBtns(!tranSettingBtns.gameObject.activeSelf);
    }

    // 设置界面透明关闭
    private void SettingPanelCallback()
    {
        Common.PlaySoundEffect("Common:button");
        Common.PlayVibrator(2);
        ShowSettingBtns(false);
    }

    // 打开振动
    private void VibratorCallback()
    {
        Common.PlaySoundEffect("Common:button");
        // Toggles the stored flag, then reads it back to choose the sprite.
        Voice.SetVibrator(!Voice.GetVibrator());
        vibratorBtn.GetComponent<Image>().sprite = Voice.GetVibrator() ? UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game, "btn_zhendong02") : UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game, "btn_zhendong01");
        ShowSettingBtns(false);
    }

    // 打开/关闭背景音乐
    private void BgSoundCallback()
    {
        // Unlike the vibration toggle, this and VoiceCallback play no button sound.
        Voice.SetMusic(!Voice.GetMusic(), true);
        Common.PlayVibrator(2);
        bgSoundBtn.GetComponent<Image>().sprite = Voice.GetMusic() ? UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game, "btn_yinyue01") : UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game, "btn_yinyue02");
        ShowSettingBtns(false);
    }

    // 打开声音
    private void VoiceCallback()
    {
        Voice.SetVoice(!Voice.GetVoice());
        Common.PlayVibrator(2);
        voiceBtn.GetComponent<Image>().sprite = Voice.GetVoice() ? UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game, "btn_yinxiao01") : UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game, "btn_yinxiao02");
        ShowSettingBtns(false);
    }

    // 隐私政策按钮
    private void YinSiCallback()
    {
        Common.PlaySoundEffect("Common:button");
        Common.PlayVibrator(2);
        WJUtils.OpenURL("https://www.privacy-host.example/privacy_policy_zh.html", true);
    }


    // 显示or关闭设置按钮
    private void ShowSettingBtns(bool isShow)
    {
        // Set before the tween so the background stops catching taps as soon as hiding starts.
        settingPanelBtn.enabled = isShow;
        if (isShow)
        {
            // Activated before scaling so the grow tween is visible; hiding waits for the shrink
            // to finish before deactivating.
            UT_Helper.SetActive(tranSettingBtns.gameObject, true);
            tranSettingBtns.DOScaleY(1, 0.1f);
        }
        else
        {
            tranSettingBtns.DOScaleY(0, 0.1f).OnComplete(() =>
            {
                UT_Helper.SetActive(tranSettingBtns.gameObject, false);
            });
        }
    }

    // 开启调试模式
    private void OpenDebugCallback()
    {
        UT_Helper.SetActive(debugPageGo, true);
    }

    // 跳转到指定关卡
    private void ChangeLevelCallback()
    {
        // Empty or whitespace input is ignored.
        if (string.IsNullOrEmpty(inputLevelID.text.Trim()))
        {
            return;
        }
        // Text that is not a whole number makes Convert.ToInt32 throw, and nothing after it runs.
        int intLevel = System.Convert.ToInt32(inputLevelID.text.Trim());
        ClientApp.CurrentLevelID = intLevel;
        // The unlocked maximum is set to the chosen level even when that is lower; entering 5
        // after reaching 12 leaves 5 as the maximum.
        ClientApp.UnlockedMaxLevel = ClientApp.CurrentLevelID;
        SingleMono<ClientApp>.GetInstance().m_kGameControler.InitGame(ClientApp.CurrentLevelID, false);

        // 加载已经解锁的图鉴列表
        SingleMono<ClientApp>.GetInstance().LoadTuJianUnLockData();

        CloseDebugCallback();
    }

    // 清空所有缓存数据，需要从新开始玩
    private void ClearDataCallback()
    {
        // Wipes every PlayerPrefs key, then recursively deletes the whole persistent data folder.
        PlayerPrefs.DeleteAll();//清空

        if (Directory.Exists(Application.persistentDataPath))
        {
            Directory.Delete(Application.persistentDataPath, true);
        }

        // Reloads the level held in ClientApp.CurrentLevelID and then the unlocked collection list
        // after the wipe.
        SingleMono<ClientApp>.GetInstance().m_kGameControler.InitGame(ClientApp.CurrentLevelID, false);

        // 加载已经解锁的图鉴列表
        SingleMono<ClientApp>.GetInstance().LoadTuJianUnLockData();

        CloseDebugCallback();
    }

    // 关闭调试模式
    private void CloseDebugCallback()
    {
        UT_Helper.SetActive(debugPageGo, false);
    }

    // 图鉴
    private void TuJianCallback()
    {
        Common.PlaySoundEffect("Common:button");
        Common.PlayVibrator(2);

        // Loads the collection panel under the UI container, then tweens it to full scale over
        // 0.25 s.
        AllIngiedientCollect allIngiedientCollectUI = ResourcesManage.LoadPrefab<AllIngiedientCollect>("Prefab/UI/AllIngiedientCollect", SceneConstant.UIContainer.transform, Vector3.zero, Vector3.zero, Vector3.zero);
        allIngiedientCollectUI.SetPanelOpenType(true);

        allIngiedientCollectUI.transform.DOScale(1.0f, 0.25f).SetEase(Ease.Linear);
    }

    // 返回到第一界面
    private void BackCallback()
    {
        Common.PlaySoundEffect("Common:button");
        Common.PlayVibrator(2);
        // Reinitialises the current level with false before returning to the start page.
        SingleMono<ClientApp>.GetInstance().m_kGameControler.InitGame(ClientApp.CurrentLevelID, false);
        ShowFirstPanel(true);
        ShowGamePanel(false);
        ShowHeadContentPanel(false);

        // 取消当前新手引导
        if (SingleMono<ClientApp>.GetInstance().m_kGameControler.newTipsJianTouGo != null)
        {
            Destroy(SingleMono<ClientApp>.GetInstance().m_kGameControler.newTipsJianTouGo);
            SingleMono<ClientApp>.GetInstance().m_kGameControler.newTipsJianTouGo = null;
        }

        // DestroyImmediate removes the child at once; with Destroy the child count would not drop
        // within this frame and the loop would never end.
        while (tranIceIconContent.childCount > 0)
        {
            DestroyImmediate(tranIceIconContent.GetChild(0).gameObject);
        }

        //埋点关卡退出
        RenveVanHelper.LevelEnd(0, 0, 0f);
        SingleMono<ClientApp>.GetInstance().CurrentLevelState = RenveVanHelper.LevelState.Levelout;        
    }

    // 关卡重置
    private void RestartCallback()
    {
        Common.PlaySoundEffect("Common:button");
        Common.PlayVibrator(2);
        // The current level is ended and marked as out before the replay starts.
        RenveVanHelper.LevelEnd(2, 0, 0f);
        SingleMono<ClientApp>.GetInstance().CurrentLevelState = RenveVanHelper.LevelState.Levelout;

        while (tranIceIconContent.childCount > 0)
        {
            DestroyImmediate(tranIceIconContent.GetChild(0).gameObject);
        }

        // Hiding the game page cancels any pending restart-button reveal.
        ShowGamePanel(false);

        UT_Helper.SetActive(restartBtn.gameObject, false);        
        // 取消当前新手引导
        if (SingleMono<ClientApp>.GetInstance().m_kGameControler.newTipsJianTouGo != null)
        {
            Destroy(SingleMono<ClientApp>.GetInstance().m_kGameControler.newTipsJianTouGo);
            SingleMono<ClientApp>.GetInstance().m_kGameControler.newTipsJianTouGo = null;
        }

        // With ads allowed the level restarts in the ad's completion callback, or straight away
        // when ShowInterstitialAds returns false; otherwise it restarts at once, and all three
        // paths run the same steps.
        if (ClientApp.IsCanPlayAds())
        {
            bool hasAds = AdsManager.ShowInterstitialAds(AdsManager.EInserType.ResetButton, () =>
            {
                Debug.Log("播放插屏广告完成");
                SingleMono<ClientApp>.GetInstance().m_kGameControler.InitGame(ClientApp.CurrentLevelID, true);
                SingleMono<ClientApp>.GetInstance().m_kGameControler.ShowDanTongGo(true);

                ShowGamePanel(true);

                // 开始关卡埋点           
                RenveVanHelper.LevelStart(3);

                SingleMono<ClientApp>.GetInstance().CurrentLevelState = RenveVanHelper.LevelState.LevelIn;
            });
            if (!hasAds)
            {
                SingleMono<ClientApp>.GetInstance().m_kGameControler.InitGame(ClientApp.CurrentLevelID, true);
                SingleMono<ClientApp>.GetInstance().m_kGameControler.ShowDanTongGo(true);

                ShowGamePanel(true);

                // 开始关卡埋点           
                RenveVanHelper.LevelStart(3);

                SingleMono<ClientApp>.GetInstance().CurrentLevelState = RenveVanHelper.LevelState.LevelIn;
            }
        }
        else
        {
            SingleMono<ClientApp>.GetInstance().m_kGameControler.InitGame(ClientApp.CurrentLevelID, true);
            SingleMono<ClientApp>.GetInstance().m_kGameControler.ShowDanTongGo(true);

            ShowGamePanel(true);

            // 开始关卡埋点           
            RenveVanHelper.LevelStart(3);

            SingleMono<ClientApp>.GetInstance().CurrentLevelState = RenveVanHelper.LevelState.LevelIn;
        }
    }

    /// <summary>
    /// 设置当前关卡数
    /// </summary>
    /// <param name="level"></param>
    public void SetLevel(int level)
    {
        // Shows the label as "第 N 关", for example level 7 gives "第 7 关".
        levelValue.text = string.Format("第 {0} 关", level.ToString());

        // Hides any speech bubble left from the previous level.
        UT_Helper.SetActive(textContentGo, false);

        // Head sprite comes from the level template's picture1 field.
        imageHeadIcon.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game, LevelTemplate.Tem(level).picture1);
    }

    /// <summary>
    /// 设置当前显示要说的话
    /// </summary>
    public void SetSelectDanTongText()
    {
        LevelTemplate levelTem = LevelTemplate.Tem(ClientApp.CurrentLevelID);
        levelFinishText.text = levelTem.startext;
        // Bubble layout follows the text width: a preferred width of 200 gives text 200×80,
        // background 370×111, and the heart at x 162.
        levelFinishText.GetComponent<RectTransform>().sizeDelta = new Vector2(levelFinishText.preferredWidth, 80);
        rectTranHeadImage02.sizeDelta = new Vector2(170 + levelFinishText.preferredWidth, 111);
        rectTranHeadXin.anchoredPosition3D = new Vector3(-38 + levelFinishText.preferredWidth, 231, 0);

        // Pops in over 0.35 s with an overshoot, waits 3 s, shrinks over 0.3 s, and is then
        // deactivated.
        textContentGo.transform.localScale = Vector3.zero;
        UT_Helper.SetActive(textContentGo, true);

        textContentGo.transform.DOScale(Vector3.one, 0.35f).SetEase(Ease.OutBack).OnComplete(() =>
        {
            textContentGo.transform.DOScale(Vector3.zero, 0.3f).SetDelay(3.0f).OnComplete(() =>
            {
                UT_Helper.SetActive(textContentGo, false);
            });
        });
    }

    /// <summary>
    /// 设置通关后头像信息 脸 和 说话信息
    /// </summary>
    /// <param name="headPic"></param>
    public void SetLevelFinishHead(string headPic, string showText)
    {
        // The sprite is reloaded only when the head name changes.
        if (imageHeadIcon.sprite.name != headPic)
        {
            imageHeadIcon.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game, headPic);
        }
        // Drops the start bubble's pending delayed shrink, which would otherwise hide this one.
        textContentGo.transform.DOKill();
        levelFinishText.text = showText;
        levelFinishText.GetComponent<RectTransform>().sizeDelta = new Vector2(levelFinishText.preferredWidth, 80);
        rectTranHeadImage02.sizeDelta = new Vector2(170 + levelFinishText.preferredWidth, 111);
        rectTranHeadXin.anchoredPosition3D = new Vector3(-38 + levelFinishText.preferredWidth, 231, 0);

        textContentGo.transform.localScale = Vector3.zero;
        UT_Helper.SetActive(textContentGo, true);

        // No auto-hide here, so the bubble stays until SetLevel or ShowHeadContentPanel(false)
        // hides it.
        textContentGo.transform.DOScale(Vector3.one, 0.35f).SetEase(Ease.OutBack);
    }

    /// <summary>
    /// 设置小关卡
    /// </summary>
    /// <param name="smallLevel"></param>
    public void SetCurrentSmallLevle(int smallLevel)
    {
        // The current stage shows lv_02, earlier stages lv_01 and later ones lv_03; stage 2 gives
        // lv_01, lv_02, lv_03. Values outside 1 to 4 leave the sprites unchanged.
        switch (smallLevel)
        {
            case 1:
                smallLevelIcon01.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game, "lv_02");
                smallLevelIcon02.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game, "lv_03");
                smallLevelIcon03.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game, "lv_03");
                break;
            case 2:
                smallLevelIcon01.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game, "lv_01");
                smallLevelIcon02.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game, "lv_02");
                smallLevelIcon03.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game, "lv_03");
                break;
            case 3:
                smallLevelIcon01.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game, "lv_01");
                smallLevelIcon02.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game, "lv_01");
                smallLevelIcon03.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game, "lv_02");
                break;
            case 4:// 通关状态专用
                smallLevelIcon01.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game, "lv_01");
                smallLevelIcon02.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game, "lv_01");
                smallLevelIcon03.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game, "lv_01");
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// 显示隐藏关卡第一界面
    /// </summary>
    /// <param name="isShow"></param>
    public void ShowFirstPanel(bool isShow)
    {
        // Showing activates the page at once, while hiding waits for the 0.2 s icon shrink before
        // deactivating.
        if (isShow)
        {
            tapToStart.enabled = true;
            UT_Helper.SetActive(firstPageGo, isShow);
            tranMainIcon.DOScale(WJUtils.IsIPad() ? 0.9f : 1.0f, 0.5f).SetEase(Ease.OutBack);
        }
        else
        {
            tranMainIcon.DOScale(0, 0.2f).SetEase(Ease.Linear).OnComplete(() =>
            {
                UT_Helper.SetActive(firstPageGo, isShow);
            });
        }
    }

    /// <summary>
    /// 显示隐藏关卡页面
    /// </summary>
    /// <param name="isShow"></param>
    public void ShowGamePanel(bool isShow)
    {
        // The restart button is always hidden first and comes back 3 s after the page is shown.
        UT_Helper.SetActive(restartBtn.gameObject, false);
        UT_Helper.SetActive(gamePageGo, isShow);
        // Cancelling stops an earlier reveal from firing early: shown at 0 s, hidden at 1 s and
        // shown at 2 s, the button appears at 5 s, not 3 s.
        CancelInvoke("ShowRestartBtn");
        if (isShow)
        {
            // Invoke finds the method by its name string, so renaming ShowRestartBtn breaks this
            // silently.
            Invoke("ShowRestartBtn", 3.0f);
        }
    }

    /// <summary>
    /// 显示隐藏角色显示界面
    /// </summary>
    /// <param name="isShow"></param>
    public void ShowHeadContentPanel(bool isShow)
    {
        // Completes any running slide first, so an interrupted slide jumps to its end before the
        // new one starts.
        headContentGo.transform.DOKill(true);
        if (isShow)
        {
            // The panel starts 330 units to the left, slides in over 0.5 s, and only then shows
            // the start bubble.
            headContentGo.transform.localPosition = new Vector3(-330, 0, 0);
            UT_Helper.SetActive(headPageGo, true);
            headContentGo.transform.DOLocalMoveX(0, 0.5f).OnComplete(() => 
            {
                SetSelectDanTongText();
            });
        }
        else
        {
            // The bubble shrinks over 0.3 s while the panel slides out over 0.5 s; each object is
            // deactivated when its own tween ends.
            textContentGo.transform.DOScale(Vector3.zero, 0.3f).OnComplete(() => 
            {
                UT_Helper.SetActive(textContentGo, false);
            });
            headContentGo.transform.DOLocalMoveX(-330, 0.5f).OnComplete(() =>
            {
                UT_Helper.SetActive(headPageGo, false);
            });
        }
    }

    // 显示重置按钮
    private void ShowRestartBtn()
    {
        // Called only through Invoke from ShowGamePanel.
        UT_Helper.SetActive(restartBtn.gameObject, true);
    }
}
