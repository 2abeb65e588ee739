using System;
using System.IO;
using System.Threading;
using UnityEngine;

/// <summary>
/// Plays Unity's part for the game: points the Application paths at a data folder, makes the
/// main camera and the boot object with GameManager, and runs frames until Application.Quit or
/// the frame limit.
/// usage: Start [dataFolder] [frames]
/// </summary>
public static class Program
{
    public static int Main(string[] args)
    {
        string data = Path.GetFullPath(args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "data"));
        int frames = args.Length > 1 ? int.Parse(args[1]) : 600;
        Application.dataPath = data;
        Application.streamingAssetsPath = Path.Combine(data, "StreamingAssets");
        Application.persistentDataPath = Path.Combine(data, "persistent");
        Resources.RootPath = Path.Combine(data, "Resources");
        Directory.CreateDirectory(Application.persistentDataPath);

        GameObject cam = new GameObject("Main Camera");
        cam.tag = "MainCamera";
        cam.AddComponent<Camera>();
        GameObject boot = new GameObject("GameManager");
        boot.AddComponent<SimpleFramework.Manager.GameManager>();

        // Frames are paced at the frame time, as a player runs them, so the game's worker threads keep up.
        int ran = 0;
        while (ran < frames && Host.RunFrames(1) == 1) { ran++; Thread.Sleep(TimeSpan.FromSeconds(Host.FrameTime)); }
        Console.WriteLine("ran " + ran + " frames" + (Application.isQuitRequested ? ", quit by the game" : ""));
        Environment.Exit(0); // the player's exit ends every thread the game started
        return 0;
    }
}
