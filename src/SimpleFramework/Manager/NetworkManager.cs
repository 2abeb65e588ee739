using UnityEngine;

namespace SimpleFramework.Manager {
    /// <summary>
    /// One of the game's managers; scripts reach it by name.
    /// </summary>
    public class NetworkManager : MonoBehaviour {
    }
}
