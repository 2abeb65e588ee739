// Engine stand-in: the legacy animation types, as empty types and enums the Lua bindings name.
namespace UnityEngine
{
    public enum AnimationBlendMode { Blend, Additive }

    public enum PlayMode { StopSameLayer, StopAll = 4 }

    public enum QueueMode { CompleteOthers, PlayNow = 2 }

    public sealed class AnimationClip : Object { }

    public sealed class AnimationCurve { }

    public sealed class AnimationState : TrackedReference { }

    public sealed class Animation : Behaviour { }

    public class TrackedReference { }
}
