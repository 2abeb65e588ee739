/*
 * A Button whose async sprite callbacks do nothing and whose IsSpriteLoaded always reports false.
 */
namespace UnityEngine.UI.Async
{
    [AddComponentMenu("AsyncUI/AsyncButton")]
    public class AsyncButton : Button, IAsyncSpriteModifier
    {
        //暂时不支持了
        public void OnSpriteLoaded()
        {
        }

        public void OnSpriteUnLoad()
        {
        }

        public bool IsSpriteLoaded()
        {
            return false;
        }
    }
}
