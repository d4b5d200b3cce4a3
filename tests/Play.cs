// What every test starts from: a fresh engine with the example's scenes, its own PlayerPrefs
// folder, and the log lines it raises. Tests run one at a time (the stand-in keeps static state).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play : IDisposable
{
    protected static oyunkontrol O { get { return oyunkontrol.instance; } }
    protected static finalkontrol F { get { return finalkontrol.instance; } }
    protected readonly List<string> Logs = new List<string>();
    readonly string folder = Path.Combine(Path.GetTempPath(), "spear-tests-" + Guid.NewGuid());

    protected Play()
    {
        Engine.Reset();
        Application.persistentDataPath = folder;
        Application.logMessageReceived += Collect;
        UnityEngine.Random.InitState(7);
        Advertisement.result = ShowResult.Finished;
        Velnotia.CrossPromo.CrossPromoController.AdShown = false;
        Scenes.Register();
    }

    void Collect(string message, string stack, LogType type)
    {
        Logs.Add(type == LogType.Exception ? "EXCEPTION " + message : message);
    }

    public void Dispose()
    {
        Application.logMessageReceived -= Collect;
        Directory.Delete(folder, true);
    }

    protected static void Frames(float seconds)
    {
        for (int i = 0; i < Math.Round(seconds * 60); i++) Engine.Frame();
    }

    protected static void Until(Func<bool> done, float seconds = 30)
    {
        for (int i = 0; i < seconds * 60 && !done(); i++) Engine.Frame();
        Assert.True(done(), "did not happen within " + seconds + " s");
    }

    /// <summary>Runs frames in real time until done, for what waits on a download.</summary>
    protected static void Download(Func<bool> done)
    {
        var clock = System.Diagnostics.Stopwatch.StartNew();
        while (!done() && clock.Elapsed.TotalSeconds < 10)
        {
            Engine.Frame();
            System.Threading.Thread.Sleep(5);
        }
        Assert.True(done(), "the download did not end");
    }

    protected static void Load(string scene)
    {
        Engine.LoadScene(scene);
        Engine.Frame();
    }

    /// <summary>Opens the Menu, then starts a deathmatch from it.</summary>
    protected static void Deathmatch()
    {
        Load("Menu");
        menu.instance.deathMatchButon();
        Frames(0.05f);
    }

    protected static T[] All<T>() where T : Component { return UnityEngine.Object.FindObjectsOfType<T>(); }

    protected static enemy Foe() { return All<enemy>().FirstOrDefault(e => e.tag != "Player" && e.canli); }

    protected static GameObject Player() { return GameObject.FindWithTag("Player"); }

    protected static GameObject Part(GameObject stickman, string name)
    {
        return stickman.GetComponentsInChildren().First(t => t.name == name).gameObject;
    }

    /// <summary>Throws as the player does: a touch down at the aim point, then up.</summary>
    protected static void Throw(Vector3 goal)
    {
        CannonController cannon = Player().GetComponent<CannonController>();
        Vector2 at = Pilot.AimPoint(cannon, goal);
        Input.SetTouches(new Touch(at, TouchPhase.Began));
        Engine.Frame();
        Input.SetTouches(new Touch(at, TouchPhase.Ended));
        Engine.Frame();
        Input.SetTouches();
    }

    /// <summary>A spear that arrives at a part from the side away from the stickman's cannon and
    /// sticks there (it is taken away after its first contact).</summary>
    protected static void Hit(GameObject part)
    {
        GameObject prefab = Player().GetComponent<BicakKontrol>().Bicaklar[1];
        Transform canon = part.transform.parent == null ? null : part.transform.parent.gameObject.GetComponentsInChildren().FirstOrDefault(t => t.name == "canon");
        float side = canon == null || canon.position.x < part.transform.position.x ? 1 : -1;
        float reach = part.GetComponent<BoxCollider2D>().size.x / 2 + 0.24f;
        GameObject spear = UnityEngine.Object.Instantiate(prefab, part.transform.position + new Vector3(side * reach, 0), Quaternion.identity);
        spear.GetComponent<Rigidbody2D>().velocity = new Vector2(-side, 0);
        Engine.Frame();
        UnityEngine.Object.Destroy(spear);
        Engine.Frame();
    }

    /// <summary>Throws at the goal on the foe, waits for the spear to break it and go off, and
    /// returns how much the blast changed the speed along x of the foe's legs.</summary>
    protected static float SpearBlastPush(enemy foe, Vector3 goal)
    {
        Rigidbody2D legs = Part(foe.gameObject, "legs").GetComponent<Rigidbody2D>();
        Throw(goal);
        Explosion spear = All<Explosion>().Single(e => e.gameObject.layer == Scenes.PlayerSpearLayer);
        Until(() => !foe.canli, 2);
        Until(() => !spear, 2.1f);
        float before = legs.velocity.x;
        Engine.Frame();
        return legs.velocity.x - before;
    }

    /// <summary>Opens challenge level n from the Menu as the player does.</summary>
    protected static void OpenLevel(int n)
    {
        PlayerPrefs.SetInt("Level", Math.Max(n, PlayerPrefs.GetInt("Level")));
        Load("Menu");
        menu.instance.LevelModuButonu();
        menu.instance.levelButon(n);
        Frames(0.05f);
    }

    /// <summary>Sets a challenge level's settings, as menu.levelButon does, and loads the Game.</summary>
    protected static void Challenge(int enemyKind, int targets = 1, int ammo = 10)
    {
        foreach (var (key, value) in new[] { ("Levelmi", 1), ("iskele", 0), ("GorevTanimi", 0), ("HeadShot", 0), ("MermiVar", 1),
            ("MermiSayisi", ammo), ("LevelHedefSayisi", targets), ("Bolum", 1), ("Level", 1), ("Hareket", 0), ("Kaskli", 0) })
            PlayerPrefs.SetInt(key, value);
        for (int i = 0; i < 7; i++) PlayerPrefs.SetInt("" + i, i == enemyKind ? targets : 0);
        Load("Game");
        oyunkontrol.instance.AciklamaPanelKapat();
    }

    protected void NoExceptions()
    {
        Assert.DoesNotContain(Logs, l => l.StartsWith("EXCEPTION"));
    }
}

static class Hierarchy
{
    public static IEnumerable<Transform> GetComponentsInChildren(this GameObject go)
    {
        yield return go.transform;
        for (int i = 0; i < go.transform.childCount; i++)
            foreach (Transform t in go.transform.GetChild(i).gameObject.GetComponentsInChildren()) yield return t;
    }
}
