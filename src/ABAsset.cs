/*
 * On destroy, hands its stored asset key to ResourceManager.DecreaseAsestCacheRefCount.
 */
using UnityEngine;
using SimpleFramework.Manager;

public class ABAsset : MonoBehaviour
{
    public string _assetKey = string.Empty;

    private void OnDestroy()
    {
        ResourceManager.DecreaseAsestCacheRefCount(_assetKey);
    }
}
