using UnityEngine;

namespace ImageEffect
{
    /// <summary>
    /// A type the scripts can name; it has no members of its own.
    /// </summary>
    public class MoblieBloom : MonoBehaviour
    {
    }
}
