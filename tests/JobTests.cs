/*
 * Runs each player-facing job of the game through the example host and checks the text the stubs
 * write for it. The constructor clears static state that outlives a test, sends console output
 * into a StringWriter and builds a fresh scene; Run clears that writer, hands one input line to
 * Program.Handle and returns only what that line printed. Dispose takes the scene's objects out of
 * the stub's Find list and restores the console. Tests run one at a time because Console.Out and
 * these statics are shared by the whole process.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each job of the game, run through the example host as a player and the activity would run it.
public class JobTests : IDisposable
{
    readonly TextWriter console = Console.Out;
    readonly StringWriter output = new StringWriter();
    readonly List<GameObject> scene;

    public JobTests()
    {
        // Cleared before BuildScene sends Start; LUI_MenuCamControl's Start, for one, takes the
        // instance only while it is null, so a leftover from an earlier test would keep pointing
        // at the old object.
        Admob_Ads.instance = null;
        PlayerSelection_SingleFight.mInstance = null;
        LUI_MenuCamControl.mInstance = null;
        PlayerSpawnPoint_SingleFight.count = 0;
        PlayerPrefs.DeleteAll();
        Console.SetOut(output);
        scene = Program.BuildScene();
    }

    public void Dispose()
    {
        // The stub's object list is static, so without this GameObject.Find in the next test could
        // return this test's object of the same name.
        scene.ForEach(UnityEngine.Object.Destroy);
        Console.SetOut(console);
    }

    string Run(string line)
    {
        output.GetStringBuilder().Clear();
        Program.Handle(line);
        return output.ToString();
    }

    /// <summary>
    /// The stub's text for the static field currentActivity of the UnityPlayer class, so an
    /// expected line reads as the call made on the activity.
    /// </summary>
    const string Activity = "com.unity3d.player.UnityPlayer.currentActivity.";
    const string StoreLink = "https://play.google.com/store/apps/details?id=com.example.fightinggame";

    [Fact]
    public void EachLevelAndMissionButtonLoadsItsScene()
    {
        var scenes = new Dictionary<string, string>
        {
            ["onclick"] = "Level1", ["onclick1"] = "Level2", ["onclick2"] = "Level3", ["onclick3"] = "Level4",
            ["onclick4"] = "Game 2", ["onclick6"] = "Mission1", ["onclick7"] = "Mission2", ["onclick8"] = "Mission4",
            ["onclick9"] = "Mission3", ["onclick10"] = "DailyMission",
        };
        foreach (var (button, sceneName) in scenes)
        {
            Assert.Equal("load scene " + sceneName + "\n", Run(button));
        }
    }

    [Fact]
    public void DailyMissionPlayButtonLoadsDailyMission()
    {
        Assert.Equal("load scene DailyMission\n", Run("DailyMissionPlayer"));
    }

    [Fact]
    public void PickingAFighterSavesItAndLoadsTheFight()
    {
        Assert.Equal("PlayerPrefs playerNumber = 2\nload scene OneOnOne\n", Run("PlayerSelection_SingleFight PlayerClick 2"));
        Assert.Equal(2, PlayerPrefs.GetInt("playerNumber"));
    }

    [Fact]
    public void LockedHeroesAskForAVideoAdAndUnlockOnTheActivitysReply()
    {
        var selection = PlayerSelection_SingleFight.mInstance;
        Assert.Equal("", Run("PlayerSelection_SingleFight Update"));
        Assert.True(selection.lock1.activeSelf && selection.lock2.activeSelf);

        Assert.Equal(Activity + "showVideoAd1()\n", Run("PlayerSelection_SingleFight PlayerClick1"));
        Assert.Equal(Activity + "showVideoAd2()\n", Run("PlayerSelection_SingleFight PlayerClick2"));

        // The stub turns the text 1 or 0 into the callback's parameter type; reply 1 unlocks the
        // first hero and saves Suo1, reply 0 the second and Suo2.
        Run("Admob_Ads unLockHeroCallBack 1");
        Assert.False(selection.lock1.activeSelf);
        Assert.True(selection.lock2.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("Suo1"));

        Run("Admob_Ads unLockHeroCallBack 0");
        Assert.False(selection.lock2.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("Suo2"));
    }

    [Fact]
    public void UpdateKeepsSavedUnlocksHidden()
    {
        PlayerPrefs.SetInt("Suo2", 1);
        Assert.Equal("lock2 hidden\n", Run("PlayerSelection_SingleFight Update"));
        Assert.True(PlayerSelection_SingleFight.mInstance.lock1.activeSelf);
    }

    [Fact]
    public void FightSpawnsTheFighterAndWinsThroughTheWholeEnemyOrder()
    {
        Run("PlayerSelection_SingleFight PlayerClick 2");
        var order = PlayerSpawnPoint_SingleFight.randomEnemy2dArray;
        var fought = new List<int>();
        var rows = new List<int>();
        // Four rounds: each Start spawns a clone of Player2 at the spawn point and an enemy at
        // EnemySpawnPoint, the enemy of round i being order[row, i].
        for (int i = 0; i < 4; i++)
        {
            var spawned = Run("PlayerSpawnPoint_SingleFight Start");
            rows.Add(PlayerSpawnPoint_SingleFight.randomEnemyArrayNumber);
            fought.Add(order[rows[i], i]);
            Assert.Equal("Player2(Clone) at (-3.00, 0.00, 0.00)\nEnemy" + fought[i] + "(Clone) at (3.00, 0.00, 0.00)\n", spawned);
            Run("PlayerSpawnPoint_SingleFight win");
        }
        // Every round must use the same row and the four enemies fought must be 0 to 3 in some
        // order; after the fourth win the count is back at 0.
        Assert.Single(rows.Distinct());
        Assert.Equal(new[] { 0, 1, 2, 3 }, fought.OrderBy(enemy => enemy));
        Assert.Equal(0, PlayerSpawnPoint_SingleFight.count);

        Run("PlayerSpawnPoint_SingleFight win");
        Run("PlayerSpawnPoint_SingleFight lose");
        Assert.Equal(0, PlayerSpawnPoint_SingleFight.count);
    }

    [Fact]
    public void PauseShowsTheMenuAndStopsTimeThenResumes()
    {
        Assert.Equal("pauseMenuUI shown\nTime.timeScale = 0\nshowPause\n" + Activity + "showPauseAD()\n", Run("PauseMenu Pause"));
        Assert.Equal("pauseMenuUI hidden\nTime.timeScale = 1\n", Run("PauseMenu Pause"));
        // GetMethod is case-sensitive, so pause is a different method from Pause; after pausing
        // again, it resumes rather than toggles.
        Run("PauseMenu Pause");
        Assert.Equal("pauseMenuUI hidden\nTime.timeScale = 1\n", Run("PauseMenu pause"));
        Assert.False(PauseMenu.Paused);
    }

    [Fact]
    public void RateOpensTheStorePage()
    {
        Assert.Equal("open URL " + StoreLink + "\n", Run("RateApp Rate"));
    }

    [Fact]
    public void ShareStartsAChooserForTheStoreLink()
    {
        Assert.Equal(Activity + "startActivity(android.content.Intent.createChooser(new android.content.Intent()"
            + ".setAction(\"android.content.Intent.ACTION_SEND\").putExtra(\"android.content.Intent.EXTRA_TEXT\", \""
            + StoreLink + "\").setType(\"text/plain\"), \"Share Fighting Game\"))\n", Run("RateApp Share"));
    }

    [Fact]
    public void OneAdBridgeAsksForGetNumAndSavesItsReply()
    {
        // GetNum is requested during BuildScene, so the constructor's output is checked here
        // rather than a Run.
        Assert.Contains(Activity + "GetNum()\n", output.ToString());
        var first = Admob_Ads.instance;
        // AddComponent runs Awake at once; the test expects the copy to leave the first instance
        // in place and remove its own object.
        new GameObject("Admob_Ads copy").AddComponent<Admob_Ads>();
        Assert.Same(first, Admob_Ads.instance);
        Assert.Null(GameObject.Find("Admob_Ads copy"));

        Run("Admob_Ads GetNumCallBack 0");
        // The default of -1 tells a saved 0 from a key never written; reply 0 stores 0 and reply 7
        // stores 1.
        Assert.Equal(0, PlayerPrefs.GetInt("HeiBao", -1));
        Run("Admob_Ads GetNumCallBack 7");
        Assert.Equal(1, PlayerPrefs.GetInt("HeiBao"));
    }

    [Fact]
    public void ArenaUnlocksThroughTheMenuCameraOrIsOnlySaved()
    {
        Assert.Equal("lock3 hidden\nPlayerPrefs Suo3 = 1\n", Run("Admob_Ads unLockLeiTaiCallBack"));

        // With no menu camera instance and Suo3 cleared, the callback only saves the unlock.
        LUI_MenuCamControl.mInstance = null;
        PlayerPrefs.DeleteAll();
        Assert.Equal("PlayerPrefs Suo3 = 1\n", Run("Admob_Ads unLockLeiTaiCallBack"));
    }
}
