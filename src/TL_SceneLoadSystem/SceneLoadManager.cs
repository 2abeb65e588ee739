/*
 * Streams a grid of scene prefab cells around the camera. Update maps the camera position to a
 * cell index. The Start coroutine repeatedly asks GetNeedLoadCluster for the nearest cell that
 * still needs loading, and loads one of that cell's prefabs per pass with Resources.LoadAsync. The
 * search covers the camera cell, then its eight neighbours, then, for level2 only, the
 * sixteen-cell ring at distance two. DestroyWork tells recorded cells beyond that reach to
 * release, and a cell change restarts the search. A level3 manager can wait on another manager
 * through dependLoadManager.
 */
using SimpleFramework;
using SimpleFramework.Manager;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace TL_SceneLoadSystem
{
    public class SceneLoadManager : MonoBehaviour
    {
        /// <summary>
        /// When true, UpdateCurIndex follows Camera.main; otherwise it follows Camera.current.
        /// </summary>
        public static bool GameRunning = false;

        /// <summary>
        /// Progress value shared by all managers, written only by non-level3 ones. It holds the
        /// camera cell's GetStep while that cell loads, 100 once the camera cell needs nothing, and
        /// 0 on Start and OnDestroy.
        /// </summary>
        public static int CurrClusterLoadStep = 0;

        /// <summary>
        /// Selects the level3 prefab folder, the level3 cell size, a 3x3 search reach and a release
        /// distance of 1 instead of 2.
        /// </summary>
        public bool IsLevel3 = false;
        /// <summary>
        /// Only checked together with IsLevel3 and GameManager.LowMemoryDevice in Start.
        /// </summary>
        public bool DontLoadInLowMem = false;

        /// <summary>
        /// Parallel arrays: entry i says cell (validClustersX[i], validClustersY[i]) holds
        /// validClusterChildCount[i] items. Unlisted cells count 0 and never get a ClusterRuntime.
        /// </summary>
        public int[] validClustersX;
        public int[] validClustersY;
        public int[] validClusterChildCount;

        /// <summary>
        /// When non-null, replaces the active scene's name in rootPath; the level1 prefab still
        /// uses the active scene's name.
        /// </summary>
        public static string SceneName;
        /// <summary>
        /// Inclusive upper cell indices; the grids are sized maxXIndex + 1 by maxYIndex + 1.
        /// </summary>
        public int maxXIndex;
        public int maxYIndex;

        /// <summary>
        /// Start pauses before each load pass while this manager is in CurrPos or Around.
        /// </summary>
        public SceneLoadManager dependLoadManager;

        /// <summary>
        /// Published through loadState: Sleep when nothing was found, CurrPos for the camera cell,
        /// Around for its eight neighbours, AroundAround for the distance-two ring.
        /// </summary>
        public enum LoadState
        {
            Sleep,
            CurrPos,
            Around,
            AroundAround,
        }

        int[,] clusterChildCount;
        ClusterRuntime[,] clusters;

        /// <summary>
        /// Each cluster is added once, guarded by its hasRecord flag, and DestroyWork scans this
        /// list.
        /// </summary>
        List<ClusterRuntime> clustersLoaded = new List<ClusterRuntime>();

        ResourceRequest request;

        /// <summary>
        /// Starts at -1, so the first index computed from a camera counts as a change.
        /// </summary>
        int curXIndex = -1;
        int curYIndex = -1;

        public LoadState loadState = LoadState.Sleep;
        /// <summary>
        /// True from a cell change until a search finds nothing left to load.
        /// </summary>
        public bool IsWorking()
        {
            return !currPosLoadComplete;
        }

        Transform focus;

        string rootPath;

        /// <summary>
        /// Kept across passes until it reports no more loading or the camera changes cell, so one
        /// cluster finishes before another starts.
        /// </summary>
        ClusterRuntime currLoadingCluster;

        bool currPosLoadComplete = false;

        /// <summary>
        /// Each frame, releases recorded clusters whose X or Y index differs from the camera cell
        /// by more than delta. For example, with the camera at (5,5) and delta 2, (8,5) is released
        /// and (7,3) is kept.
        /// </summary>
        IEnumerator DestroyWork()
        {
            int delta = 2;
            if(IsLevel3)
            {
                delta = 1;
            }
            while(true)
            {
                foreach (var cr in clustersLoaded)
                {
                    if (Mathf.Abs(cr.indexX - curXIndex) > delta || Mathf.Abs(cr.indexY - curYIndex) > delta)
                    {
                        cr.ChangeToReleaseState();
                    }
                }

                yield return null;
            }
        }

        const string baseABName = "allscene.assetbundle";
        static bool baseABCached = false;
        IEnumerator Start()
        {
            // A level3 manager flagged for low memory loads nothing on a low-memory device, and
            // DestroyWork never starts.
            if(IsLevel3 && DontLoadInLowMem && GameManager.LowMemoryDevice)
            {
                yield break;
            }
            AssetBundle baseSceneAB = null;
            if (AppConst.AllSceneInAB)
            {
                // The static flag issues the persistent preload once for all managers; every
                // manager still polls below until the bundle is available.
                if (!baseABCached)
                {
                    baseABCached = true;
                    ResourceManager.PreLoadPersistAssetBundle(baseABName);
                }
                string error = string.Empty;
                while (true)
                {
                    LoadedAssetBundle loadedAB = ResourceManager.GetLoadedAssetBundle(baseABName, out error);
                    if (loadedAB != null)
                    {
                        baseSceneAB = loadedAB.m_AssetBundle;
                        break;
                    }
                    yield return null;
                }
            }
            StartCoroutine(DestroyWork());
            // For example, with SceneName null, active scene "Town" and level2, rootPath becomes
            // "Prefabs/ScenePrefabsV2/Town/level2/".
            string level = IsLevel3 ? "level3" : "level2";
            if (SceneName == null)
            {
                rootPath = "Prefabs/ScenePrefabsV2/" + SceneManager.GetActiveScene().name + "/" + level + "/";
            }
            else
            {
                rootPath = "Prefabs/ScenePrefabsV2/" + SceneName + "/" + level + "/";
            }

            if (AppConst.AllSceneInAB && !IsLevel3)
            {
                // Only a level2 manager instantiates the scene's "_level1" prefab, with no parent,
                // and only when it exists in the bundle.
                GameObject level1Prefab = baseSceneAB.LoadAsset<GameObject>(SceneManager.GetActiveScene().name + "_level1");
                if(level1Prefab != null)
                {
                    Instantiate(level1Prefab);
                }                
            }

            // Marks every listed cell with its item count; listed indices above maxXIndex or
            // maxYIndex throw IndexOutOfRangeException.
            clusterChildCount = new int[maxXIndex + 1, maxYIndex + 1];
            int count = validClustersX.Length;
            for (int i = 0; i < count; ++i)
            {
                clusterChildCount[validClustersX[i], validClustersY[i]] = validClusterChildCount[i];
            }

            clusters = new ClusterRuntime[maxXIndex + 1, maxYIndex + 1];

            // Sets the initial cell before the first search, so the first GetNeedLoadCluster call
            // targets the camera's cell.
            UpdateCurIndex();

            var parent = this.transform;
            if (!IsLevel3)
            {
                CurrClusterLoadStep = 0;
            }
            while (true)
            {
                // Waits while the other manager is loading its camera cell or neighbours; its
                // Sleep or AroundAround state lets this one proceed.
                if(dependLoadManager != null)
                {
                    while (true)
                    {
                        if (dependLoadManager.loadState == LoadState.CurrPos ||
                        dependLoadManager.loadState == LoadState.Around)
                        {
                            yield return null;
                        }
                        else
                        {
                            break;
                        }
                    }
                }

                // Waits a frame, then still falls through to the search, so a finished manager
                // polls once per frame.
                if (currPosLoadComplete)
                {
                    yield return null;
                }

                var cluster = currLoadingCluster;
                if(cluster == null)
                {
                    cluster = GetNeedLoadCluster();
                    currLoadingCluster = cluster;
                    // hasRecord stops a revisited cluster from being added to clustersLoaded
                    // twice.
                    if (cluster != null && !cluster.hasRecord)
                    {
                        cluster.hasRecord = true;
                        clustersLoaded.Add(cluster);
                    }
                }

                if (cluster != null && cluster.IsCurrCluster && !IsLevel3)
                {
                    CurrClusterLoadStep = cluster.GetStep();
                }

                // Nothing within reach needs loading, so this marks the position complete and
                // sleeps a frame; the next pass searches again.
                if (cluster == null)
                {
                    if (!IsLevel3)
                    {
                        CurrClusterLoadStep = 100;
                    }
                    currPosLoadComplete = true;
                    loadState = LoadState.Sleep;
                    yield return null;
                }
                else
                {
                    // BeginLoadOne yields the path of one item; each pass loads a single asset,
                    // then returns to the top of the loop.
                    string path = cluster.BeginLoadOne();
                    request = Resources.LoadAsync<GameObject>(
                        path);
                    yield return request;

                    // A request that is not done hands null to the cluster in place of the asset
                    // and parent.
                    if (request.isDone)
                    {
                        cluster.OnLoadComplete(request.asset, parent);
                    }
                    else
                    {
                        cluster.OnLoadComplete(null, null);
                    }

                    // Clearing the target lets the next pass pick a new cluster, which may be
                    // nearer the camera.
                    if (!cluster.NeedLoad())
                    {
                        currLoadingCluster = null;
                    }
                }
            }                
        }

        void Update()
        {
            UpdateCurIndex();
        }

        void OnDestroy()
        {
            if (!IsLevel3)
            {
                CurrClusterLoadStep = 0;
            }
                
            request = null;
        }

        /// <summary>
        /// Uses the camera's x and z as grid coordinates. With no camera the index stays unchanged.
        /// A changed index drops the current target so loading restarts from the new cell.
        /// </summary>
        void UpdateCurIndex()
        {
            int curX = curXIndex;
            int curY = curYIndex;
            Camera cam = null;
            if (SceneLoadManager.GameRunning)
            {
                cam = Camera.main;
            }
            else
            {
                cam = Camera.current;
            }
            if (cam) 
            {
                focus = cam.transform;
                Vector3 v =  focus.position;
                SceneLoadTools.GetClusterIndex(v.x, v.z, out curXIndex, out curYIndex, !IsLevel3);                
            }
            if(curX != curXIndex || curY != curYIndex)
            {
                currLoadingCluster = null;
                currPosLoadComplete = false;
            }
        }

        

        /// <summary>
        /// Returns null for indices outside 0..max or for cells with zero items. Otherwise it
        /// creates the ClusterRuntime on first request, for example new ClusterRuntime(3, x, y,
        /// rootPath, 2) for a level2 cell with 3 items. With nullAlloc false it returns null rather
        /// than creating.
        /// </summary>
        ClusterRuntime GetCluster(int indexX, int indexY, bool nullAlloc = true)
        {
            if (indexX < 0 || indexX > maxXIndex)
            {
                return null;
            }
            if (indexY < 0 || indexY > maxYIndex)
            {
                return null;
            }

            int lines = clusterChildCount[indexX, indexY];
            if (lines > 0)
            {
                var cluster =  clusters[indexX, indexY];

                if (cluster == null)
                {
                    if (!nullAlloc)
                    {
                        return null;
                    }
                    cluster = new ClusterRuntime(lines, indexX, indexY, rootPath, IsLevel3?3:2);
                    clusters[indexX, indexY] = cluster;
                }
                return cluster;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the first cluster that still needs loading, in priority order, and sets
        /// IsCurrCluster and loadState to match.
        /// </summary>
        ClusterRuntime GetNeedLoadCluster()
        {
            var currCluster = GetCluster(curXIndex, curYIndex);
            if (currCluster != null && currCluster.NeedLoad())
            {
                currCluster.IsCurrCluster = true;

                if (!IsLevel3)
                {
                    CurrClusterLoadStep = currCluster.GetStep();
                }

                loadState = LoadState.CurrPos;
                return currCluster;
            }

            // Reached only when the camera cell is absent or fully loaded, so level2 progress
            // reports complete.
            if (!IsLevel3)
            {
                CurrClusterLoadStep = 100;
            }

            // Neighbour order: left, right, y+1, y-1, then diagonals (-1,+1), (-1,-1), (+1,+1),
            // (+1,-1).
            currCluster = GetCluster(curXIndex - 1, curYIndex);
            if (currCluster != null && currCluster.NeedLoad())
            {
                currCluster.IsCurrCluster = false;
                loadState = LoadState.Around;
                return currCluster;
            }

            currCluster = GetCluster(curXIndex + 1, curYIndex);
            if (currCluster != null && currCluster.NeedLoad())
            {
                currCluster.IsCurrCluster = false;
                loadState = LoadState.Around;
                return currCluster;
            }

            currCluster = GetCluster(curXIndex, curYIndex + 1);
            if (currCluster != null && currCluster.NeedLoad())
            {
                currCluster.IsCurrCluster = false;
                loadState = LoadState.Around;
                return currCluster;
            }

            currCluster = GetCluster(curXIndex, curYIndex - 1);
            if (currCluster != null && currCluster.NeedLoad())
            {
                currCluster.IsCurrCluster = false;
                loadState = LoadState.Around;
                return currCluster;
            }

            currCluster = GetCluster(curXIndex -1, curYIndex + 1);
            if (currCluster != null && currCluster.NeedLoad())
            {
                currCluster.IsCurrCluster = false;
                loadState = LoadState.Around;
                return currCluster;
            }

            currCluster = GetCluster(curXIndex - 1, curYIndex - 1);
            if (currCluster != null && currCluster.NeedLoad())
            {
                currCluster.IsCurrCluster = false;
                loadState = LoadState.Around;
                return currCluster;
            }

            currCluster = GetCluster(curXIndex + 1, curYIndex + 1);
            if (currCluster != null && currCluster.NeedLoad())
            {
                currCluster.IsCurrCluster = false;
                loadState = LoadState.Around;
                return currCluster;
            }

            currCluster = GetCluster(curXIndex + 1, curYIndex - 1);
            if (currCluster != null && currCluster.NeedLoad())
            {
                currCluster.IsCurrCluster = false;
                loadState = LoadState.Around;
                return currCluster;
            }

            // level2 拉得档次更远

            if (IsLevel3)
            {
                // Level3 stops at the 3x3 block, matching its DestroyWork release distance of 1.
                return null;
            }

            // The ring at distance two matches level2's release distance of 2, so ring cells are
            // loaded but never released while the camera stays put.
            var arrClusters = GetAroundAroundClusters();
            int count = arrClusters.Length;
            for (int i = 0; i < count; ++i)
            {
                currCluster = arrClusters[i];
                if (currCluster != null && currCluster.NeedLoad())
                {
                    currCluster.IsCurrCluster = false;
                    loadState = LoadState.AroundAround;
                    return currCluster;
                }
            }

            return null;
        }

        /// <summary>
        /// Shared buffer that GetAroundAroundClusters overwrites and returns on every call; callers
        /// must read it before calling again.
        /// </summary>
        ClusterRuntime[] retTmp = new ClusterRuntime[16];

        /// <summary>
        /// Fills the ring in this order: left column x-2, right column x+2, then the middle three
        /// cells of rows y-2 and y+2. Out-of-range or empty cells leave null entries.
        /// </summary>
        ClusterRuntime[] GetAroundAroundClusters()
        {
            int x = curXIndex;
            int y = curYIndex;

            retTmp[0] = GetCluster(x - 2, y - 2);
            retTmp[1] = GetCluster(x - 2, y - 1);
            retTmp[2] = GetCluster(x - 2, y);
            retTmp[3] = GetCluster(x - 2, y + 1);
            retTmp[4] = GetCluster(x - 2, y + 2);
            retTmp[5] = GetCluster(x + 2, y - 2);
            retTmp[6] = GetCluster(x + 2, y - 1);
            retTmp[7] = GetCluster(x + 2, y);
            retTmp[8] = GetCluster(x + 2, y + 1);
            retTmp[9] = GetCluster(x + 2, y + 2);
            retTmp[10] = GetCluster(x - 1, y - 2);
            retTmp[11] = GetCluster(x, y - 2);
            retTmp[12] = GetCluster(x + 1, y - 2);
            retTmp[13] = GetCluster(x - 1, y + 2);
            retTmp[14] = GetCluster(x, y + 2);
            retTmp[15] = GetCluster(x + 1, y + 2);

            return retTmp;
        }
    }
}
