namespace UnityEngine.UI.Async
{
    /// <summary>
    /// A widget showing an async sprite: told when the sprite's bundle arrives or is freed.
    /// </summary>
    public interface IAsyncSpriteModifier
    {
        void OnSpriteLoaded();
        void OnSpriteUnLoad();
        bool IsSpriteLoaded();
    }
}
