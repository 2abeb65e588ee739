/*
 * Tests a range of small components by building objects in the engine host, running frames with
 * Host.RunFrames, and then checking component state or the captured Logs. Some tests call a method
 * directly instead, such as OnAfterDeserialize, GetClusterIndex or the AssetBundleKey operators.
 * Several expected values are derived from the inputs, such as a camera distance, a sorting depth
 * or a walked distance; the comments at the assertions trace them.
 */
using System.Collections;
using System.IO;
using PTCDCM;
using TL_SceneLoadSystem;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI.Async;
using Xunit;

public class FirstFilesTests : EngineTest
{
    [Fact]
    public void MarkersAreFoundInTheHierarchyTheSplitterWalks()
    {
        GameObject root = new GameObject("root");
        GameObject child = new GameObject("child");
        child.transform.SetParent(root.transform);
        child.AddComponent<DontSplitMe>();
        child.AddComponent<Level2Flag>();
        root.AddComponent<Level3Flag>();
        root.AddComponent<P2TObject>();
        PTCDCM_SelectAtlas atlas = root.AddComponent<PTCDCM_SelectAtlas>();
        // Two frames let the components start; no exception may be logged while they do.
        Host.RunFrames(2);
        // Only the child carries these markers, so searching from the root must find exactly one
        // of each.
        Assert.Single(root.GetComponentsInChildren<DontSplitMe>());
        Assert.Single(root.GetComponentsInChildren<Level2Flag>());
        Assert.Equal(string.Empty, atlas._atlasName);
        Assert.DoesNotContain(Logs, l => l.StartsWith("Exception"));
    }

    [Fact]
    public void TestTeeLogsTheMainCameraNameEachFrameAndFailsWithoutOne()
    {
        GameObject cam = MainCamera();
        new GameObject("tee").AddComponent<TestTee>();
        Host.RunFrames(3);
        // Each of the three frames is expected to log "Error: Main Camera"; once the camera is
        // destroyed, the component throws a NullReferenceException.
        Assert.Contains("Log: -2", Logs);
        Assert.Equal(3, Logs.FindAll(l => l == "Error: Main Camera").Count);
        Object.Destroy(cam);
        Host.RunFrames(2);
        Assert.Contains(Logs, l => l.StartsWith("Exception: NullReferenceException"));
    }

    [Fact]
    public void ClusterIndexUsesAbsoluteCoordinatesAndTheLevelSize()
    {
        int x, y;
        // The expected indices fit flooring the absolute values by 75 when the flag is true
        // (150/75=2, 75/75=1) and by 50 when false (149.9/50=2.998 to 2, 49.9/50 to 0).
        SceneLoadTools.GetClusterIndex(-150f, 75f, out x, out y, true);
        Assert.Equal(2, x);
        Assert.Equal(1, y);
        SceneLoadTools.GetClusterIndex(149.9f, -49.9f, out x, out y, false);
        Assert.Equal(2, x);
        Assert.Equal(0, y);
    }

    [Fact]
    public void UI3DCameraIsPlacedSoItsViewSpansThePanelHeight()
    {
        GameObject panel = new GameObject("panel", typeof(RectTransform));
        ((RectTransform)panel.transform).sizeDelta = new Vector2(300f, 200f);
        GameObject cam = new GameObject("uicam");
        cam.AddComponent<Camera>().fieldOfView = 60f;
        cam.transform.SetParent(panel.transform, false);
        panel.AddComponent<UI3DCameraAdjust>();
        Host.RunFrames(1);
        // Half the panel height over tan of half the field of view: 100 / tan(30°) = 173.205,
        // placed behind the panel along local z.
        Assert.Equal(-173.205f, cam.transform.localPosition.z, 2);
    }

    [Fact]
    public void EffectCameraDrawsLayer22OnTopOfTheMainCamera()
    {
        GameObject main = MainCamera();
        Camera mainCam = main.GetComponent<Camera>();
        mainCam.depth = 2f;
        EffectCamera fx = main.AddComponent<EffectCamera>();
        Host.RunFrames(1);
        Assert.True(fx.isInitialized);
        // The effect camera culls only layer 22, clears depth alone, and sits one above the main
        // camera's depth of 2; the main camera loses layer 22, the new camera is a child of the
        // main camera, and it is left disabled.
        Assert.Equal(1 << 22, fx.cameraInstance.cullingMask);
        Assert.Equal(CameraClearFlags.Depth, fx.cameraInstance.clearFlags);
        Assert.Equal(3f, fx.cameraInstance.depth);
        Assert.Equal(0, mainCam.cullingMask & (1 << 22));
        Assert.Same(main.transform, fx.goCamera.transform.parent);
        Assert.False(fx.cameraInstance.enabled);
    }

    [Fact]
    public void AsyncAbInfoRebuildsItsDictionaryFromTheParallelLists()
    {
        AsyncABInfo info = new GameObject("info").AddComponent<AsyncABInfo>();
        info._keys.AddRange(new[] { "a", "b", "c" });
        // Three keys and two values are expected to give two entries; after that, a repeated key
        // must throw ArgumentException rather than be skipped.
        info._values.AddRange(new[] { "1", "2" });
        info.OnAfterDeserialize();
        Assert.Equal(2, info.AssetBundleDic.Count);
        Assert.Equal("2", info.AssetBundleDic["b"]);
        info._keys[1] = "a";
        Assert.Throws<System.ArgumentException>(() => info.OnAfterDeserialize());
    }

