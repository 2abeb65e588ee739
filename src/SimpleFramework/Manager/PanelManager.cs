using UnityEngine;

namespace SimpleFramework.Manager
{
    /// <summary>
    /// The UI panels' manager; defaultClickSoundID is the sound controls bound from Lua press with.
    /// </summary>
    public class PanelManager : MonoBehaviour
    {
        public static int defaultClickSoundID = 0;
    }
}
