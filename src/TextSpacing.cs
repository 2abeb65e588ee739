/*
 * Adds extra horizontal space between the characters of the required Text by shifting each glyph's
 * quad. ModifyMesh splits the text into lines and moves character j of a line by a start offset
 * plus j times _textSpacing. The start offset comes from _alignment: left-aligned lines grow
 * rightward, right-aligned lines grow leftward, and centred lines grow both ways. Vertex indexing
 * assumes four vertices per character and counts each newline as one character.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Text))]
[AddComponentMenu("UI/Effects/TextSpacing")]
public class TextSpacing : BaseMeshEffect {

    #region 变量

    public float _textSpacing = 1;

    public TextAlignment _alignment;
    private Text _text;

    #endregion

    protected override void Awake()
    {
        base.Awake();
        _text = GetComponent<Text>();

        if (_text == null)
        {
            Debug.LogError("Missing Text component");
        }
    }

    public override void ModifyMesh(VertexHelper vh)
    {
        if (!IsActive() || vh.currentVertCount == 0 || _text == null)
        {
            return;
        }

        var texts = _text.text.Split('\n');

        UIVertex vertex = new UIVertex();

        int offset = 0;

        for (int i = 0; i < texts.Length; i++)
        {
            var lengh = texts[i].Length;
            float fixedW = 0;
            float fixedS = 0;

            switch (_alignment)
            {
                case TextAlignment.Left:
                    fixedW = 0;
                    fixedS = _textSpacing;
                    break;
                case TextAlignment.Right:
                    // Example: a right-aligned line of 5 characters with spacing 2 starts at -8.
                    // The characters shift by -8, -6, -4, -2 and 0, so the last one stays put.
                    fixedW = -(lengh - 1) * _textSpacing;
                    fixedS = _textSpacing;
                    break;
                case TextAlignment.Center:
                    // With the same numbers, centred alignment starts at -4. Shifts run from -4 to
                    // 4, so the middle character stays put.
                    fixedW = -(lengh - 1) * _textSpacing / 2;
                    fixedS = _textSpacing;
                    break;
            }

            for (int j = 0; j < lengh; j++)
            {
                Vector3 moveVec = new Vector3(fixedW, 0);

                for (int k = 0; k < 4; k++)
                {
                    var index = offset + j * 4 + k;

                    // Indices outside the mesh are skipped, which happens when the text has more
                    // characters than the mesh has quads.
                    if (index < 0 || index >= vh.currentVertCount)
                    {
                        continue;
                    }

                    vh.PopulateUIVertex(ref vertex, index);
                    vertex.position += moveVec;
                    vh.SetUIVertex(vertex, index);
                }

                fixedW += fixedS;
            }

            // The +1 steps over the quad counted for the newline that ended this line.
            offset += (lengh + 1) * 4;
        }
    }
}
