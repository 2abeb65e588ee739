/*
 * Recolours the text mesh with a four-corner gradient applied to each glyph separately. Every
 * group of four vertices gets the top-left, top-right, bottom-right and bottom-left colours, in
 * that order. As a result, each character repeats the same gradient instead of one gradient
 * spanning the whole text.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextGradient : BaseMeshEffect
{
    #region 变量
    public Color _topLeftColor = Color.white;
    public Color _topRightColor = Color.white;
    public Color _bottomLeftColor = Color.white;
    public Color _bottomRightColor = Color.white;
    #endregion

    public override void ModifyMesh(VertexHelper vh)
    {
        UIVertex vertex = new UIVertex();
        int count = vh.currentVertCount;
        // Each iteration handles one quad, and index walks its four corners in vertex order.
        for (int i = 0; i < count; i += 4)
        {
            int index = i;

            // 左上
            vh.PopulateUIVertex(ref vertex, index);
            vertex.color = _topLeftColor;
            vh.SetUIVertex(vertex, index++);

            // 右上
            vh.PopulateUIVertex(ref vertex, index);
            vertex.color = _topRightColor;
            vh.SetUIVertex(vertex, index++);

            // 右下
            vh.PopulateUIVertex(ref vertex, index);
            vertex.color = _bottomRightColor;
            vh.SetUIVertex(vertex, index++);

            // 左下
            vh.PopulateUIVertex(ref vertex, index);
            vertex.color = _bottomLeftColor;
            vh.SetUIVertex(vertex, index++);
        }
    }
}
