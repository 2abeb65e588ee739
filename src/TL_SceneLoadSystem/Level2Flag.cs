/*
 * An empty MonoBehaviour in the scene-load namespace that declares no data or behaviour.
 */
using UnityEngine;

namespace TL_SceneLoadSystem
{
    public class Level2Flag : MonoBehaviour
    {
    }
}
