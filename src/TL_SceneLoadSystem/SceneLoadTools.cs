/*
 * Converts a world position to a grid index by taking absolute values, truncating to int and
 * dividing by the level's cell size, so positions mirrored across an axis share an index.
 */
using UnityEngine;

namespace TL_SceneLoadSystem
{
    public class SceneLoadTools
    {

        public static void GetClusterIndex(float x, float y, out int indexX, out int indexY, bool isLevel2)
        {
            if(x < 0)
            {
                x = -x;
            }
            if(y < 0)
            {
                y= -y;
            }
            // With a cell size of 64, x = -130.7 becomes 130.7, truncates to 130 and gives index
            // 2.
            indexX = (int)x / (isLevel2 ? SceneLoadCommon.CLUSTER_SIZE_LEVEL2 : SceneLoadCommon.CLUSTER_SIZE_LEVEL3);
            indexY = (int)y / (isLevel2 ? SceneLoadCommon.CLUSTER_SIZE_LEVEL2 : SceneLoadCommon.CLUSTER_SIZE_LEVEL3);
        }
    }
}
