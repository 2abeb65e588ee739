/*
 * A UI mesh effect that recolours each vertex as the graphic's mesh is rebuilt. ModifyMesh copies
 * the vertices into one static list shared by all instances, ModifyVertices tints them by height,
 * and the mesh is refilled from the list.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Colours a graphic from BottomColor at its lowest vertex to TopColor at its highest, tinting
/// each vertex's own colour.
/// </summary>
public class GradientColor : BaseMeshEffect
{
    public Color TopColor = Color.white;
    public Color BottomColor = Color.black;

    static readonly List<UIVertex> s_Verts = new List<UIVertex>();

    public override void ModifyMesh(VertexHelper vh)
    {
        if (!IsActive()) return;
        vh.GetUIVertexStream(s_Verts);
        ModifyVertices(s_Verts);
        // The helper must be cleared before the triangles are re-added, or the old ones would stay
        // beside the new.
        vh.Clear();
        vh.AddUIVertexTriangleStream(s_Verts);
    }

    public void ModifyVertices(List<UIVertex> verts)
    {
        if (verts.Count == 0) return;
        float bottom = verts[0].position.y, top = bottom;
        foreach (UIVertex v in verts)
        {
            bottom = Mathf.Min(bottom, v.position.y);
            top = Mathf.Max(top, v.position.y);
        }
        float height = top - bottom;
        for (int i = 0; i < verts.Count; i++)
        {
            UIVertex v = verts[i];
            // With bottom at -50 and top at 50, a vertex at y 0 gets t 0.5, halfway between the
            // two colours; a flat mesh, with height 0, takes TopColor throughout.
            float t = height > 0f ? (v.position.y - bottom) / height : 1f;
            v.color = Color.Lerp(BottomColor, TopColor, t) * (Color)v.color;
            verts[i] = v;
        }
    }
}
