// Engine stand-in: Unity UI's GraphicRaycaster, the component that lets a canvas take pointer
// input. Input is delivered with ExecuteEvents, so it only holds whether it is enabled.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(Canvas))]
    public class GraphicRaycaster : UIBehaviour
    {
    }
}
