using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is one global state: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from a reset engine, an empty data folder of its own and a captured log.</summary>
public abstract class GameTest : IDisposable
{
    protected readonly StringWriter log = new StringWriter();
    readonly TextWriter console = Console.Out;
    readonly string dataDir = Path.Combine(Path.GetTempPath(), "icecream-test-" + Guid.NewGuid().ToString("N"));

    protected GameTest()
    {
        Environment.SetEnvironmentVariable("GAME_DATA_DIR", dataDir);
        StandInEngine.Reset();
        Console.SetOut(log);
    }

    public void Dispose()
    {
        StandInEngine.Reset();
        Console.SetOut(console);
        if (Directory.Exists(dataDir))
            Directory.Delete(dataDir, true);
    }

    /// <summary>Starts the game as the host does: its scene, then its first second.</summary>
    protected void StartGame()
    {
        Host.BuildScene();
        StandInEngine.Run(1f);
    }

    /// <summary>Starts the game and taps through the first page to the level's cones.</summary>
    protected void StartPlaying()
    {
        StartGame();
        Do("tap tapToStart");
        Run(2f);
    }

    /// <summary>Quits and starts the game again on the same data folder.</summary>
    protected void RestartGame()
    {
        StandInEngine.Reset();
        StartGame();
    }

    protected static GameController Game { get { return ClientApp.GetInstance().m_kGameControler; } }

    protected static void Do(string command) { Host.Execute(command); }

    protected static void Run(float seconds) { StandInEngine.Run(seconds); }

    protected static GameObject Find(string name) { return Host.Find(name); }

    protected static string TextOf(string name) { return Find(name).GetComponent<Text>().text; }

    protected static bool Shown(string name) { return Find(name) != null; }

    protected int LogCount(string part) { return log.ToString().Split('\n').Count(l => l.Contains(part)); }

    protected static LevelDataInfo Level(int id) { return UT_Helper.GetData("LevelData/Level" + id); }

    protected static void Hold(string name, int frames)
    {
        Do("hold " + name + " " + (frames / 60f).ToString("R", CultureInfo.InvariantCulture));
    }

    protected static string ConeWith(int id) { return new[] { Game.danTongHandle01, Game.danTongHandle02, Game.danTongHandle03 }.First(h => h.danTongID == id).name; }

    protected static string ConeOtherThan(int id) { return new[] { Game.danTongHandle01, Game.danTongHandle02, Game.danTongHandle03 }.First(h => h.danTongID != id).name; }

    protected static string ColourWith(int id) { return new[] { Game.createIceCreamHandle01, Game.createIceCreamHandle02, Game.createIceCreamHandle03 }.First(h => h.iceCreamID == id).name; }

    protected static string ToppingWith(int id) { return new[] { Game.tangLiHandle01, Game.tangLiHandle02, Game.tangLiHandle03 }.First(h => h.tangLiID == id).name; }

    /// <summary>From the game page: the right cone, each colour held for its points, the right topping, up to the finish panel's buttons.</summary>
    protected static void PlayRight()
    {
        LevelDataInfo data = Level(ClientApp.CurrentLevelID);
        // A new rope starts on the last point of the one before; the last colour is held on until the cap.
        var pours = data.iceCreamColorInfoList.Select((segment, i) => (ColourWith(segment.materialColorID),
            segment.endID - segment.startID + 1 + (i > 0 ? 1 : 0) + (i == data.iceCreamColorInfoList.Count - 1 ? 2 : 0)));
        Play(ConeWith(data.danTongList[0]), pours.ToArray(), ToppingWith(data.tangLiList[0]));
    }

    /// <summary>From the game page: tap the cone, hold each colour for its frames, tap the topping, up to the finish panel's buttons.</summary>
    protected static void Play(string cone, (string colour, int frames)[] pours, string topping)
    {
        Do("tap " + cone);
        Run(1.5f);
        foreach (var pour in pours)
            Hold(pour.colour, pour.frames);
        Run(1.5f);
        Do("tap " + topping);
        Run(8f);
    }
}
