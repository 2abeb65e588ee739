// Stand-in for the CalveBexAndroidApi device bridge (glasses-free 3D display): holds the target
// it is handed and calls no device.
using UnityEngine;

namespace CalveBexAndroidApi
{
    public static class Set
    {
        public static Transform Target { get; private set; }

        public static void SetTarget(Transform target) { Target = target; }
    }
}
