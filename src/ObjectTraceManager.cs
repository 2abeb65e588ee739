/*
 * Records named weak references to objects and reports which of them are still alive. Snapshot
 * first calls GameManager.OnMemoryWarning() in Lua and then gathers a "name|label" line for each
 * live target. It stores the list under its operation name, so a later snapshot with the same name
 * replaces it. SnapshotToFile writes a sorted snapshot to disk.
 */
using System.Collections.Generic;

public class ObjectTraceManager
{
    private struct Node
    {
        public string name;
        public System.WeakReference wr;
    }

    /// <summary>
    /// Entries are only added, and Reset is the only thing that clears them, so collected targets
    /// stay in the list but yield no lines.
    /// </summary>
    private static List<Node> list = new List<Node>();
    private static Dictionary<string, List<string>> snapshots = new Dictionary<string, List<string>>();

    public static void Reset()
    {
        list.Clear();
        snapshots.Clear();
    }

    public static void AddTrace(string name, object target)
    {
        var node = new Node();
        node.name = name;
        // With trackResurrection false, Target reads null once the object has been collected, so
        // the reference doesn't keep it alive.
        node.wr = new System.WeakReference(target, false);
        list.Add(node);
    }

    public static List<string> Snapshot(string operName)
    {
        if (LuaScriptMgr.Instance != null)
        {
            LuaScriptMgr.Instance.DoString("GameManager.OnMemoryWarning()");
        }
        List<string> track = new List<string>();
        foreach (var node in list)
        {
            if (node.wr.Target != null)
            {
                // GameObjects are labelled with their name; any other target is labelled with its
                // ToString().
                if (node.wr.Target.GetType() == typeof(UnityEngine.GameObject))
                {
                    var go = (UnityEngine.GameObject)node.wr.Target;
                    // A destroyed GameObject compares equal to null through Unity's operator and is skipped.
                    if (go != null)
                    {
                        track.Add(node.name + "|" + go.name);
                    }
                }
                else
                {
                    track.Add(node.name + "|" + node.wr.Target.ToString());
                }
            }
        }
        snapshots[operName] = track;
        return track;
    }

    public static void SnapshotToFile(string path)
    {
        // Stored under the operation name "1". The lines are sorted by string order, and the file
        // is overwritten.
        var snapshot = Snapshot("1");
        var dataArr = snapshot.ToArray();
        System.Array.Sort(dataArr);
        System.IO.File.WriteAllLines(path, dataArr);
    }
}
