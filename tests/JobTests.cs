using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>One test a job, played through the host as a player would.</summary>
public class JobTests : GameTest
{
    [Fact]
    public void StartShowsTheFirstPageWithMusicAndTheSample()
    {
        StartGame();

        Assert.True(Shown("firstPageGo"));
        Assert.Equal("第 1 关", TextOf("levelValue"));
        Assert.Equal("bg", WJSound2D.BackgroundMusic);
        LevelDataInfo data = Level(1);
        // The level's sample is the first RopeRenderer under the show content. The test expects
        // one child transform for each point in the level's point list, and the material of the
        // first ice cream colour.
        RopeRenderer sample = Game.tranLevelShowContent.GetComponentsInChildren<RopeRenderer>()[0];
        Assert.Equal(data.allPointList.Count, sample.transform.childCount);
        Assert.Equal(ColorTemplate.Tem(data.icecreamList[0]).resources, sample.Material.name);
    }

    [Fact]
    public void ALevelPlayedRightScoresFullMarks()
    {
        StartPlaying();
        PlayRight();

        Assert.Equal("100%", TextOf("imageRateOfAccureacyText"));
        // A 100% score is expected to light all three stars.
        Assert.Equal(3, Find("GameFinishPanel(Clone)").GetComponent<GameFinishPanel>().starGos.Count(s => s.activeSelf));
        Assert.True(Shown("continueBtn") && Shown("restartBtn"));
        Assert.Equal(2, ClientApp.UnlockedMaxLevel);
        Assert.Equal(2, ClientApp.CurrentLevelID);
    }

    [Fact]
    public void ALevelPlayedWrongScoresWhatTheComparisonGives()
    {
        StartPlaying();
        LevelDataInfo data = Level(1);
        // The wrong cone plus only two colours, held 9 and 8 frames, gives a score the test does
        // not fix in advance.
        Play(ConeOtherThan(data.danTongList[0]), new[] { (ColourWith(data.icecreamList[0]), 9), (ColourWith(data.icecreamList[1]), 8) },
            ToppingWith(data.tangLiList[0]));

        // The comparison runs again after the panel is shown, so the panel's text must match a
        // repeated call. The 61 to 85 range is expected to give two stars.
        int score = Game.CompareTwoIceCream();
        Assert.InRange(score, 61, 85);
        Assert.Equal(score + "%", TextOf("imageRateOfAccureacyText"));
        Assert.Equal(2, Find("GameFinishPanel(Clone)").GetComponent<GameFinishPanel>().starGos.Count(s => s.activeSelf));
    }

    [Fact]
    public void ContinueAfterAFirstClearGoesThroughProgressCollectAndTheBook()
    {
        StartPlaying();
        PlayRight();

        Do("tap continueBtn");
        Run(2f);
        Assert.Equal("100%", TextOf("textPercent"));
        Do("tap continueBtn");
        Run(1f);
        Assert.True(Shown("IceCreamCollect(Clone)"));
        Do("tap collectBtn");
        Run(1f);
        Assert.True(Shown("AllIngiedientCollect(Clone)"));
        // When the book is reached through continue, it has no close button; only continue leads
        // on, unlike the book opened from tuJianBtn further down.
        Assert.False(Shown("closeBtn"));
        Do("tap continueBtn");
        Run(2f);

        Assert.False(Shown("AllIngiedientCollect(Clone)"));
        Assert.Equal("第 2 关", TextOf("levelValue"));
        Assert.True(Shown("gamePageGo"));
        Assert.Contains("level_start level=2 start_type=2", log.ToString());
    }

    [Fact]
    public void ContinueAfterReplayingAnOlderLevelGoesStraightOn()
    {
        // With level 3 already unlocked, clearing level 1 is a replay. Continue skips the
        // lock-progress panel, and the unlocked level stays 3.
        ClientApp.UnlockedMaxLevel = 3;
        StartPlaying();
        PlayRight();

        Do("tap continueBtn");
        Run(1f);
        Assert.False(Shown("IceCreamLockProgress(Clone)"));
        Assert.Equal("第 2 关", TextOf("levelValue"));
        Assert.Equal(3, ClientApp.UnlockedMaxLevel);
    }

    [Fact]
    public void RestartFromTheFinishPanelReplaysTheLevel()
    {
        StartPlaying();
        PlayRight();

        Do("tap restartBtn");
        Run(2f);

        Assert.False(Shown("GameFinishPanel(Clone)"));
        Assert.Equal(1, ClientApp.CurrentLevelID);
        Assert.Equal("第 1 关", TextOf("levelValue"));
        // All three cone handles must be back after the restart.
        Assert.Equal(3, new[] { "danTongHandle01", "danTongHandle02", "danTongHandle03" }.Count(Shown));
        Assert.Contains("level_start level=1 start_type=4", log.ToString());
    }

    [Fact]
    public void TheInGameRestartButtonRestartsAtOnceBelowLevelFourAndAfterAnAdFromIt()
    {
        StartGame();
        Do("tap tapToStart");
        // After the tap to start, the restart button is still hidden at 2.9 seconds and appears by
        // 3.1 seconds.
        Run(2.9f);
        Assert.False(Shown("restartBtn"));
        Run(0.2f);
        Do("tap restartBtn");
        Assert.Equal(1, LogCount("start_type=3"));
        Assert.True(Shown("gamePageGo"));

        // RestartGame keeps the same data folder, so the game comes back at level 4. Moving the
        // last ad time a minute back lets the interstitial the test expects be shown.
        ClientApp.CurrentLevelID = 4;
        RestartGame();
        AdsManager.lastShowAdsTime = DateTime.Now.AddMinutes(-1);
        Do("tap tapToStart");
        Run(3.1f);
        Do("tap restartBtn");
        Assert.Contains("WJUtils: show interstitial ad", log.ToString());
        Assert.Equal(1, LogCount("start_type=3"));
        Assert.False(Shown("gamePageGo"));
        Run(0.5f);
        Assert.Equal(2, LogCount("start_type=3"));
        Assert.True(Shown("gamePageGo"));
        Assert.Equal("第 4 关", TextOf("levelValue"));
    }

