using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty scene with the frame clock at zero, and can read what was
/// logged.
/// </summary>
public abstract class EngineTest : IDisposable
{
    protected readonly List<string> Logs = new List<string>();
    readonly Application.LogCallback _onLog;

    protected EngineTest()
    {
        Host.Reset();
        // LuaBinder binds each name once a process; each test's Lua state starts as a new process.
        LuaBinder.wrapList.Clear();
        // So are the async sprites' registries: a bundle freed at frame 1300 of an earlier test would
        // hold up the queue of this one, whose clock starts again at zero.
        UnityEngine.UI.Async.AsyncManager._WaitClearList.Clear();
        UnityEngine.UI.Async.AsyncManager._AsyncSpriteDic.Clear();
        UnityEngine.UI.Async.AsyncManager._AsyncRefCountDic.Clear();
        UnityEngine.UI.Async.AsyncManager._LoadedDependentDic.Clear();
        UnityEngine.UI.Async.AsyncManager._UnLoadDependentDic.Clear();
        UnityEngine.UI.Async.AsyncManager._AsyncModifierDic.Clear();
        UnityEngine.UI.Async.AsyncManager.CustomSprites.Clear();
        UnityEngine.UI.Async.AsyncManager.RunningCoroutines.Clear();
        UnityEngine.UI.Async.AsyncManager.RequestCatch.Clear();
        _onLog = (condition, stack, type) => Logs.Add(type + ": " + condition);
        Application.logMessageReceived += _onLog;
    }

    public virtual void Dispose()
    {
        Application.logMessageReceived -= _onLog;
        Host.Reset();
    }

    protected static GameObject MainCamera()
    {
        GameObject cam = new GameObject("Main Camera");
        cam.tag = "MainCamera";
        cam.AddComponent<Camera>();
        return cam;
    }
}
