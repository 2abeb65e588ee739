/*
 * Exercises resource loading against a temporary data folder, with bundles under persistent/ and
 * loose assets under Resources/. Each prefab is a text file naming the components the loaded
 * object gets. DataFolderTest points the engine paths at the folder, writes the default sprite and
 * registers a ResourceManager with the facade. Subclasses then load bundles, async sprites,
 * streamed scene clusters and UI render models, step frames, and check through
 * GetLoadedAssetBundle when a bundle is still loaded and when it is gone.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using SimpleFramework;
using SimpleFramework.Manager;
using TL_SceneLoadSystem;
using UnityEngine;
using Object = UnityEngine.Object;
using UnityEngine.UI.Async;
using Xunit;

/// <summary>Resource-side tests: a temp data folder (persistent/ holds bundles, Resources/ the loose assets) and the managers.</summary>
public abstract class DataFolderTest : EngineTest
{
    protected readonly string Root = Path.Combine(Path.GetTempPath(), "restest_" + Guid.NewGuid().ToString("N"));
    protected ResourceManager Res;

    protected DataFolderTest()
    {
        Application.persistentDataPath = Path.Combine(Root, "persistent");
        Resources.RootPath = Path.Combine(Root, "Resources");
        // This 2 by 2 png is the default sprite the sprite tests expect while loading and after a
        // failed download.
        Write("Resources/DefaultSprite.png", ImageSize.BlankPng(2, 2));
        GameObject mgr = new GameObject("mgr");
        Res = mgr.AddComponent<ResourceManager>();
        // Registered by name so code that looks managers up through the facade finds this
        // instance.
        AppFacade.Instance.AddManager("ResourceManager", Res);
    }

    protected void Write(string relPath, object content)
    {
        string path = Path.Combine(Root, relPath);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        // Bytes are written as they are; any other value is cast to string.
        if (content is byte[] b) File.WriteAllBytes(path, b); else File.WriteAllText(path, (string)content);
    }

    public override void Dispose()
    {
        base.Dispose();
        Directory.Delete(Root, true);
    }
}

public class ResourceManagerTests : DataFolderTest
{
    [Fact]
    public void CopiesHoldTheCachedAssetAndTheLastOneDestroyedUnloadsTheBundle()
    {
        Write("persistent/models/hero/hero.prefab", "MeshRenderer\n");
        GameObject a = null, b = null;
        // Two requests for the same asset are made before any frame runs, and each callback gets
        // its own instance.
        Res.LoadAssetObjectEx("models/hero", "hero", go => a = go);
        Res.LoadAssetObjectEx("models/hero", "hero", go => b = go);
        Host.RunFrames(3);
        Assert.NotNull(a.GetComponent<MeshRenderer>());
        Assert.NotSame(a, b);
        // Each instance carries an ABAsset keyed "bundle/asset".
        Assert.Equal("models/hero/hero", a.GetComponent<ABAsset>()._assetKey);
        string error;
        Object.Destroy(a);
        // Destroy takes effect at the end of a frame, so a frame runs before each check. With one
        // copy left the bundle stays loaded, and destroying the last one unloads it.
        Host.RunFrames(1);
        Assert.NotNull(ResourceManager.GetLoadedAssetBundle("models/hero", out error));
        Object.Destroy(b);
        Host.RunFrames(1);
        Assert.Null(ResourceManager.GetLoadedAssetBundle("models/hero", out error));
    }

    [Fact]
    public void AMissingBundleOrAssetIsLoggedAndNotCalledBack()
    {
        // An empty prefab file gives a bundle that loads but holds no asset named villain.
        Write("persistent/models/hero/hero.prefab", "");
        int calls = 0;
        Res.LoadAssetObjectEx("models/none", "x", go => calls++);
        Res.LoadAssetObjectEx("models/hero", "villain", go => calls++);
        Host.RunFrames(3);
        Assert.Equal(0, calls);
        Assert.Contains("Error: Failed to load asset bundle models/none", Logs);
        Assert.Contains("Error: No asset villain in bundle models/hero", Logs);
        string error;
        Assert.Null(ResourceManager.GetLoadedAssetBundle("models/none", out error));
        // The failure is kept: a later lookup still returns null with the same message.
        Assert.Equal("Failed to load asset bundle models/none", error);
    }
}

public class AsyncSpriteTests : DataFolderTest
{
    AsyncImage NewImage()
    {
        return new GameObject("img", typeof(RectTransform)).AddComponent<AsyncImage>();
    }

    string LoadedIconBundle(string bundle)
    {
        new GameObject("async").AddComponent<AsyncManager>();
        // The prefab lists two sprite names, but only the _1 sprite gets an image file (32 by 16).
        Write("persistent/uires/" + bundle + "/" + bundle + ".prefab", "DependentResource\nDependentResource.sprites: " + bundle + "_1, " + bundle + "_2\n");
        Write("persistent/uires/" + bundle + "/" + bundle + "_1.png", ImageSize.BlankPng(32, 16));
        return "uires/" + bundle;
    }

    [Fact]
    public void ASpriteIdLoadsItsBundleAndTheBundleIsFreed300FramesAfterTheLastCount()
    {
        string bundle = LoadedIconBundle("icon");
        AsyncImage img = NewImage();
        img.spriteId = "icon_1";
        // Until the bundle arrives, the image shows the shared default sprite and reports that it
        // is not loaded.
        Assert.Same(AsyncSprite.DefaultSprite, img.sprite);
        Assert.False(img.IsSpriteLoaded());
        Host.RunFrames(4);
        Assert.True(img.IsSpriteLoaded());
        Assert.Equal("icon_1", img.sprite.name);
        Assert.Equal(32, img.sprite.texture.width);

        AsyncImage img2 = NewImage();
        img2.spriteId = "icon_2";
        // With the bundle already loaded, the second sprite is set without any frame running. The
        // _2 sprite has no image file and comes with a texture 1 pixel wide.
        Assert.Equal("icon_2", img2.sprite.name);
        Assert.Equal(1, img2.sprite.texture.width);

        string error;
        Object.Destroy(img.gameObject);
        img2.gameObject.SetActive(false);
        // Destroying one image and deactivating the other drops the count to zero. After 290
        // frames the bundle is still loaded; by 370 frames the 300-frame delay has passed and it
        // is freed.
        Host.RunFrames(290);
        Assert.NotNull(ResourceManager.GetLoadedAssetBundle(bundle, out error));
        Host.RunFrames(80);
        Assert.Null(ResourceManager.GetLoadedAssetBundle(bundle, out error));
        // The release puts the default sprite back on the image that still held one, and leaves no
        // child under the async root.
        Assert.Same(AsyncSprite.DefaultSprite, img2.sprite);
        Assert.Equal(0, AsyncManager.UIAsyncManagerRoot.childCount);
    }

    [Fact]
    public void CountingAgainBeforeTheDelayKeepsTheBundle()
    {
        string bundle = LoadedIconBundle("badge");
        AsyncImage img = NewImage();
        img.spriteId = "badge_1";
        Host.RunFrames(4);
        img.enabled = false;
        Host.RunFrames(200);
        // Enabling the image again at 200 frames, inside the delay, keeps the bundle loaded
        // through the next 400 frames.
        img.enabled = true;
        Host.RunFrames(400);
        string error;
        Assert.NotNull(ResourceManager.GetLoadedAssetBundle(bundle, out error));
        Assert.Equal("badge_1", img.sprite.name);
    }

    /// <summary>Serves the PNG at /face.png and 404 for the rest, counting requests.</summary>
    sealed class Server : IDisposable
    {
        public readonly string Url;
        public int Hits;
        readonly HttpListener _listener = new HttpListener();

        public Server()
        {
            // Binding to port 0 gets a free port, which is freed and reused for the HTTP prefix.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = "http://127.0.0.1:" + port + "/";
            _listener.Prefixes.Add(Url);
            _listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        HttpListenerContext c = _listener.GetContext();
                        // Hits is incremented on the server thread, hence Interlocked.
                        Interlocked.Increment(ref Hits);
                        byte[] body = c.Request.Url.AbsolutePath == "/face.png" ? ImageSize.BlankPng(20, 10) : new byte[0];
                        // Any path other than /face.png gets an empty 404.
                        c.Response.StatusCode = body.Length > 0 ? 200 : 404;
                        c.Response.OutputStream.Write(body, 0, body.Length);
                        c.Response.Close();
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Closing the listener makes GetContext throw, which ends the background loop through the
        /// empty catch.
        /// </summary>
        public void Dispose() { _listener.Close(); }
    }

    static void RunUntil(Func<bool> done)
    {
        // Polls up to 400 frames, 5 ms apart, for the download to finish; the test's own asserts
        // catch a timeout.
        for (int i = 0; i < 400 && !done(); i++) { Host.RunFrames(1); Thread.Sleep(5); }
    }

    [Fact]
    public void AUrlSpriteIsDownloadedOnceCachedOnDiskAndReadBackFromTheCache()
    {
        new GameObject("async").AddComponent<AsyncManager>();
        using (Server server = new Server())
        {
            string url = server.Url + "face.png";
            AsyncImage img = NewImage();
            img.LoadSpriteByUrl(url);
            RunUntil(img.IsSpriteLoaded);
            Assert.Equal(20, img.sprite.texture.width);
            // The download is written under the persistent path, named by the url's cache name
            // plus ".png".
            Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, AsyncManager.GetCachedWWWName(url) + ".png")));
            AsyncImage again = NewImage();
            again.LoadSpriteByUrl(url);
            // A second image with the same url gets the sprite without any frame running.
            Assert.Equal(20, again.sprite.texture.width);

            string cachedUrl = server.Url + "cached.png";
            // A file already stored under the cache name of a url that would get a 404 is read
            // instead of downloading, so the hit count stays at 1.
            Write("persistent/" + AsyncManager.GetCachedWWWName(cachedUrl) + ".png", ImageSize.BlankPng(7, 5));
            AsyncImage cached = NewImage();
            cached.LoadSpriteByUrl(cachedUrl);
            RunUntil(cached.IsSpriteLoaded);
            Assert.Equal(7, cached.sprite.texture.width);
            Assert.Equal(1, server.Hits);
        }
    }

    [Fact]
    public void AFailedDownloadShowsTheDefaultSpriteAndCountsAsLoaded()
    {
        new GameObject("async").AddComponent<AsyncManager>();
        using (Server server = new Server())
        {
            AsyncImage img = NewImage();
            img.LoadSpriteByUrl(server.Url + "missing.png");
            RunUntil(img.IsSpriteLoaded);
            Assert.True(img.IsSpriteLoaded());
            // A 404 ends with the default sprite, IsSpriteLoaded true and an error in the log.
            Assert.Same(AsyncSprite.DefaultSprite, img.sprite);
            Assert.Contains(Logs, l => l.StartsWith("Error: Url Download Error."));
        }
    }
}

public class SceneStreamingTests : DataFolderTest
{
    void Piece(int x, int y, int n)
    {
        // Each piece's lightmap index x*10+y names its cluster; for example, cluster (2,3) gives
        // 23. Loaded reads the index back from the MeshRenderer.
        Write("Resources/Prefabs/ScenePrefabsV2/Town/level2/Cluster_" + x + "_" + y + "/" + n + ".prefab",
            "MeshRenderer\nLightMapKeeper\nLightMapKeeper.lightMapIndex: " + (x * 10 + y) + "\n");
    }

    string Loaded(SceneLoadManager mgr)
    {
        string s = "";
        // Lists the manager's children in the order they were loaded.
        foreach (Transform t in mgr.transform) s += t.GetComponent<MeshRenderer>().lightmapIndex + " ";
        return s.Trim();
    }

    [Fact]
    public void ClustersLoadNearestRingFirstAndAreReleasedOutOfRange()
    {
        Piece(2, 2, 1); Piece(2, 2, 2); Piece(1, 2, 1); Piece(2, 3, 1); Piece(3, 3, 1); Piece(0, 2, 1);
        GameObject cam = MainCamera();
        cam.transform.position = new Vector3(175f, 0f, 175f);
        SceneLoadManager.GameRunning = true;
        SceneLoadManager.SceneName = "Town";
        SceneLoadManager mgr = new GameObject("level2").AddComponent<SceneLoadManager>();
        mgr.maxXIndex = 4;
        mgr.maxYIndex = 4;
        // Five valid clusters, given as parallel arrays of x, y and piece count; cluster (2,2) has
        // two pieces.
        mgr.validClustersX = new[] { 2, 1, 2, 3, 0 };
        mgr.validClustersY = new[] { 2, 2, 3, 3, 2 };
        mgr.validClusterChildCount = new[] { 2, 1, 1, 1, 1 };
        Host.RunFrames(20);
        // From (175,0,175), cluster (2,2) loads both its pieces, then (1,2), (2,3) and (3,3), then
        // (0,2), which shows as 2. Load step 100 and IsWorking false mark the end of loading.
        Assert.Equal("22 22 12 23 33 2", Loaded(mgr));
        Assert.Equal(100, SceneLoadManager.CurrClusterLoadStep);
        Assert.False(mgr.IsWorking());

        cam.transform.position = new Vector3(10f, 0f, 10f);
        Host.RunFrames(5);
        // With the camera near the origin, (2,3) and (3,3) are released and the other three
        // clusters stay.
        Assert.Equal("22 22 12 2", Loaded(mgr));
        // SceneName is static, so it is cleared for later tests.
        SceneLoadManager.SceneName = null;
    }

    [Fact]
    public void APieceArrivingAfterItsClusterWasReleasedIsDropped()
    {
        Piece(1, 1, 1);
        ClusterRuntime cluster = new ClusterRuntime(2, 1, 1, "root/", 2);
        // BeginLoadOne hands out the path of the next piece under the root passed to the
        // constructor.
        Assert.Equal("root/Cluster_1_1/1", cluster.BeginLoadOne());
        cluster.ChangeToReleaseState();
        cluster.OnLoadComplete(Resources.Load<GameObject>("Prefabs/ScenePrefabsV2/Town/level2/Cluster_1_1/1"));
        Host.RunFrames(1);
        Assert.Empty(Object.FindObjectsOfType<LightMapKeeper>());
        Assert.Equal(ClusterRuntime.ClusterState.Released, cluster.state);
        // A piece arriving after release is not instantiated, the state stays Released, and
        // loading starts again from piece 1.
        Assert.Equal("root/Cluster_1_1/1", cluster.BeginLoadOne());
    }

    [Fact]
    public void WithScenesInBundlesTheLevel1PrefabOfTheSharedBundleIsShownOnceItIsIn()
    {
        // A static switch, turned back off in finally so later tests are not affected.
        AppConst.AllSceneInAB = true;
        try
        {
            Write("persistent/allscene.assetbundle/Main_level1.prefab", "MeshRenderer\n");
            SceneLoadManager mgr = new GameObject("level2").AddComponent<SceneLoadManager>();
            // Empty cluster arrays leave only the level1 prefab from the shared bundle to load.
            mgr.validClustersX = mgr.validClustersY = mgr.validClusterChildCount = new int[0];
            Host.RunFrames(3);
            Assert.NotNull(GameObject.Find("Main_level1(Clone)"));
            string error;
            Assert.NotNull(ResourceManager.GetLoadedAssetBundle("allscene.assetbundle", out error));
        }
        finally { AppConst.AllSceneInAB = false; }
    }
}

public class UIModelTests : DataFolderTest
{
    [Fact]
    public void AModelLoadedByNameIsShownUnderTheViewsCameraAndFreedWithTheView()
    {
        // Layer 9 is named UIModel here, and the model is expected on that layer.
        LayerMask.SetLayerName(9, "UIModel");
        Write("persistent/models/hero/hero.prefab", "SkinnedMeshRenderer\nAnimator\n");
        GameObject root = new GameObject("UI_Root");
        PanelManager panels = root.AddComponent<PanelManager>();
        panels.UI_Root = root.transform;
        AppFacade.Instance.AddManager("PanelManager", panels);
        GameObject view = new GameObject("view", typeof(RectTransform));
        ((RectTransform)view.transform).sizeDelta = new Vector2(100f, 60f);
        UnityEngine.UI.RawImage raw = view.AddComponent<UnityEngine.UI.RawImage>();
        UIModelScript ui = view.AddComponent<UIModelScript>();
        // The last argument, 2, becomes the render camera's orthographic size.
        ui.SetRenderModelByPath("models/hero", "hero", Vector3.forward, Vector3.zero, 2f);
        Host.RunFrames(3);
        Assert.Same(ui._renderCam.transform, ui._renderModel.parent);
        Assert.Same(root.transform, ui._renderCam.transform.parent);
        Assert.Equal(9, ui._renderModel.gameObject.layer);
        Assert.True(ui._renderModel.GetComponent<SkinnedMeshRenderer>().updateWhenOffscreen);
        Assert.Equal(2f, ui._renderCam.orthographicSize);
        // The 100 by 60 view gets a 128-wide texture, which the RawImage and the render camera
        // share.
        Assert.Equal(128, raw.texture.width);
        Assert.Same(raw.texture, ui._renderCam.targetTexture);
        Object.Destroy(view);
        Host.RunFrames(2);
        string error;
        // Destroying the view frees the model's bundle within two frames.
        Assert.Null(ResourceManager.GetLoadedAssetBundle("models/hero", out error));
    }

    [Fact]
    public void AnEffectLoadedByNameIsShownUnderThePanelsCameraAndFreedWithTheView()
    {
        LayerMask.SetLayerName(10, "UIEffect");
        Write("persistent/effects/fx/fx.prefab", "SkinnedMeshRenderer\nAnimator\n");
        GameObject root = new GameObject("UI_Root");
        PanelManager panels = root.AddComponent<PanelManager>();
        panels.UI_Root = root.transform;
        AppFacade.Instance.AddManager("PanelManager", panels);
        GameObject view = new GameObject("view", typeof(RectTransform));
        ((RectTransform)view.transform).sizeDelta = new Vector2(100.7f, 60f);
        // The view is inactive when the effect is set and is activated afterwards, and the effect
        // still loads on the frames that follow.
        view.SetActive(false);
        UIEffect fx = view.AddComponent<UIEffect>();
        fx.SetEffectByPath("effects/fx", "fx", Vector3.forward, Vector3.zero, 3f);
        view.SetActive(true);
        Host.RunFrames(3);
        Assert.Same(fx._renderCam.transform, fx._renderModel.parent);
        Assert.Same(root.transform, fx._renderCam.transform.parent);
        Assert.Equal(10, fx._renderModel.gameObject.layer);
        // The effect camera culls everything except layer 10, and its Animator is set to animate
        // even when off screen.
        Assert.Equal(1 << 10, fx._renderCam.cullingMask);
        Assert.Equal(AnimatorCullingMode.AlwaysAnimate, fx._renderModel.GetComponent<Animator>().cullingMode);
        Assert.Equal(3f, fx._renderCam.orthographicSize);
        // Here the 100.7-wide view gets a texture 100 wide.
        Assert.Equal(100, view.GetComponent<UnityEngine.UI.RawImage>().texture.width);
        Assert.Same(fx._renderTexture, fx._renderCam.targetTexture);
        Camera cam = fx._renderCam;
        Object.Destroy(view);
        Host.RunFrames(2);
        // A destroyed Unity object compares equal to null, so this shows the camera was destroyed
        // along with the view.
        Assert.True(cam == null);
        string error;
        Assert.Null(ResourceManager.GetLoadedAssetBundle("effects/fx", out error));
    }
}
