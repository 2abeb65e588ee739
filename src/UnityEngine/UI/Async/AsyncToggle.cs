/*
 * A Toggle, listed under AsyncUI in the component menu, that implements the sprite callbacks with
 * empty handlers and always reports its sprite as not loaded.
 */
namespace UnityEngine.UI.Async
{
    using UnityEngine.UI;
    [AddComponentMenu("AsyncUI/AsyncToggle")]
    public class AsyncToggle : Toggle,IAsyncSpriteModifier
    {
        public void OnSpriteLoaded(){ }

        public void OnSpriteUnLoad(){ }

        public bool IsSpriteLoaded()
        {
            return false;
        }
    }
}
