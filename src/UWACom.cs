using UnityEngine.Profiling;

/// <summary>
/// Named profiler samples for Lua code: PushSample opens a sample, PopSample closes the last one.
/// </summary>
public class UWACom
{
    public static void PushSample(string name)
    {
        Profiler.BeginSample(name);
    }

    public static void PopSample()
    {
        Profiler.EndSample();
    }
}
