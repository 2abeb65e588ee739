// Engine stand-in: a reflection probe; a component that captures nothing.
namespace UnityEngine
{
    public sealed class ReflectionProbe : Behaviour
    {
    }
}
