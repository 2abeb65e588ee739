/*
 * Tracks the loading of one grid cell's fixed number of objects, one object at a time. The caller
 * calls BeginLoadOne to get the next asset name or path. It loads that asset itself and then
 * passes the result to OnLoadComplete. OnLoadComplete instantiates the asset into the slot that
 * BeginLoadOne last handed out. Both methods share lastOperObjIndex, so each load must complete
 * before the next one begins. ChangeToReleaseState or ClearAll destroys the instances and rewinds
 * the cluster so it can be loaded again.
 */
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace TL_SceneLoadSystem
{
    public class ClusterRuntime
    {
        /// <summary>
        /// Used only in the asset-bundle form of the names built by BeginLoadOne.
        /// </summary>
        private int level = -1;
        /// <summary>
        /// Returns the load progress as a percentage from 0 to 100, as last computed by
        /// OnLoadComplete.
        /// </summary>
        public int GetStep()
        {
            return step;
        }

        public enum ClusterState
        {
            Released=0,
            Loading=1,
            Loaded=2,
        }

        /// <summary>
        /// clusterState is never set here, so a new cluster starts in Released, the enum's zero
        /// value.
        /// </summary>
        public ClusterRuntime(int count,int indexX,int indexY,string pathRoot,int level)
        {
            this.count = count;
            this.indexX = indexX;
            this.indexY = indexY;
            gameObjects = new GameObject[count];
            assets = new Object[count];
            this.pathRoot = pathRoot;
            step = 0;
            this.level = level;
        }

        private ClusterState clusterState;

        private string pathRoot;

        Object[] assets;
        GameObject[] gameObjects;

        private int step=0;
        
        public bool hasRecord;

        public bool IsCurrCluster;

        private int count;
        public int indexX;
        public int indexY;

        /// <summary>
        /// Index of the slot that BeginLoadOne handed out last; -1 means no slot has been handed
        /// out yet.
        /// </summary>
        int lastOperObjIndex = -1;

        /// <summary>
        /// The builder is reused across calls and emptied before each name is built.
        /// </summary>
        StringBuilder sb = new StringBuilder(256);

        public ClusterState state
        {
            get { return clusterState; }
            set { clusterState = value; }
        }

        public int IntKey
        {
            get
            {
                // For example, indexX 3 and indexY 7 give the key 300007. Distinct cells get
                // distinct keys only while indexY stays between 0 and 99999.
                return indexX * 100000 + indexY;
            }
        }

        public bool NeedLoad()
        {
            if (state == ClusterState.Loaded)
            {
                return false;
            }
            return true;
        }
        
        public string BeginLoadOne()
        {
            // When every index has already been handed out, this returns null and marks the
            // cluster Loaded. Object names are 1-based, so slot 0 gets the suffix 1.
            if (clusterState == ClusterState.Loaded ) return null;
            if (lastOperObjIndex >= count-1)
            {
                clusterState = ClusterState.Loaded;
                return null;
            }

            clusterState = ClusterState.Loading;
            lastOperObjIndex++;
            sb.Length = 0;
            // For example, with active scene "Town", level 2, cell 3,4 and the first object, this
            // gives "Town_2_3_4_1". Otherwise it gives pathRoot followed by "Cluster_3_4/1".
            if (SimpleFramework.AppConst.AllSceneInAB)
            {
                sb.Append(SceneManager.GetActiveScene().name);
                sb.Append("_");
                sb.Append(level);
                sb.Append("_");
                sb.Append(indexX);
                sb.Append("_");
                sb.Append(indexY);
                sb.Append("_");
                sb.Append(lastOperObjIndex + 1);
            }
            else
            {
                sb.Append(pathRoot);
                sb.Append("Cluster_");
                sb.Append(indexX);
                sb.Append("_");
                sb.Append(indexY);
                sb.Append("/");
                sb.Append(lastOperObjIndex + 1);
            }
            return sb.ToString();
        }

        public void OnLoadComplete(UnityEngine.Object asset,Transform parent=null)
        {
            // A load that finishes after a release creates nothing.
            if(clusterState==ClusterState.Released)
            {
                asset = null;
                return;
            }
            if (lastOperObjIndex >= count-1)
            {
                state = ClusterState.Loaded;
            }
            // A null asset still advances the progress, and its slot stays empty.
            if (asset != null)
            {
                assets[lastOperObjIndex] = asset;
                var go = GameObject.Instantiate(asset as GameObject);
                gameObjects[lastOperObjIndex] = go;
                if (parent)
                {
                    // Passing true keeps the instance's world position when it is reparented.
                    go.transform.SetParent(parent, true);
                }
            }
            // For example, with count 4 and lastOperObjIndex 1, this gives (2 / 4.0) * 100 = 50.
            step =(int)( (lastOperObjIndex + 1) / (float)count*100);
        }

        public bool ChangeToReleaseState()
        {
            if (clusterState == ClusterState.Released) return false;
            bool res = false;
            // Returns true only if slot 0 holds an asset, but the cluster is cleared either way.
            if (count > 0 && assets[0]) res = true;
            ClearAll();
            return res;
        }

        public void ClearAll()
        {
            // Resetting the index makes the next BeginLoadOne start again from object 1.
            lastOperObjIndex = -1;
            for (int i = 0; i < count; i++)
            {
                // Asset references are only dropped here and are not unloaded.
                if (assets[i])
                    assets[i] = null;
                if (gameObjects[i])
                {
                    Object.Destroy(gameObjects[i]);
                    gameObjects[i] = null;
                }
            }           
            clusterState = ClusterState.Released;
        }
    }

}
