/*
 * Checks three mesh modifiers on a Text: colours at each glyph's corners, spacing that shifts
 * glyphs by alignment line by line, and one underline quad per line. Each test adds a modifier to
 * a 200 by 50 text, runs a frame so the mesh is rebuilt, and reads the canvas renderer's mesh,
 * where each glyph is a quad of four vertices.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TextEffectsTests : EngineTest
{
    /// <summary>A 200x50 upper-left text: characters start at x -100, the first line's top at y 25.</summary>
    static Text MakeText(string s)
    {
        GameObject go = new GameObject("text", typeof(RectTransform));
        ((RectTransform)go.transform).sizeDelta = new Vector2(200f, 50f);
        Text text = go.AddComponent<Text>();
        text.text = s;
        return text;
    }

    static Mesh Built(Text text)
    {
        // The mesh is rebuilt only during a frame, so after a change the vertices must be dirty
        // and a frame must run.
        Host.RunFrames(1);
        return text.canvasRenderer.GetMesh();
    }

    [Fact]
    public void GradientPaintsEachGlyphsCornersWithTheirColours()
    {
        Text text = MakeText("ab");
        TextGradient g = text.gameObject.AddComponent<TextGradient>();
        g._topLeftColor = Color.red;
        g._topRightColor = Color.green;
        g._bottomRightColor = Color.blue;
        g._bottomLeftColor = Color.black;
        Color32[] c = Built(text).colors32;
        // Two glyphs, four corners each, in the order top left, top right, bottom right, bottom
        // left.
        Assert.Equal(8, c.Length);
        for (int q = 0; q < 8; q += 4)
        {
            Assert.Equal((Color32)Color.red, c[q]);
            Assert.Equal((Color32)Color.green, c[q + 1]);
            Assert.Equal((Color32)Color.blue, c[q + 2]);
            Assert.Equal((Color32)Color.black, c[q + 3]);
        }
    }

    [Fact]
    public void SpacingShiftsGlyphsByAlignmentLineByLine()
    {
        Text text = MakeText("abcde\nxy");
        TextSpacing sp = text.gameObject.AddComponent<TextSpacing>();
        sp._textSpacing = 2f;
        sp._alignment = TextAlignment.Center;
        Vector3[] v = Built(text).vertices;
        // Narrow glyphs advance 7; centred, five glyphs move by -4..+4, two by -1 and +1.
        for (int j = 0; j < 5; j++) Assert.Equal(-100f + 7f * j + (-4f + 2f * j), v[j * 4].x, 3);
        // Quads run a, b, c, d, e, newline, x, y, so vertex 20 is the unshifted newline and 24 and
        // 28 are x and y.
        Assert.Equal(-100f + 35f, v[20].x, 3);
        Assert.Equal(-101f, v[24].x, 3);
        Assert.Equal(-93f + 1f, v[28].x, 3);

        sp._alignment = TextAlignment.Right;
        text.SetVerticesDirty();
        v = Built(text).vertices;
        // Right alignment moves the whole extra width of 8 leftward: a goes from -100 to -108
        // while e keeps its unspaced -72.
        Assert.Equal(-108f, v[0].x, 3);
        Assert.Equal(-100f + 28f, v[16].x, 3);

        sp._alignment = TextAlignment.Left;
        text.SetVerticesDirty();
        v = Built(text).vertices;
        Assert.Equal(-100f, v[0].x, 3);
        // Left keeps a in place and pushes e right by four gaps of 2.
        Assert.Equal(-100f + 28f + 8f, v[16].x, 3);
    }

    [Fact]
    public void UnderlineAddsOneQuadPerLineBelowItsLowestGlyph()
    {
        Text text = MakeText("ab\ncd");
        text.color = Color.red;
        text.gameObject.AddComponent<TextUnderline>();
        Mesh mesh = Built(text);
        Vector3[] v = mesh.vertices;
        // Five quads for a, b, newline, c and d, plus the two bars.
        Assert.Equal(28, v.Length);
        // Line one spans x -100..-86 with its bottom at 11, so the bar runs 9..7; line two's
        // bottom is -3, so -5..-7.
        Assert.Equal(new Vector3(-100f, 9f), v[20]);
        Assert.Equal(new Vector3(-86f, 9f), v[21]);
        Assert.Equal(new Vector3(-86f, 7f), v[22]);
        Assert.Equal(new Vector3(-100f, 7f), v[23]);
        Assert.Equal(new Vector3(-100f, -5f), v[24]);
        Assert.Equal(new Vector3(-86f, -7f), v[26]);
        Assert.Equal((Color32)Color.red, mesh.colors32[27]);
        // The dynamic font's solid block glyph sits in atlas cell (8, 8); its centre is sampled.
        Assert.Equal(new Vector2(0.53125f, 0.53125f), mesh.uv[25]);
        // The last six indices are the second bar's two triangles.
        Assert.Equal(new[] { 24, 25, 26, 26, 27, 24 }, mesh.triangles[^6..]);
        text.text = "";
        // With no glyphs there are no lines, so no bar either.
        Assert.Empty(Built(text).vertices);
    }
}
