/*
 * Draws an underline under each line of a Text by appending one solid quad per line to its mesh.
 * ModifyMesh takes UVs from the centre of a solid glyph so the quad samples ink from the font
 * texture. It then scans the glyph quads to track each line's horizontal extent and lowest bottom
 * edge. AddUnderline is called whenever a new line is detected and once more at the end. The
 * static quad array is refilled for every underline.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextUnderline : BaseMeshEffect {

    static UIVertex[] quad = new UIVertex[4];

    #region 变量

    public float _offset = -2;
    public float _weight = 2;

    #endregion

    public override void ModifyMesh(VertexHelper vh)
    {
        Text component = gameObject.GetComponent<Text>();
        if (component != null)
        {
            CharacterInfo characterInfo;
            if (component.font.dynamic)
            {
                // A dynamic font must first request the character into its texture before
                // GetCharacterInfo returns usable data. A full block is used here; fonts that are
                // not dynamic use an underscore instead.
                component.font.RequestCharactersInTexture("█");
                component.font.GetCharacterInfo('█', out characterInfo);
            }
            else
            {
                component.font.GetCharacterInfo('_', out characterInfo);
            }

            // The average of the four corner UVs is the glyph's centre, which lies inside the
            // solid ink.
            Vector2 uv = (characterInfo.uvBottomLeft + characterInfo.uvBottomRight + characterInfo.uvTopLeft + characterInfo.uvTopRight) / 4;
            UIVertex vertex = new UIVertex();
            if (vh.currentVertCount == 0)
            {
                return;
            }
            vh.PopulateUIVertex(ref vertex, 0);
            float minX = vertex.position.x;
            float maxX = vertex.position.x;
            float minY = vertex.position.y;
            int currentVertCount = vh.currentVertCount;
            for (int i = 0; i < currentVertCount; i += 4)
            {
                vh.PopulateUIVertex(ref vertex, i + 1);
                // Vertex i+1 is the quad's top-right corner. If its x falls left of the previous
                // right edge, a new line has started. The finished line is then flushed, and the
                // new line's extent starts at this quad's left edge, taken from vertex i.
                if (vertex.position.x < maxX)
                {
                    AddUnderline(vh, minX, maxX, minY, component.color, uv);
                    maxX = vertex.position.x;
                    vh.PopulateUIVertex(ref vertex, i);
                    minX = vertex.position.x;
                }
                else
                {
                    maxX = vertex.position.x;
                }
                vh.PopulateUIVertex(ref vertex, i + 2);
                // Vertex i+2 is the bottom-right corner. Its y is truncated to an int before being
                // compared.
                minY = Mathf.Min(minY, (int)vertex.position.y);
            }
            AddUnderline(vh, minX, maxX, minY, component.color, uv);
        }
    }

    /// <summary>
    /// The quad spans minX to maxX, with its top at minY + _offset and a height of _weight
    /// extending downward. With the defaults of -2 and 2, it lies between 2 and 4 units below the
    /// lowest glyph bottom.
    /// </summary>
    private void AddUnderline(VertexHelper vh, float minX, float maxX, float minY, Color color, Vector2 uv)
    {
        quad[0].color = color;
        quad[0].position.x = minX;
        quad[0].position.y = minY + _offset;
        quad[0].uv0 = uv;

        quad[1].color = color;
        quad[1].position.x = maxX;
        quad[1].position.y = minY + _offset;
        quad[1].uv0 = uv;

        quad[2].color = color;
        quad[2].position.x = maxX;
        quad[2].position.y = minY + _offset - _weight;
        quad[2].uv0 = uv;

        quad[3].color = color;
        quad[3].position.x = minX;
        quad[3].position.y = minY + _offset - _weight;
        quad[3].uv0 = uv;

        vh.AddUIVertexQuad(quad);
    }
}
