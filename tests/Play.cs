using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is one static world: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the example's scene on a new data folder, with a save made by the test if it gives one.
static class Play
{
    public static string folder;

    // A data folder of its own for each start.
    public static string NewFolder()
    {
        return Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
    }

    public static void Start(Action<Game.UserData> save = null)
    {
        folder = NewFolder();
        Host.Load(folder);
        if (save != null)
        {
            Game.UserData data = new Game.UserData();
            save(data);
            PlayerPrefs.SetString("userdata", JsonUtility.ToJson(data));
            PlayerPrefs.Save();
        }
        Host.Activate(Scene.Build());
    }

    // Starts again on the same data folder.
    public static void Restart()
    {
        Host.Start(folder);
    }

    public static string Run(params string[] commands)
    {
        string said = "";
        foreach (string c in commands)
            said += Host.Run(c);
        return said;
    }

    // What the game prints while the commands run.
    public static string Log(params string[] commands)
    {
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        try
        {
            log.Write(Run(commands));
        }
        finally
        {
            Console.SetOut(console);
        }
        return log.ToString();
    }

    // From the intro to the end of a run, with the tutorial done.
    public static void RunUntilCrash()
    {
        Run("click UI/StartPanel/Play", "crash", "wait 1");
    }

    public static string Saved()
    {
        return PlayerPrefs.GetString("userdata");
    }
}
