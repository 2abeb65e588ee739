using UnityEngine;

namespace ImageEffect
{
    /// <summary>
    /// The mobile bloom image effect; scripts reach it by name.
    /// </summary>
    public class MoblieBloom : MonoBehaviour
    {
    }
}
