/*
 * Runs DecompressManager against a throwaway folder tree and checks what it leaves on disk. Each
 * test writes a package list with Package, runs one or more launches with Launch, then checks the
 * decoded files, the decompressed.record file and whether the application asked to quit. The
 * constructor points the Application paths at a unique temp root and Dispose deletes it, so tests
 * share no files. Launch resets the manager's private static fields by reflection, so one test can
 * act out several launches in a row.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using SharpCompress.Compressors.LZMA;
using UnityEngine;
using Xunit;

public class DecompressTests : EngineTest
{
    /// <summary>
    /// The GUID suffix gives every test instance its own root, so runs never see each other's
    /// files.
    /// </summary>
    readonly string root = Path.Combine(Path.GetTempPath(), "decompress-" + Guid.NewGuid().ToString("N"));

    public DecompressTests()
    {
        // Only persistentDataPath is created here; StreamingAssets exists only once Package writes
        // into it, so a test that never packages has no absinfo.dat.
        Application.streamingAssetsPath = Path.Combine(root, "StreamingAssets");
        Application.persistentDataPath = Path.Combine(root, "persistent");
        Application.dataPath = root;
        Directory.CreateDirectory(Application.persistentDataPath);
    }

    public override void Dispose()
    {
        // The base class is disposed first, then the whole root is deleted recursively.
        base.Dispose();
        Directory.Delete(root, true);
    }

    /// <summary>Lists the files in absinfo.dat and stores each as 5 property bytes, the 8-byte length and the LZMA data.</summary>
    void Package(params string[] names)
    {
        string dir = Path.Combine(Application.streamingAssetsPath, "compressed");
        var list = new StringBuilder();
        foreach (string name in names)
        {
            byte[] data = Content(name);
            var packed = new MemoryStream();
            // The stream is disposed before packed is copied, so the copy holds the finished LZMA
            // data.
            var lzma = LzmaStream.Create(LzmaEncoderProperties.Default, false, packed);
            lzma.Write(data, 0, data.Length);
            lzma.Dispose();
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(dir, name)));
            using (var f = File.Create(Path.Combine(dir, name)))
            {
                f.Write(lzma.Properties, 0, 5);
                // The uncompressed length is 8 bytes in the machine's byte order, e.g. 13000 for
                // scene1.assetbundle.
                f.Write(BitConverter.GetBytes((long)data.Length), 0, 8);
                packed.WriteTo(f);
            }
            // One line per file as name|length, e.g. "scene1.assetbundle|13000".
            list.Append(name + "|" + data.Length + "\n");
        }
        File.WriteAllText(Path.Combine(Application.streamingAssetsPath, "absinfo.dat"), list.ToString());
    }

    static byte[] Content(string name)
    {
        // Each name gives distinct, compressible content: "scene1.assetbundle bytes; " is 26
        // characters, so 500 copies make 13000 bytes.
        return Encoding.UTF8.GetBytes(string.Concat(System.Linq.Enumerable.Repeat(name + " bytes; ", 500)));
    }

    static string Out(string name) { return Path.Combine(Application.persistentDataPath, name); }

    /// <summary>
    /// A launch: the last launch's workers told to leave, the static state fresh, the component on
    /// a new object, frames until done (or quit).
    /// </summary>
    static void Launch()
    {
        // Array.Find returns null if no static field is named done, and SetValue would then throw;
        // the 250 ms sleep gives the previous launch's workers time to see done and leave.
        var statics = typeof(DecompressManager).GetFields(BindingFlags.Static | BindingFlags.NonPublic);
        Array.Find(statics, f => f.Name == "done").SetValue(null, true);
        Thread.Sleep(250);
        foreach (FieldInfo f in statics)
        {
            Type t = f.FieldType;
            // Value types get their default (so done goes back to false), RingBuffer types are
            // built with the argument 8192, Dictionary types start empty, and all other fields
            // become null.
            f.SetValue(null, t.IsValueType ? Activator.CreateInstance(t)
                : t.Name.StartsWith("RingBuffer") ? Activator.CreateInstance(t, 8192)
                : t.Name.StartsWith("Dictionary") ? Activator.CreateInstance(t) : null);
        }
        new GameObject("decompress").AddComponent<DecompressManager>();
        // At most 600 frames with a 5 ms sleep each; the loop stops early once the manager reports
        // done or a quit is requested.
        for (int i = 0; i < 600 && !DecompressManager.IsDone() && !Application.isQuitRequested; i++)
        {
            Host.RunFrames(1);
            Thread.Sleep(5);
        }
    }

    [Fact]
    public void FirstLaunchDecodesEveryListedFileAndTheNextLaunchSkips()
    {
        Package("uires/login.png", "ui/bag.assetbundle", "scene1.assetbundle");
        Directory.CreateDirectory(Path.Combine(Application.persistentDataPath, "ui"));
        // An output that already exists is expected to survive the launch unchanged.
        File.WriteAllText(Out("ui/bag.assetbundle"), "left by an earlier launch");

        Launch();

        Assert.True(DecompressManager.IsDone());
        Assert.Equal(1f, DecompressManager.GetMustDecompressProcess());
        Assert.Equal(Content("uires/login.png"), File.ReadAllBytes(Out("uires/login.png")));
        Assert.Equal(Content("scene1.assetbundle"), File.ReadAllBytes(Out("scene1.assetbundle")));
        Assert.Equal("left by an earlier launch", File.ReadAllText(Out("ui/bag.assetbundle")));
        Assert.True(DecompressManager.FileDecompressed("scene1.assetbundle"));
        Assert.True(File.Exists(Out("decompressed.record")));
        // No *.tmp file may remain anywhere under persistent data after a successful launch.
        Assert.Empty(Directory.GetFiles(Application.persistentDataPath, "*.tmp", SearchOption.AllDirectories));

        // With the record written by the first launch, the second is expected to finish without
        // decoding again, so the deleted file stays missing.
        File.Delete(Out("scene1.assetbundle"));
        Launch();
        Assert.True(DecompressManager.IsDone());
        Assert.False(File.Exists(Out("scene1.assetbundle")));
    }

    [Fact]
    public void AMissingCompressedFileShowsTheDialogAndQuitsWithoutARecord()
    {
        Package("scene1.assetbundle");
        // This list entry has no compressed file behind it; Calls is cleared so the dialog
        // assertion sees only this launch's calls.
        File.AppendAllText(Path.Combine(Application.streamingAssetsPath, "absinfo.dat"), "scene2.assetbundle|100\n");
        AndroidJavaObject.Calls.Clear();

        Launch();

        Assert.True(Application.isQuitRequested);
        Assert.Contains(Logs, l => l.StartsWith("Error: System.IO.FileNotFoundException"));
        Assert.Contains("com.unity3d.player.UnityPlayer.currentActivity.ShowSystemDialog", AndroidJavaObject.Calls);
        Assert.False(File.Exists(Out("decompressed.record")));
    }

    [Fact]
    public void AnUnreadableListOrAFailedRenameQuitsWithoutARecordAndAnEmptyListIsDone()
    {
        // Nothing has been packaged yet, so absinfo.dat does not exist.
        Launch();
        Assert.True(Application.isQuitRequested);
        Assert.Contains(Logs, l => l.StartsWith("Error: ") && l.Contains("absinfo.dat"));

        Host.Reset();
        Package("scene1.assetbundle");
        // A directory standing at the output path makes the final rename of the decoded file fail.
        Directory.CreateDirectory(Path.Combine(Out("scene1.assetbundle"), "in the way"));
        Launch();
        Assert.True(Application.isQuitRequested);
        Assert.False(File.Exists(Out("decompressed.record")));

        Host.Reset();
        // With no names, Package writes an empty list, which is expected to count as done and
        // still write the record.
        Package();
        Launch();
        Assert.True(DecompressManager.IsDone());
        Assert.True(File.Exists(Out("decompressed.record")));
    }
}
