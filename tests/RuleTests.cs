/*
 * Tests on GameTest that drive the game's rules and check the results: level and unlock
 * preferences, sound mutexes, prompts and ad gating, scoring a made ice cream against its level,
 * template key lookups, triangulation, progress and collection screens, button input, effect
 * lifetimes, the prefab pool and the camera's field of view. Many checks read static state such as
 * PlayerPrefs, template dictionaries, WJUtils flags and InstanceHandler delegates. Tests that
 * change a shared template or delegate put it back in a finally block so later tests see the
 * original. Most tests advance time with Run or a single frame before asserting, because the code
 * under test reacts over frames.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using PathologicalGames;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The rules, branches and error paths that the jobs rest on.</summary>
public class RuleTests : GameTest
{
    /// <summary>
    /// Writes both preference keys directly, skipping ClientApp's setters, which the first test
    /// shows wrap or refuse some values. This lets a test set any pair of unlocked and current
    /// levels.
    /// </summary>
    static void Prefs(int unlocked, int current)
    {
        PlayerPrefs.SetInt("UnlockedMaxLevel", unlocked);
        PlayerPrefs.SetInt("CurrentLevelID", current);
    }

    /// <summary>A ClientApp that is awake but never started, for the scripts that read it.</summary>
    static ClientApp IdleClientApp()
    {
        ClientApp app = new GameObject("ClientApp").AddComponent<ClientApp>();
        // Disabling both components keeps their per-frame start-up from running, so tests touch
        // only their fields and methods.
        app.enabled = false;
        app.m_kGameControler = new GameObject("GameController").AddComponent<GameController>();
        app.m_kGameControler.enabled = false;
        return app;
    }

    [Fact]
    public void ClientAppLevelsUnlocksPromptsAndCollection()
    {
        // CurrentLevelID wraps at both ends. With 100 levels, setting 0 reads back as 100 and
        // setting 101 reads back as 1. A raw stored value of 150 is clamped to 100 when read.
        int count = LevelTemplate.Lis().Count;
        ClientApp.CurrentLevelID = 0;
        Assert.Equal(count, ClientApp.CurrentLevelID);
        ClientApp.CurrentLevelID = count + 1;
        Assert.Equal(1, ClientApp.CurrentLevelID);
        PlayerPrefs.SetInt("CurrentLevelID", count + 50);
        Assert.Equal(count, ClientApp.CurrentLevelID);

        // UnlockedMaxLevel only grows, so 3 after 5 is ignored. It is also capped one past the
        // level count.
        ClientApp.UnlockedMaxLevel = 5;
        ClientApp.UnlockedMaxLevel = 3;
        Assert.Equal(5, ClientApp.UnlockedMaxLevel);
        ClientApp.UnlockedMaxLevel = count + 50;
        Assert.Equal(count + 1, ClientApp.UnlockedMaxLevel);

        // Each prompt depends on the stored levels. At 2 and 2 only the first-time rating shows,
        // and at 3 and 3 only the notification. Ads are allowed when either stored value is 4, as
        // the two swapped pairs show.
        Prefs(2, 2);
        Assert.True(ClientApp.IsShowFirstTimeRate());
        Assert.False(ClientApp.IsShowNotification() || ClientApp.IsCanPlayAds());
        Prefs(3, 3);
        Assert.True(ClientApp.IsShowNotification());
        Assert.False(ClientApp.IsShowFirstTimeRate() || ClientApp.IsCanPlayAds());
        Prefs(4, 1);
        Assert.True(ClientApp.IsCanPlayAds());
        Prefs(1, 4);
        Assert.True(ClientApp.IsCanPlayAds());

        ClientApp app = IdleClientApp();
        // Only icons at "100" percent enter the dictionary. Keys below 1 start true and the rest
        // start false.
        app.LoadTuJianUnLockData();
        List<IconTemplate> full = IconTemplate.Lis().Where(i => i.percentage == "100").ToList();
        Assert.Equal(full.Count, app.m_kUnLockedIcecreamDic.Count);
        Assert.All(full, i => Assert.Equal(Convert.ToInt32(i.key) < 1, app.m_kUnLockedIcecreamDic[Convert.ToInt32(i.key)]));
        int partial = Convert.ToInt32(IconTemplate.Lis().First(i => i.percentage != "100").key);
        int whole = Convert.ToInt32(full.First(i => Convert.ToInt32(i.key) > 1).key);
        // Adding an icon that is not at 100 percent leaves the dictionary unchanged, while adding
        // a full one marks it unlocked.
        app.AddNewUnLockedIcecream(partial);
        app.AddNewUnLockedIcecream(whole);
        Assert.False(app.m_kUnLockedIcecreamDic.ContainsKey(partial));
        Assert.True(app.m_kUnLockedIcecreamDic[whole]);
    }

    [Fact]
    public void CommonSoundsPromptsBannerInterstitialAndVibration()
    {
        var sounds = SoundTemplate.Dic();
        // The sound dictionary is static and outlives this test, so the two entries are added once
        // to avoid a duplicate-key error on a later run.
        if (!sounds.ContainsKey("Test:mutex"))
        {
            sounds.Add("Test:mutex", new SoundTemplate { key = "Test:mutex", Name = "m", MutexSoundID = "Common:win", MutexAndStopSoundID = string.Empty, Volume = 1f });
            sounds.Add("Test:stop", new SoundTemplate { key = "Test:stop", Name = "s", MutexSoundID = string.Empty, MutexAndStopSoundID = "Common:win", Volume = 1f });
        }
        Assert.Equal(-1, Common.PlaySoundEffect("Test:none"));
        Assert.Contains("not found SoundEffect key:Test:none", log.ToString());
        Assert.True(Common.PlaySoundEffect("Common:win") > 0);
        // The mutex sound refuses to start while Common:win plays and returns -1. The stop sound
        // plays and halts Common:win, after which the mutex sound can start.
        Assert.Equal(-1, Common.PlaySoundEffect("Test:mutex"));
        Assert.True(Common.PlaySoundEffect("Test:stop") > 0);
        Assert.False(Common.IsPlaySoundEffect("Common:win"));
        Assert.True(Common.PlaySoundEffect("Test:mutex") > 0);
        // One-shot effects are logged but not tracked as playing.
        Common.PlaySoundEffectOneShot("Common:star");
        Assert.Contains("play effect once star", log.ToString());
        Assert.False(Common.IsPlaySoundEffect("Common:star"));
        // With voice off, every effect returns -1.
        Voice.SetVoice(false);
        Assert.Equal(-1, Common.PlaySoundEffect("Common:win"));

        Assert.True(Common.ShowRegisterNotification());
        Assert.True(Common.ShowFirstTimeRate());
        StandInEngine.Reset();
        Assert.False(Common.ShowRegisterNotification());
        Assert.False(Common.ShowFirstTimeRate());

        // The banner size stays zero until a banner is first shown.
        Assert.Equal(Vector2.zero, Common.GetAdsRealSize());
        Common.ShowBanner(Common.AdsPosition.Top);
        Assert.Equal(Common.AdsPosition.Top, Common.GetAdsLastPos());
        Assert.Contains("at x -2, y -1", log.ToString());
        Assert.NotEqual(Vector2.zero, Common.GetAdsRealSize());

        // An interstitial is shown, and logged, only when the ready flag is set.
        WJUtils.StandInInterstitialReady = false;
        Common.ShowInterstitial();
        Assert.Equal(0, LogCount("show interstitial ad"));
        WJUtils.StandInInterstitialReady = true;
        Common.ShowInterstitial();
        Assert.Equal(1, LogCount("show interstitial ad"));

        Common.PlayVibrator(2);
        Voice.SetVibrator(false);
        // After vibration is switched off, the second call logs nothing, so the count stays at
        // one.
        Common.PlayVibrator(2);
        Assert.Equal(1, LogCount("vibrate, level 2"));
    }

    [Fact]
    public void AdsManagerFailuresInterstitialPauseAndRewardResult()
    {
        new GameObject("AdsManager").AddComponent<AdsManager>();
        int closed = 0;
        // The gates are checked in order: network, then cooldown, then readiness. With no network,
        // both the interstitial and the reward video fail and the reason is logged twice.
        Application.internetReachability = NetworkReachability.NotReachable;
        Assert.False(AdsManager.ShowInterstitialAds(AdsManager.EInserType.ResetButton, () => closed++));
        Assert.False(AdsManager.ShowRewardAds(AdsManager.ERewardVideoType.ClickCollectButton, ok => closed++));
        Assert.Equal(2, LogCount("reason=NetworkNotReachable"));
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        AdsManager.lastShowAdsTime = DateTime.Now;
        Assert.False(AdsManager.ShowInterstitialAds(AdsManager.EInserType.ResetButton, () => closed++));
        Assert.Contains("reason=Cooldown", log.ToString());
        // A timestamp one minute old clears the cooldown, so only the readiness gate fails here.
        AdsManager.lastShowAdsTime = DateTime.Now.AddMinutes(-1);
        WJUtils.StandInInterstitialReady = false;
        Assert.False(AdsManager.ShowInterstitialAds(AdsManager.EInserType.ResetButton, () => closed++));
        Assert.Contains("reason=NotReady", log.ToString());

        WJUtils.StandInInterstitialReady = true;
        // Showing the interstitial pauses the game with timeScale 0 until the ad closes one second
        // later. The close callback runs once, which also shows the four failed calls never
        // invoked theirs.
        Assert.True(AdsManager.ShowInterstitialAds(AdsManager.EInserType.ResetButton, () => closed++));
        Assert.Equal(0f, Time.timeScale);
        Assert.True(AdsManager.IsPlayingInterstitialVideo);
        StandInEngine.Run(1f);
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(1, closed);

        var results = new List<bool>();
        WJUtils.StandInRewardUnlocks = false;
        // A reward video reports success on start even if the user cancels. The cancel shows up as
        // false in the callback, with a UserCancel reason in the log.
        Assert.True(AdsManager.ShowRewardAds(AdsManager.ERewardVideoType.ClickCollectButton, results.Add));
        StandInEngine.RunFrame();
        WJUtils.StandInRewardUnlocks = true;
        Assert.True(AdsManager.ShowRewardAds(AdsManager.ERewardVideoType.ClickCollectButton, results.Add));
        StandInEngine.RunFrame();
        Assert.Equal(new[] { false, true }, results);
        Assert.Contains("reason=UserCancel", log.ToString());
    }

    [Fact]
    public void CompareTwoIceCreamTakesConeToppingAndCappedColourShare()
    {
        ClientApp.CurrentLevelID = 4;
        StartPlaying();
        LevelDataInfo data = Level(4);
        // A wrong cone and a wrong topping cost 20 points each. The colour pour covers every
        // target point plus two extra.
        Play(ConeOtherThan(data.danTongList[0]), new[] { (ColourWith(data.icecreamList[0]), data.allPointList.Count + 2) },
            ToppingWith(data.tangLiList[1]));

        IceCreamColorInfo first = data.iceCreamColorInfoList[0];
        // The colour share is 60 times the fraction of target points in the first colour band.
        // Example: a band of points 0..9 in 30 points gives (int)(60*10/30)=20, so the score is
        // 100-20-20-(60-20)=20.
        int share = (int)(60 * ((float)(first.endID - first.startID + 1) / data.allPointList.Count));
        Assert.Equal(100 - 20 - 20 - (60 - share), Game.CompareTwoIceCream());
        Assert.Equal(Game.CompareTwoIceCream() + "%", TextOf("imageRateOfAccureacyText"));
    }

    [Fact]
    public void ShortPoursArePaddedButNotScored()
    {
        StartPlaying();
        LevelDataInfo data = Level(1);
        Do("tap " + ConeWith(data.danTongList[0]));
        Run(1.5f);
        string colour = ColourWith(data.icecreamList[0]);
        Hold(colour, 1);
        Run(0.5f);
        // Short holds still advance the index: one unit of holding reaches 3 and two more reach 5.
        Assert.Equal(3, Game.currentCreateIndex);
        Hold(colour, 2);
        Run(0.5f);
        Assert.Equal(5, Game.currentCreateIndex);
        // The score counts only three poured points. With 30 points that is (int)(60*3/30)=6,
        // giving 100-20-54=26.
        Assert.Equal(100 - 20 - (60 - (int)(60 * (3f / data.allPointList.Count))), Game.CompareTwoIceCream());
    }

    [Fact]
    public void IdenticalChoicesShowOnlyTheMiddleButton()
    {
        StartPlaying();
        LevelDataInfo data = Level(1);
        int cone = data.danTongList[0], colour = data.icecreamList[0], topping = data.tangLiList[0];
        // All three slots at each stage get the same id, so only the middle handle should stay
        // visible.
        Game.danTongHandle01.CreateDanTongModel(cone, 0);
        Game.danTongHandle02.CreateDanTongModel(cone, 1);
        Game.danTongHandle03.CreateDanTongModel(cone, 2);
        Game.ShowDanTongGo(true);
        Assert.Equal(new[] { false, true, false }, new[] { "danTongHandle01", "danTongHandle02", "danTongHandle03" }.Select(Shown));
        Game.createIceCreamHandle01.CreateIceCreamButton(colour, 0);
        Game.createIceCreamHandle02.CreateIceCreamButton(colour, 1);
        Game.createIceCreamHandle03.CreateIceCreamButton(colour, 2);
        Game.tangLiHandle01.CreateTangLiModel(topping, 0);
        Game.tangLiHandle02.CreateTangLiModel(topping, 1);
        Game.tangLiHandle03.CreateTangLiModel(topping, 2);
        Run(1f);
        Do("tap danTongHandle02");
        Run(1.5f);
        Assert.Equal(new[] { false, true, false }, new[] { "createIceCreamHandle01", "createIceCreamHandle02", "createIceCreamHandle03" }.Select(Shown));
        Hold("createIceCreamHandle02", data.allPointList.Count + 2);
        Run(1.5f);
        Assert.Equal(new[] { false, true, false }, new[] { "tangLiHandle01", "tangLiHandle02", "tangLiHandle03" }.Select(Shown));
    }

    /// <summary>
    /// A table lookup with no key returns every row. An exact key returns one row and the Tem
    /// result, while a key that matches only part of a segment returns nothing.
    /// </summary>
    static void CheckTable(Func<object[], IList> lis, Func<object[], object> tem, int count, object exact, object part)
    {
        Assert.Equal(count, lis(new object[0]).Count);
        Assert.Single(lis(new[] { exact }));
        Assert.Empty(lis(new[] { part }));
        Assert.NotNull(tem(new[] { exact }));
        Assert.Null(tem(new[] { part }));
    }

    [Fact]
    public void TablesMatchWholeKeySegmentsAndExactKeys()
    {
        CheckTable(k => ColorTemplate.Lis(k), k => ColorTemplate.Tem(k), ColorTemplate.Dic().Count, 1, "1:0");
        CheckTable(k => IconTemplate.Lis(k), k => IconTemplate.Tem(k), IconTemplate.Dic().Count, 10, "-");
        CheckTable(k => LevelTemplate.Lis(k), k => LevelTemplate.Tem(k), 100, 1, 0);
        CheckTable(k => SoundTemplate.Lis(k), k => SoundTemplate.Tem(k), SoundTemplate.Dic().Count, "Common:win", "Common:wi");
        CheckTable(k => StoreTemplate.Lis(k), k => StoreTemplate.Tem(k), StoreTemplate.Dic().Count, "GetAll", "Get");
        CheckTable(k => StringsTemplate.Lis(k), k => StringsTemplate.Tem(k), StringsTemplate.Dic().Count, "@1001", "@100");
        CheckTable(k => SugarTemplate.Lis(k), k => SugarTemplate.Tem(k), 53, 201, 20);
        CheckTable(k => TubeTemplate.Lis(k), k => TubeTemplate.Tem(k), 16, 101, 10);
        Assert.True(SoundTemplate.Lis("Common").Count > 1);
    }

    /// <summary>
    /// Adds the absolute cross-product area of each triangle in the xy plane, so winding does not
    /// matter. Example: (0,0), (1,0), (1,1) gives |1*1-0*1|/2 = 0.5.
    /// </summary>
    static float Area(Vector3[] shape, int[] tris)
    {
        float sum = 0f;
        for (int i = 0; i < tris.Length; i += 3)
        {
            Vector3 a = shape[tris[i]], b = shape[tris[i + 1]], c = shape[tris[i + 2]];
            sum += Math.Abs((b.x - a.x) * (c.y - a.y) - (b.y - a.y) * (c.x - a.x)) / 2f;
        }
        return sum;
    }

    [Fact]
    public void TriangulateSplitsPolygonsIntoTriangles()
    {
        var square = new[] { new Vector3(0, 0, 0), new Vector3(1, 0, 0), new Vector3(1, 1, 0), new Vector3(0, 1, 0) };
        int[] tris = Triangulate.GetTriangles(square);
        // A square splits into two triangles (six indices) covering area 1 in either winding. Two
        // points produce no triangles.
        Assert.Equal(6, tris.Length);
        Assert.Equal(1f, Area(square, tris), 4);
        Vector3[] clockwise = square.Reverse().ToArray();
        Assert.Equal(1f, Area(clockwise, Triangulate.GetTriangles(clockwise)), 4);
        Assert.Empty(Triangulate.GetTriangles(new[] { Vector3.zero, Vector3.one }));
    }

    static IceCreamLockProgress Progress(int level)
    {
        var p = ResourcesManage.LoadPrefab<IceCreamLockProgress>("Prefab/UI/IceCreamLockProgress", null, Vector3.zero, Vector3.zero, Vector3.one);
        p.SetProgressInfo(level);
        return p;
    }

    [Fact]
    public void LockProgressStartsFromTheSameIceCreamsLastShare()
    {
        // Level 1 starts empty and fills to 1 within two seconds. The continue button appears only
        // once the bar is full.
        IceCreamLockProgress first = Progress(1);
        Assert.Equal(0f, first.iconShow.fillAmount);
        Assert.False(first.continueBtn.gameObject.activeSelf);
        Run(2f);
        Assert.Equal(1f, first.iconShow.fillAmount);
        Assert.True(first.continueBtn.gameObject.activeSelf);

        // A level that shares its icon number with the previous level starts its bar at that
        // level's percentage. A level with a new icon starts at zero.
        int same = Enumerable.Range(2, 99).First(l => IconTemplate.Tem(l).number == IconTemplate.Tem(l - 1).number);
        Assert.Equal(Convert.ToSingle(IconTemplate.Tem(same - 1).percentage) / 100f, Progress(same).iconShow.fillAmount);
        int fresh = Enumerable.Range(2, 99).First(l => IconTemplate.Tem(l).number != IconTemplate.Tem(l - 1).number);
        Assert.Equal(0f, Progress(fresh).iconShow.fillAmount);

        string saved = IconTemplate.Tem(same).percentage;
        // If a level's percentage equals the previous one, the bar is full at once and the
        // continue button shows immediately. The static template is restored afterwards.
        IconTemplate.Tem(same).percentage = IconTemplate.Tem(same - 1).percentage;
        try
        {
            IceCreamLockProgress equal = Progress(same);
            Assert.True(equal.continueBtn.gameObject.activeSelf);
            Assert.Equal(Convert.ToSingle(IconTemplate.Tem(same).percentage) / 100f, equal.iconShow.fillAmount);
        }
        finally
        {
            IconTemplate.Tem(same).percentage = saved;
        }
    }

    static AllIngiedientCollect Book(int collected, int total)
    {
        ClientApp app = ClientApp.GetInstance();
        // Seeds unlock ids 1..total with the first `collected` marked true. One frame then lets
        // the screen build its grid.
        app.m_kUnLockedIcecreamDic.Clear();
        for (int i = 1; i <= total; i++)
            app.m_kUnLockedIcecreamDic.Add(i, i <= collected);
        var book = ResourcesManage.LoadPrefab<AllIngiedientCollect>("Prefab/UI/AllIngiedientCollect", null, Vector3.zero, Vector3.zero, Vector3.one);
        StandInEngine.RunFrame();
        return book;
    }

    [Fact]
    public void TheBookCountsScalesItsBarAndShiftsPastThreeRows()
    {
        IdleClientApp();
        AllIngiedientCollect small = Book(3, 8);
        Assert.Equal("3/8", small.textProgressValue.text);
        // The bar scales by collected/total, here 3/8 = 0.375.
        Assert.Equal(0.375f, small.tranProgressIcon.localScale.x);
        Assert.Equal(0f, small.tranIcecreamCollectGrid.localPosition.y);
        Image[] icons = small.tranIcecreamCollectGrid.GetComponentsInChildren<CommonIcecreamIcon>().Select(i => i.imageIcon).ToArray();
        // A collected icon is fully opaque, and an uncollected one is dimmed with zero red.
        Assert.Equal(1f, icons[0].color.a);
        Assert.Equal(0.5882353f, icons[7].color.a);
        Assert.Equal(0f, icons[7].color.r);

        AllIngiedientCollect large = Book(17, 20);
        // With 20 entries the grid is shifted up, while 8 entries leave it at 0.
        Assert.Equal(690f, large.tranIcecreamCollectGrid.localPosition.y);
    }

    /// <summary>
    /// Static counters shared by the button lambdas, reset before each control is tested.
    /// </summary>
    static int pressed, clicked, released;

    [Fact]
    public void ButtonsTellClicksFromLongPressesAndAlwaysRelease()
    {
        ClientApp app = IdleClientApp();
        ButtonPress button = new GameObject("button", typeof(Image)).AddComponent<ButtonPress>();
        button.ButtonPressCallback = o => pressed++;
        button.ButtonClickCallback = o => clicked++;
        button.ButtonPointerUpCallback = o => released++;
        CreateIceCreamHandle handle = new GameObject("handle").AddComponent<CreateIceCreamHandle>();
        handle.ModelButtonPressCallback = i => pressed++;
        handle.ModelButtonClickCallback = i => clicked++;
        handle.ModelButtonPointerUpCallback = i => released++;
        StandInEngine.RunFrame();

        foreach (string name in new[] { "button", "handle" })
        {
            pressed = clicked = released = 0;
            Do("tap " + name);
            // A tap counts as one click and one release with no press. A 0.1 hold fires press six
            // times and a release but no click. Both control types must match.
            Assert.Equal((0, 1, 1), (pressed, clicked, released));
            Do("hold " + name + " 0.1");
            Assert.Equal((6, 1, 2), (pressed, clicked, released));
        }
    }

    [Fact]
    public void EffectsDestroyAfterTheLongestParticleAndHalfASecond()
    {
        GameObject effect = new GameObject("effect");
        foreach (var (delay, life) in new[] { (0.2f, 1.5f), (0f, 1f) })
        {
            GameObject child = new GameObject("particles", typeof(ParticleSystem));
            child.transform.SetParent(effect.transform);
            ParticleSystem.MainModule main = child.GetComponent<ParticleSystem>().main;
            // The longest particle end here is delay 0.2 plus lifetime 1.5, which is 1.7. Adding
            // half a second means destruction between 2.1 and 2.3 seconds.
            main.startDelayMultiplier = delay;
            main.startLifetimeMultiplier = life;
        }
        effect.AddComponent<EffectDestroyByTime>().AutoDestroyEffect();
        GameObject plain = new GameObject("plain");
        plain.AddComponent<EffectDestroyByTime>().AutoDestroyEffect();

        Run(2.1f);
        Assert.True(effect != null);
        Run(0.2f);
        Assert.True(effect == null);
        // An object with no particle systems is never destroyed on a timer.
        Run(10f);
        Assert.True(plain != null);
    }

    [Fact]
    public void ThePoolReusesLivePiecesAndItsHandlersCanBeReplaced()
    {
        const string path = "Ting/Prefabs/tangli/Ting_tangli01_01";
        PrefabController pool = PrefabController.GetInstance();
        Transform piece = pool.GetPrefab(path, false);
        // Removing a piece only deactivates it. GetPrefab with false hands back that same piece
        // reactivated, while true makes a new one.
        pool.removePrefab(piece);
        Assert.False(piece.gameObject.activeSelf);
        Assert.Same(piece, pool.GetPrefab(path, false));
        Assert.True(piece.gameObject.activeSelf);
        Assert.NotSame(piece, pool.GetPrefab(path, true));
        pool.removePrefab(piece);
        // Once the cached piece is destroyed, the pool returns a fresh piece instead of the dead
        // reference.
        UnityEngine.Object.DestroyImmediate(piece.gameObject);
        Transform next = pool.GetPrefab(path, false);
        Assert.True(next != null && next != piece);

        // Destroy drops the singleton, so GetInstance builds a new pool.
        pool.Destroy();
        Assert.NotSame(pool, PrefabController.GetInstance());

        var handled = new List<GameObject>();
        // With delegates set, creation and destruction go through them instead of the engine. They
        // are static, so they are cleared in finally before the normal destroy is checked.
        InstanceHandler.InstantiateDelegates = (prefab, pos, rot) => new GameObject("made");
        InstanceHandler.DestroyDelegates = handled.Add;
        try
        {
            Assert.Equal("made", PrefabController.GetInstance().GetPrefab(path, true).name);
            InstanceHandler.DestroyInstance(next.gameObject);
            Run(0.1f);
            Assert.True(next != null);
            Assert.Single(handled);
        }
        finally
        {
            InstanceHandler.InstantiateDelegates = null;
            InstanceHandler.DestroyDelegates = null;
        }
        InstanceHandler.DestroyInstance(next.gameObject);
        Run(0.1f);
        Assert.True(next == null);
    }

    [Fact]
    public void TheSceneCameraWidensOnATabletAndMoreOnANotchedPhone()
    {
        StartGame();
        // The field of view depends only on the WJUtils device flags read at start-up. No
        // exception should reach the log in any of the three runs.
        Assert.Equal(60f, SceneConstant.SceneCamera.fieldOfView);
        StandInEngine.Reset();
        WJUtils.StandInIPad = true;
        StartGame();
        Assert.Equal(32f, SceneConstant.SceneCamera.fieldOfView);
        StandInEngine.Reset();
        WJUtils.StandInIPad = WJUtils.StandInIphoneXSeries = true;
        StartGame();
        Assert.Equal(36.5f, SceneConstant.SceneCamera.fieldOfView);
        Assert.DoesNotContain("Exception", log.ToString());
    }

    [Fact]
    public void ChangeLoadingShowsCompletesAndCloses()
    {
        ChangeLoading loading = new GameObject("loading").AddComponent<ChangeLoading>();
        loading.gameObject.SetActive(false);
        int completed = 0;
        // Show activates the object and runs the completion callback right away, with no time
        // advanced.
        loading.Show(() => completed++);
        Assert.True(loading.gameObject.activeSelf);
        Assert.Equal(1, completed);
        loading.Close();
        Assert.False(loading.gameObject.activeSelf);
    }
}
