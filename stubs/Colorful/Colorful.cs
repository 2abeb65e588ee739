// Stand-in for the Colorful image-effects plug-in: camera effects as plain holders of their
// settings. Nothing is drawn; Apply hands the settings and the source to the effect's material.
using UnityEngine;

namespace Colorful
{
    [RequireComponent(typeof(Camera))]
    public abstract class BaseEffect : MonoBehaviour
    {
        public Shader Shader;
        Material m_Material;

        public Material Material
        {
            get
            {
                if (m_Material == null && Shader != null) m_Material = new Material(Shader);
                return m_Material;
            }
        }

        void OnRenderImage(RenderTexture source, RenderTexture destination) { Apply(source, destination); }

        public void Apply(Texture source, RenderTexture destination)
        {
            if (Material == null) return;
            Material.SetTexture("_MainTex", source);
            OnUpdateShaderParameters(Material);
        }

        protected abstract void OnUpdateShaderParameters(Material material);
    }

    public class ContrastVignette : BaseEffect
    {
        public Vector2 Center;
        public float Sharpness;
        public float Darkness;
        public float Contrast;
        public Vector3 ContrastCoeff;
        public float EdgeBlending;

        public ContrastVignette() { ReSetParam(); }

        /// <summary>Puts the settings back to their defaults: centred, no darkening, no contrast.</summary>
        public void ReSetParam()
        {
            Center = new Vector2(0.5f, 0.5f);
            Sharpness = 32f;
            Darkness = 0f;
            Contrast = 0f;
            ContrastCoeff = new Vector3(0.5f, 0.5f, 0.5f);
            EdgeBlending = 0f;
        }

        protected override void OnUpdateShaderParameters(Material material)
        {
            material.SetVector("_Center", Center);
            material.SetVector("_Params", new Vector4(Sharpness, Darkness, Contrast, EdgeBlending));
            material.SetVector("_Coeffs", ContrastCoeff);
        }
    }
}
