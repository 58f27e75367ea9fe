// Plays the game as a player would: the host's scenes, driven through its typed commands.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
    public static void Do(params string[] commands)
    {
        foreach (string command in commands)
        {
            Game.Execute(command);
        }
    }

    // The menu of a new start, with a seeded spawner (a pick of 16 puts out nothing); fresh clears
    // the stored records first.
    public static void Menu(bool fresh = true)
    {
        if (fresh)
        {
            PlayerPrefs.DeleteAll();
        }
        Game.Start();
        Do("seed 1");
    }

    // A run begun from the menu.
    public static void Run()
    {
        Menu();
        Do("click startBtn");
    }

    public static GameObject Find(string name)
    {
        return GameObject.Find(name);
    }

    public static string Text(string name)
    {
        return Find(name).GetComponent<Text>().text;
    }

    public static int Score
    {
        get { return int.Parse(Text("score")); }
    }

    public static Transform Player
    {
        get { return Find("Player").transform; }
    }

    public static Rigidbody2D Body
    {
        get { return Find("Player").GetComponent<Rigidbody2D>(); }
    }

    // What the spawner has put out: its children but the pools and the labels.
    public static List<GameObject> Spawned()
    {
        Transform spawn = Find("BarrierSpawn").transform;
        return Enumerable.Range(0, spawn.childCount).Select(i => spawn.GetChild(i).gameObject)
            .Where(o => o.name != "BarrierPool" && o.name != "BloodPool" && o.name != "bloodTxt(Clone)").ToList();
    }

    // Seeds the spawner's next pick (0..4 common, 5..6 NoTxt, 7..9 Dead, then one each) and waits for it.
    public static GameObject Spawn(int itemId)
    {
        int seed = 0;
        while (new System.Random(seed).Next(0, 24) != itemId)
        {
            seed++;
        }
        Do("seed " + seed);
        List<GameObject> before = Spawned();
        for (int frame = 0; frame < 60 && !Spawned().Except(before).Any(); frame++)
        {
            Do("wait 0.02");
        }
        return Spawned().Except(before).Last();
    }
}
