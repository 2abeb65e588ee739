/*
 * Holds shared numbers for the scene-load system; the two per-level sizes are static fields rather
 * than constants, so they can be changed at runtime.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

namespace TL_SceneLoadSystem
{
    public class SceneLoadCommon
    {
        public const int CLUSTER_CHILD_MAX = 10;

        public static int CLUSTER_SIZE_LEVEL2 = 70;

        public static int CLUSTER_SIZE_LEVEL3 = 50;
    }

}
