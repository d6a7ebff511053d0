using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays the game through the host's own commands, from a fresh launch with a clean
// persistentDataPath and GameManager state; the engine stand-in is one scene, so they run one at a time.
public abstract class GameTest : IDisposable
{
    /// <summary>
    /// Console.SetOut is process-wide, so the real writer is kept for Dispose to put back.
    /// </summary>
    readonly TextWriter console = Console.Out;
    readonly StringWriter output = new StringWriter();

    protected GameTest()
    {
        // A new empty directory for each test. Launch leaves it in place, so a relaunch within a
        // test still sees what was saved.
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", Directory.CreateTempSubdirectory().FullName);
        Console.SetOut(output);
        Launch();
    }

    public void Dispose()
    {
        Console.SetOut(console);
    }

    // The game starts anew, as when the phone launches it: a fresh GameManager, the same saved data.
    protected void Launch()
    {
        // The singleton goes through reflection by its field name. A rename makes GetField return
        // null and every test fail here.
        typeof(GameManager).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        Game.Start();
    }

    protected static void Run(params string[] commands)
    {
        Array.ForEach(commands, Game.Run);
    }

    protected string Printed => output.ToString();

    protected int Count(string line)
    {
        // Whole lines only, so "level 1" does not count "level 10". The trim lets lines ending in
        // \r\n match too.
        return Printed.Split('\n').Count(printed => printed.TrimEnd('\r') == line);
    }

    // What has been printed since the last call.
    protected string Take()
    {
        string printed = Printed;
        // Clears Printed as well, so later Count calls see only what comes after.
        output.GetStringBuilder().Clear();
        return printed;
    }

    protected static Vector3 Position(string name)
    {
        return GameObject.Find(name).transform.position;
    }

    protected static void AssertAt(string name, float x, float y)
    {
        // A precision of 2 compares after rounding to two decimals.
        Assert.Equal(x, Position(name).x, 2);
        Assert.Equal(y, Position(name).y, 2);
    }

    // From the launch to the cake book, opened.
    protected static void OpenBook()
    {
        Run("frames 300");
        OpenBookFromMenu();
    }

    protected static void OpenBookFromMenu()
    {
        Run("send Main_menu PlayBtnUp", "frames 2", "send CharacterSelection Bookpress", "frames 40");
    }

    protected static void Buy(params string[] locks)
    {
        Array.ForEach(locks, key => PlayerPrefs.SetInt(key, 1));
    }
}
