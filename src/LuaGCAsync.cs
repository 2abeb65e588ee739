/*
 * Runs LuaScriptMgr.Instance.StepGC on one shared background thread during rendering. OnPreCull
 * releases the worker, and OnPostRender waits on mainThreadEvent. That semaphore starts at 1, so
 * each frame waits only for the previous frame's step. For example, frame 1 passes at once, while
 * frame 2 blocks only if step 1 hasn't finished.
 */
using System.Threading;
using UnityEngine;

/// <summary>
/// lua垃圾回收线程
/// </summary>
public class LuaGCAsync : MonoBehaviour
{
    static Thread gcThread = null;
    static Semaphore workThreadEvent = new Semaphore(0, int.MaxValue);
    static Semaphore mainThreadEvent = new Semaphore(1, int.MaxValue);
    bool needWait = false;

    // Use this for initialization
    void Start()
    {
        // The thread is static and is started only by the first instance that runs Start.
        if (null == gcThread)
        {
            gcThread = new Thread(WorkThread);
            // A background thread, so the process can end while the worker waits.
            gcThread.IsBackground = true;
            gcThread.Start();
        }
    }

    void OnPreCull()
    {
        needWait = true;
        workThreadEvent.Release();
    }

    void OnPostRender()
    {
        if (needWait)
        {
            mainThreadEvent.WaitOne();
            needWait = false;
        }
    }

    static void WorkThread()
    {
        while (true)
        {
            workThreadEvent.WaitOne();
            LuaScriptMgr.Instance.StepGC();
            mainThreadEvent.Release();
        }
    }
}