    [Fact]
    public void SpriteBundleListKeepsTheFirstOfARepeatedKeyAndLogsTheRest()
    {
        AsyncSpriteBundleList list = new GameObject("list").AddComponent<AsyncSpriteBundleList>();
        AsyncSpriteBundleList.AsyncSpriteBundleItem a = new AsyncSpriteBundleList.AsyncSpriteBundleItem();
        a.Set("k", "path1", "name1");
        AsyncSpriteBundleList.AsyncSpriteBundleItem b = new AsyncSpriteBundleList.AsyncSpriteBundleItem();
        b.Set("k", "path2", "name2");
        list.m_List.Add(a);
        // A null item must be passed over; of the two "k" items the first stays and the second is
        // logged as an error.
        list.m_List.Add(null);
        list.m_List.Add(b);
        list.OnAfterDeserialize();
        Assert.Same(a, list.AssetBundleDic["k"]);
        Assert.Contains("Error: AsyncSpriteBundleList >> Same Key In Dictionary. Key = k", Logs);
    }

    [Fact]
    public void AssetBundleKeysCompareByBundleAndAssetName()
    {
        // DelateFrameCount differs but the keys still compare equal; the operators must also cope
        // with a null on either side.
        AssetBundleKey k1 = new AssetBundleKey { AssetBundleName = "ui", AssetName = "icon", DelateFrameCount = 1 };
        AssetBundleKey k2 = new AssetBundleKey { AssetBundleName = "ui", AssetName = "icon", DelateFrameCount = 9 };
        AssetBundleKey k3 = new AssetBundleKey { AssetBundleName = "ui", AssetName = "other" };
        Assert.True(k1 == k2);
        Assert.True(k1.Equals(k2));
        Assert.True(k1 != k3);
        Assert.False(k1.Equals("ui"));
        Assert.False(k1 == null);
        Assert.True(null != k1);
    }

    class Waiter : MonoBehaviour
    {
        public MessageBoxOperation op = new MessageBoxOperation();
        public bool resumed;
        IEnumerator Start()
        {
            yield return op;
            resumed = true;
        }
    }

    [Fact]
    public void ACoroutineWaitsOnAMessageBoxOperationUntilItIsDone()
    {
        Waiter w = new GameObject("w").AddComponent<Waiter>();
        // The coroutine stays suspended while isDone is false, however many frames pass.
        Host.RunFrames(5);
        Assert.False(w.resumed);
        w.op.result = MessageBoxResult.Confirm;
        w.op.isDone = true;
        Host.RunFrames(2);
        Assert.True(w.resumed);
    }

    [Fact]
    public void NavAgentWalksToItsDestinationAndStopsThere()
    {
        GameObject go = new GameObject("agent");
        LiteNavMeshAngent agent = go.AddComponent<LiteNavMeshAngent>();
        // The target lies 5 units away along (0.6, 0, 0.8); at speed 6, 10 frames moving 1 unit
        // fits a frame time of 1/60 s, and the agent turns to face that way.
        agent.speed = 6f;
        agent.destination = new Vector3(3f, 0f, 4f);
        Host.RunFrames(10);
        Vector3 p = go.transform.position;
        Assert.Equal(0.6f, p.x, 3);
        Assert.Equal(0.8f, p.z, 3);
        Assert.Equal(new Vector3(0.6f, 0f, 0.8f), go.transform.forward);
        // 60 more frames would cover 6 units, more than the 4 left, so the agent must arrive
        // within 0.11 and then hold still.
        Host.RunFrames(60);
        Vector3 end = go.transform.position;
        Assert.True(Vector3.Distance(end, new Vector3(3f, 0f, 4f)) < 0.11f);
        Host.RunFrames(10);
        Assert.Equal(end, go.transform.position);
    }

    [Fact]
    public void NavAgentUnderAMovedParentWalksFromWhereItStands()
    {
        Transform parent = new GameObject("agents").transform;
        parent.position = new Vector3(5f, 0f, 0f);
        GameObject go = new GameObject("agent");
        go.transform.SetParent(parent, false);
        LiteNavMeshAngent agent = go.AddComponent<LiteNavMeshAngent>();
        agent.speed = 6f;
        // The agent stands at world (5, 0, 0), so the offset (3, 0, 4) gives the same direction,
        // and the walk starts from the world position rather than the local one.
        agent.destination = new Vector3(8f, 0f, 4f);
        Host.RunFrames(10);
        Assert.Equal(5.6f, go.transform.position.x, 3);
        Assert.Equal(0.8f, go.transform.position.z, 3);
    }

    [Fact]
    public void NavAgentDoesNotMoveWithinStoppingDistance()
    {
        GameObject go = new GameObject("agent");
        LiteNavMeshAngent agent = go.AddComponent<LiteNavMeshAngent>();
        // The target lies about 0.707 away, inside the stopping distance of 1, so the agent must
        // not move.
        agent.stoppingDistance = 1f;
        agent.SetDestination(new Vector3(0.5f, 0f, 0.5f));
        Host.RunFrames(10);
        Assert.Equal(Vector3.zero, go.transform.position);
    }
}
