/*
 * An empty MonoBehaviour component in the scene-load namespace with no members.
 */
using UnityEngine;

namespace TL_SceneLoadSystem
{
    public class Level3Flag : MonoBehaviour
    {
    }
}
