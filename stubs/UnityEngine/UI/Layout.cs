// Engine stand-in: UI layout and effect components, as empty types the Lua bindings name.
namespace UnityEngine.UI
{
    public class CanvasScaler : EventSystems.UIBehaviour { }

    public class LayoutElement : EventSystems.UIBehaviour { }

    public class Shadow : BaseMeshEffect
    {
        public override void ModifyMesh(VertexHelper vh) { }
    }

    public class Outline : Shadow { }
}
