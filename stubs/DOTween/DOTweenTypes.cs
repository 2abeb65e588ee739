// DOTween replacement: the types the Lua bindings name and no script calls, as empty types.
namespace DG.Tweening
{
    public enum RotateMode { Fast, FastBeyond360, WorldAxisAdd, LocalAxisAdd }

    public class DOTweenVisualManager : UnityEngine.MonoBehaviour { }

    public static class TweenExtensions { }

    public static class ShortcutExtensions46 { }
}
