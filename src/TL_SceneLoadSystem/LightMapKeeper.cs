/*
 * On Start, copies the stored baked and realtime lightmap indices and scale-offsets onto this
 * object's MeshRenderer. When AppConst.AllSceneInAB is set, it first re-resolves the material's
 * shader by name. It then enables a lightmap keyword on the material.
 */
using SimpleFramework;
using UnityEngine;

namespace TL_SceneLoadSystem
{
    public class LightMapKeeper : MonoBehaviour
    {
        public int lightMapIndex = -1;
        public int realTimeLightMapIndex = -1;
        public Vector4 ligthtMapScaleOffset;
        public Vector4 realTimeLigthtMapScaleOffset;

        [SerializeField] public Vector2[] uv2Data;

        void Start()
        {
            MeshRenderer m = GetComponent<MeshRenderer>();
            if (m)
            {
                m.lightmapIndex = lightMapIndex;
                m.lightmapScaleOffset = ligthtMapScaleOffset;
                m.realtimeLightmapIndex = realTimeLightMapIndex;
                m.realtimeLightmapScaleOffset = realTimeLigthtMapScaleOffset;
                if (AppConst.AllSceneInAB && m.sharedMaterial != null)
                {
                    // If Shader.Find returns null, the material keeps its current shader.
                    var shader = Shader.Find(m.sharedMaterial.shader.name);
                    if (shader != null)
                    {
                        m.sharedMaterial.shader = shader;
                    }
                }

                if (m.sharedMaterial != null)
                {
                    // Changing sharedMaterial affects every renderer that uses this material.
                    m.sharedMaterial.EnableKeyword("TL_LIGHTMAP_ON");
                }
            }
        }
    }
}
