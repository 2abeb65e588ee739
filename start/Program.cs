using System;
using System.IO;
using System.Threading;
using UnityEngine;

/// <summary>
/// Plays Unity's part for the game: points the Application paths at a data folder, names the
/// project's layers, makes the main camera, the UI root canvas and the boot object with
/// GameManager, and runs frames until Application.Quit or the frame limit.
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
        // Resources ship inside the player: a data folder without its own uses the start's.
        Resources.RootPath = Path.Combine(Directory.Exists(Path.Combine(data, "Resources")) ? data : Path.Combine(AppContext.BaseDirectory, "data"), "Resources");
        Directory.CreateDirectory(Application.persistentDataPath);

        // The layers the project's settings name, at free indices (22 is EffectCamera's).
        string[] layers = { "UIModel", "UIEffect", "NavMesh", "HUD", "Player" };
        for (int i = 0; i < layers.Length; i++) LayerMask.SetLayerName(8 + i, layers[i]);

        GameObject cam = new GameObject("Main Camera");
        cam.tag = "MainCamera";
        cam.AddComponent<Camera>();
        new GameObject("UI_Root", typeof(RectTransform), typeof(Canvas));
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
