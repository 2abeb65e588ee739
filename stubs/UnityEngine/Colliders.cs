// Engine stand-in: physics components and lights, as empty types and enums the Lua bindings name
// (nothing here simulates or lights anything).
namespace UnityEngine
{
    /// <summary>
    /// Empty in this stub, unlike Unity's Collider, which has members such as bounds, isTrigger and
    /// attachedRigidbody.
    /// </summary>
    public class Collider : Component { }

    public class BoxCollider : Collider { }

    public class SphereCollider : Collider { }

    public class MeshCollider : Collider { }

    public class CharacterController : Collider { }

    public sealed class Rigidbody : Component { }

    public enum LightType { Spot, Directional, Point, Area }

    public sealed class Light : Behaviour { }

    public sealed class Flare : Object { }

    public sealed class AudioListener : Behaviour { }

    public enum BlendWeights { OneBone = 1, TwoBones = 2, FourBones = 4 }

    public sealed class QualitySettings : Object { }

    public sealed class RenderSettings : Object { }

    public sealed class ParticleAnimator : Component { }

    public class ParticleEmitter : Component { }

    public sealed class ParticleRenderer : Renderer { }
}

namespace UnityEngine.AI
{
    public enum ObstacleAvoidanceType { NoObstacleAvoidance, LowQualityObstacleAvoidance, MedQualityObstacleAvoidance, GoodQualityObstacleAvoidance, HighQualityObstacleAvoidance }

    public sealed class NavMeshAgent : Behaviour { }
}