    [Fact]
    public void BackReturnsToTheFirstPageAndRebuildsTheLevel()
    {
        StartPlaying();
        // Back is tapped after a cone is chosen. The poured content must then be empty, and the
        // show content rebuilt with one RopeRenderer per colour segment plus one.
        Do("tap " + ConeWith(Level(1).danTongList[0]));
        Run(1f);
        Do("tap backBtn");
        Run(1f);

        Assert.True(Shown("firstPageGo"));
        Assert.False(Shown("gamePageGo"));
        Assert.Contains("level_end level=1", log.ToString());
        Assert.Equal(0, Game.tranAllIceCreamContent.childCount);
        Assert.Equal(Level(1).iceCreamColorInfoList.Count + 1, Game.tranLevelShowContent.GetComponentsInChildren<RopeRenderer>().Length);
        Assert.False(Shown("danTongHandle01") || Shown("danTongHandle02") || Shown("danTongHandle03"));
    }

    [Fact]
    public void SettingsSwitchMusicSoundAndVibrationAndOpenThePrivacyPage()
    {
        StartGame();
        Do("tap settingBtn");
        Do("tap bgSoundBtn");
        Assert.Null(WJSound2D.BackgroundMusic);
        RestartGame();
        // Music switched off stays off after a restart on the same data folder.
        Assert.Null(WJSound2D.BackgroundMusic);

        Do("tap settingBtn");
        Do("tap voiceBtn");
        Run(0.5f);
        Do("tap settingBtn");
        Do("tap vibratorBtn");
        Run(0.5f);
        // These counts are taken after sound and vibration are switched off. Playing afterwards
        // must add no effect or vibration lines.
        int effects = LogCount("play effect"), vibrations = LogCount("vibrate");
        Do("tap settingBtn");
        Do("tap yinSiBtn");
        Assert.Contains("WJUtils: open URL https://www.privacy-host.example/privacy_policy_zh.html", log.ToString());
        Do("tap tapToStart");
        Run(2f);
        Assert.Equal(effects, LogCount("play effect"));
        Assert.Equal(vibrations, LogCount("vibrate"));
    }

    [Fact]
    public void TheCollectionBookShowsEveryCollectableIceCream()
    {
        ClientApp.UnlockedMaxLevel = 3;
        StartGame();
        Do("tap tuJianBtn");
        Run(1f);

        // The total counts distinct keys whose percentage is "100". The collected count keeps
        // those entries whose key is below 3, matching the unlocked level set above.
        int total = IconTemplate.Lis().Where(i => i.percentage == "100").Select(i => i.key).Distinct().Count();
        int collected = IconTemplate.Lis().Count(i => i.percentage == "100" && Convert.ToInt32(i.key) < 3);
        Assert.Equal(total, Find("tranIcecreamCollectGrid").transform.childCount);
        Assert.Equal(collected + "/" + total, TextOf("textProgressValue"));
        Do("tap closeBtn");
        Run(1f);
        Assert.False(Shown("AllIngiedientCollect(Clone)"));
    }

    [Fact]
    public void TheDebugPageJumpsToALevelAndClearsTheData()
    {
        StartGame();
        MainPage page = Game.mainPage;
        // The debug page is opened by invoking the button's event directly rather than through a
        // host tap.
        page.openDeBugBtn.onClick.Invoke();
        Assert.True(Shown("debugPageGo"));
        // With nothing typed, the change-level button leaves level 1 and keeps the debug page
        // open.
        Do("tap changeLevelBtn");
        Assert.Equal(1, ClientApp.CurrentLevelID);
        Assert.True(Shown("debugPageGo"));

        Do("type inputLevelID 7");
        // Typing 7 both jumps to level 7 and unlocks up to it.
        Do("tap changeLevelBtn");
        Assert.False(Shown("debugPageGo"));
        Assert.Equal(7, ClientApp.CurrentLevelID);
        Assert.Equal(7, ClientApp.UnlockedMaxLevel);
        Assert.Equal("第 7 关", TextOf("levelValue"));

        page.openDeBugBtn.onClick.Invoke();
        Do("tap clearDataBtn");
        Assert.Equal(1, ClientApp.CurrentLevelID);
        Assert.Equal(1, ClientApp.UnlockedMaxLevel);
        Assert.Equal("第 1 关", TextOf("levelValue"));
    }

    [Fact]
    public void AMissingLevelFileBuildsNoLevelAndThrowsNothing()
    {
        // The level file is moved out of the test's output folder. The finally block puts it back
        // even if StartGame throws, so later tests find it.
        string file = Path.Combine(AppContext.BaseDirectory, "Resources", "LevelData", "Level1.json");
        File.Move(file, file + ".away");
        try
        {
            StartGame();
        }
        finally
        {
            File.Move(file + ".away", file);
        }

        Assert.Contains("关卡数据加载失败", log.ToString());
        Assert.DoesNotContain("Exception", log.ToString());
        Assert.Equal(0, Game.tranLevelShowContent.childCount);
    }
}
