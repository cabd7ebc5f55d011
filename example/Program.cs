// The example host: plays the part of Unity and the Android activity. It builds the scene objects, starts them,
// then reads lines: NAME taps the Button on object NAME; NAME METHOD [ARG] sends METHOD with ARG to it.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        BuildScene();
        string line;
        // ReadLine gives null at the end of input, which ends the host; every other line, blank
        // ones included, goes to Handle.
        while ((line = Console.ReadLine()) != null)
        {
            Handle(line);
        }
    }

    // Each script on an object named after its class, so that the activity's callbacks reach it.
    public static List<GameObject> BuildScene()
    {
        var scene = new List<GameObject>();
        // Names the object after the type so that GameObject.Find and the class name in an input
        // line reach the script; in the stub, AddComponent runs Awake at once, before any field
        // below is set.
        Component Add(Type type)
        {
            var gameObject = new GameObject(type.Name);
            scene.Add(gameObject);
            return gameObject.AddComponent(type);
        }

        foreach (var type in new[] { typeof(onclick), typeof(onclick1), typeof(onclick2), typeof(onclick3), typeof(onclick4),
            typeof(onclick6), typeof(onclick7), typeof(onclick8), typeof(onclick9), typeof(onclick10), typeof(DailyMissionPlayer) })
        {
            var script = Add(type);
            // Each of these script types must have a public field playB; it gets a Button on the
            // same object, which a one-word input line then taps.
            type.GetField("playB").SetValue(script, script.gameObject.AddComponent<Button>());
        }
        var selection = (PlayerSelection_SingleFight)Add(typeof(PlayerSelection_SingleFight));
        selection.lock1 = new GameObject("lock1");
        selection.lock2 = new GameObject("lock2");
        ((LUI_MenuCamControl)Add(typeof(LUI_MenuCamControl))).lock3 = new GameObject("lock3");
        ((RateApp)Add(typeof(RateApp))).androidPackageName = "com.example.fightinggame";
        ((PauseMenu)Add(typeof(PauseMenu))).pauseMenuUI = new GameObject("pauseMenuUI");
        var spawn = (PlayerSpawnPoint_SingleFight)Add(typeof(PlayerSpawnPoint_SingleFight));
        spawn.transform.position = new Vector3(-3, 0, 0);
        spawn.EnemySpawnPoint = new GameObject("EnemySpawnPoint");
        spawn.EnemySpawnPoint.transform.position = new Vector3(3, 0, 0);
        spawn.defaultPlayers = Enumerable.Range(0, 3).Select(i => new GameObject("Player" + i)).ToArray();
        spawn.defaultEnemies = Enumerable.Range(0, 4).Select(i => new GameObject("Enemy" + i)).ToArray();
        Add(typeof(Admob_Ads));

        // Start goes out only after every object exists and every field is wired, so a Start can
        // rely on the lock objects, spawn points and other scripts being in place.
        foreach (var gameObject in scene)
        {
            gameObject.SendMessage("Start");
        }
        return scene;
    }

    public static void Handle(string line)
    {
        // At most three parts, so ARG keeps its inner spaces, and empty entries are dropped, so a
        // blank or all-space line gives no words; "PlayerSelection_SingleFight PlayerClick 2"
        // gives the object, the method and "2".
        var words = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return;
        }
        var gameObject = GameObject.Find(words[0]);
        if (gameObject == null)
        {
            Console.WriteLine("no object " + words[0]);
        }
        else if (words.Length == 1)
        {
            gameObject.GetComponent<Button>().onClick.Invoke();
        }
        else
        {
            gameObject.SendMessage(words[1], words.Length > 2 ? words[2] : null);
        }
    }
}
