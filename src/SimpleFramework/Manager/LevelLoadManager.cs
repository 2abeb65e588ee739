using UnityEngine;

namespace SimpleFramework.Manager {
    /// <summary>
    /// A type the scripts can name; the first commit gives it no members of its own.
    /// </summary>
    public class LevelLoadManager : MonoBehaviour {
    }
}
