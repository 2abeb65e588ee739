/*
 * Abstract load operation; subclasses supply GetAsset, returning an asset as T.
 */
using UnityEngine;


namespace SimpleFramework.Manager {
public abstract class AssetBundleAssetOperation : AssetBundleLoadOperation
{
    public abstract T GetAsset<T>() where T : UnityEngine.Object;
}
}
