// Colorful image effects replacement: the effects the Lua bindings name and no script calls. They
// set nothing on their material.
using UnityEngine;

namespace Colorful
{
    public class FastVignette : BaseEffect
    {
        public enum ColorMode { Classic, Desaturate, Colored }

        protected override void OnUpdateShaderParameters(Material material) { }
    }

    public class GaussianBlur : BaseEffect
    {
        protected override void OnUpdateShaderParameters(Material material) { }
    }

    public class RadialBlur : BaseEffect
    {
        protected override void OnUpdateShaderParameters(Material material) { }
    }
}
