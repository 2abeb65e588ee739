// Engine stand-in: Unity's TextMeshPro package, the members its wraps use. A TMP text is a
// MaskableGraphic holding what is set; its sizes come from the same fixed advances as the stand-in's
// Text (half the font size for narrow characters, the full size for wide ones, a line per font size).
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

namespace TMPro
{
    [System.Flags]
    public enum FontStyles { Normal = 0, Bold = 1, Italic = 2, Underline = 4 }
    public enum TextAlignmentOptions { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }
    public enum TextOverflowModes { Overflow, Ellipsis, Masking, Truncate, ScrollRect, Page, Linked }
    public enum TextureMappingOptions { Character, Line, Paragraph, MatchAspect }
    public enum TextRenderFlags { DontRender = 0, Render = 255 }
    public enum VertexSortingOrder { Normal, Reverse }
    [System.Flags]
    public enum TMP_VertexDataUpdateFlags { None = 0, Vertices = 1, Uv0 = 2, Uv2 = 4, Colors32 = 16, All = 255 }

    public class TMP_FontAsset : Object { }
    public class TMP_SpriteAsset : Object { }
    public class TMP_ColorGradient : Object { }
    public class TMP_InlineGraphicManager : MonoBehaviour { }

    public struct VertexGradient
    {
        public Color topLeft;
        public Color topRight;
        public Color bottomLeft;
        public Color bottomRight;
    }

    /// <summary>What the last mesh update found in the text.</summary>
    public class TMP_TextInfo
    {
        public TMP_Text textComponent;
        public int characterCount;
        public int lineCount;
    }

    public abstract class TMP_Text : MaskableGraphic
    {
        string m_text = "";
        float m_fontSize = 36f;
        protected Mesh m_mesh;
        TMP_TextInfo m_textInfo;

        public string text { get { return m_text; } set { m_text = value ?? ""; havePropertiesChanged = true; SetVerticesDirty(); SetLayoutDirty(); } }
        public bool isRightToLeftText { get; set; }
        public TMP_FontAsset font { get; set; }
        public Material fontSharedMaterial { get; set; }
        public Material[] fontSharedMaterials { get; set; } = new Material[0];
        public Material fontMaterial { get; set; }
        public Material[] fontMaterials { get; set; } = new Material[0];
        public float alpha { get { return color.a; } set { Color c = color; c.a = value; color = c; } }
        public bool enableVertexGradient { get; set; }
        public VertexGradient colorGradient { get; set; }
        public TMP_ColorGradient colorGradientPreset { get; set; }
        public TMP_SpriteAsset spriteAsset { get; set; }
        public bool tintAllSprites { get; set; }
        public bool overrideColorTags { get; set; }
        public Color32 faceColor { get; set; } = new Color32(255, 255, 255, 255);
        public Color32 outlineColor { get; set; } = new Color32(0, 0, 0, 255);
        public float outlineWidth { get; set; }
        public float fontSize { get { return m_fontSize; } set { m_fontSize = value; havePropertiesChanged = true; SetLayoutDirty(); } }
        public float fontScale { get { return 1f; } }
        public int fontWeight { get; set; } = 400;
        public float pixelsPerUnit { get { return 1f; } }
        /// <summary>
        /// This value is stored only. Sizes in this stub never shrink or grow the font to fit, as
        /// TextMeshPro's auto-sizing does.
        /// </summary>
        public bool enableAutoSizing { get; set; }
        public float fontSizeMin { get; set; }
        public float fontSizeMax { get; set; }
        public FontStyles fontStyle { get; set; }
        public bool isUsingBold { get { return (fontStyle & FontStyles.Bold) != 0; } }
        public TextAlignmentOptions alignment { get; set; }
        public float characterSpacing { get; set; }
        public float wordSpacing { get; set; }
        public float lineSpacing { get; set; }
        public float lineSpacingAdjustment { get; set; }
        public float paragraphSpacing { get; set; }
        public float characterWidthAdjustment { get; set; }
        public bool enableWordWrapping { get; set; } = true;
        public float wordWrappingRatios { get; set; } = 0.4f;
        public TextOverflowModes overflowMode { get; set; }
        /// <summary>
        /// This is always false here, as is isTextTruncated, because no layout against the rect
        /// takes place. TextMeshPro reports real overflow.
        /// </summary>
        public bool isTextOverflowing { get { return false; } }
        public int firstOverflowCharacterIndex { get { return -1; } }
        public TMP_Text linkedTextComponent { get; set; }
        public bool isLinkedTextComponent { get; set; }
        public bool isTextTruncated { get { return false; } }
        public bool enableKerning { get; set; } = true;
        public bool extraPadding { get; set; }
        public bool richText { get; set; } = true;
        public bool parseCtrlCharacters { get; set; } = true;
        public bool isOverlay { get; set; }
        public bool isOrthographic { get; set; }
        public bool enableCulling { get; set; }
        public bool ignoreRectMaskCulling { get; set; }
        public bool ignoreVisibility { get; set; }
        public TextureMappingOptions horizontalMapping { get; set; }
        public TextureMappingOptions verticalMapping { get; set; }
        public float mappingUvLineOffset { get; set; }
        public TextRenderFlags renderMode { get; set; } = TextRenderFlags.Render;
        public VertexSortingOrder geometrySortingOrder { get; set; }
        public int firstVisibleCharacter { get; set; }
        public int maxVisibleCharacters { get; set; } = 99999;
        public int maxVisibleWords { get; set; } = 99999;
        public int maxVisibleLines { get; set; } = 99999;
        public bool useMaxVisibleDescender { get; set; } = true;
        public int pageToDisplay { get; set; } = 1;
        public Vector4 margin { get; set; }
        public TMP_TextInfo textInfo { get { if (m_textInfo == null) ForceMeshUpdate(); return m_textInfo; } }
        public bool havePropertiesChanged { get; set; }
        public bool isUsingLegacyAnimationComponent { get; set; }
        public virtual bool autoSizeTextContainer { get; set; }
        public virtual Mesh mesh { get { if (m_mesh == null) m_mesh = new Mesh(); return m_mesh; } }
        public bool isVolumetricText { get; set; }
        public Bounds bounds { get { Vector2 s = GetRenderedValues(); return new Bounds(Vector3.zero, new Vector3(s.x, s.y, 0f)); } }
        public Bounds textBounds { get { return bounds; } }
        public float flexibleHeight { get { return -1f; } }
        public float flexibleWidth { get { return -1f; } }
        public float minWidth { get { return 0f; } }
        public float minHeight { get { return 0f; } }
        public float maxWidth { get { return preferredWidth; } }
        public float maxHeight { get { return preferredHeight; } }
        public float preferredWidth { get { return GetPreferredValues().x; } }
        public float preferredHeight { get { return GetPreferredValues().y; } }
        public float renderedWidth { get { return GetRenderedValues().x; } }
        public float renderedHeight { get { return GetRenderedValues().y; } }
        public int layoutPriority { get { return 0; } }

        /// <summary>Reads the text again into textInfo, as a mesh rebuild would.</summary>
        public virtual void ForceMeshUpdate() { ForceMeshUpdate(false); }

        /// <summary>
        /// This stub only recounts characters and lines. Unlike TextMeshPro, it builds no vertices,
        /// so mesh stays as it was last set.
        /// </summary>
        public virtual void ForceMeshUpdate(bool ignoreActiveState)
        {
            m_textInfo = GetTextInfo(m_text);
            havePropertiesChanged = false;
        }

        public virtual void UpdateGeometry(Mesh mesh, int index) { canvasRenderer.SetMesh(mesh); }
        public virtual void UpdateVertexData() { UpdateVertexData(TMP_VertexDataUpdateFlags.All); }
        public virtual void UpdateVertexData(TMP_VertexDataUpdateFlags flags) { canvasRenderer.SetMesh(mesh); }
        public virtual void SetVertices(Vector3[] vertices) { mesh.vertices = vertices; }
        public virtual void UpdateMeshPadding() { }
        public virtual void ClearMesh() { ClearMesh(true); }
        public virtual void ClearMesh(bool uploadGeometry) { mesh.Clear(); if (uploadGeometry) canvasRenderer.SetMesh(mesh); }

        public void SetText(StringBuilder text) { this.text = text.ToString(); }
        public void SetText(string text) { this.text = text; }
        public void SetText(string text, float arg0) { SetText(text, new[] { arg0 }); }
        public void SetText(string text, float arg0, float arg1) { SetText(text, new[] { arg0, arg1 }); }
        public void SetText(string text, float arg0, float arg1, float arg2) { SetText(text, new[] { arg0, arg1, arg2 }); }

        /// <summary>{n} takes argument n as a whole number, {n:d} with d decimals.</summary>
        void SetText(string format, float[] args)
        {
            text = Regex.Replace(format, @"\{(\d)(?::(\d))?\}", m =>
            {
                int i = m.Groups[1].Value[0] - '0';
                if (i >= args.Length) return m.Value;
                int decimals = m.Groups[2].Success ? m.Groups[2].Value[0] - '0' : 0;
                return args[i].ToString("F" + decimals, System.Globalization.CultureInfo.InvariantCulture);
            });
        }

        public void SetCharArray(char[] sourceText) { text = new string(sourceText); }

        public void SetCharArray(int[] sourceText, int start, int length)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = start; i < start + length && i < sourceText.Length; i++) sb.Append((char)sourceText[i]);
            text = sb.ToString();
        }

        public Vector2 GetPreferredValues() { return GetPreferredValues(m_text); }
        public Vector2 GetPreferredValues(float width, float height) { return GetPreferredValues(m_text, width, height); }

        /// <summary>With word wrapping the text is first laid out at that width.</summary>
        public Vector2 GetPreferredValues(string text, float width, float height)
        {
            return GetPreferredValues(enableWordWrapping && width > 0f ? Wrap(Parse(text), width) : text);
        }

        /// <summary>Breaks lines longer than width at their last space, or before the character that overflows.</summary>
        string Wrap(string s, float width)
        {
            StringBuilder sb = new StringBuilder();
            int lineStart = 0, space = -1;
            float x = 0f;
            foreach (char c in s)
            {
                if (c != '\n' && c != ' ' && x + Advance(c) > width && sb.Length > lineStart)
                {
                    if (space < lineStart) sb.Append('\n'); else sb[space] = '\n';
                    lineStart = space < lineStart ? sb.Length : space + 1;
                    x = 0f;
                    for (int i = lineStart; i < sb.Length; i++) x += Advance(sb[i]);
                }
                if (c == ' ') space = sb.Length;
                sb.Append(c);
                x += Advance(c);
                if (c == '\n') { lineStart = sb.Length; x = 0f; }
            }
            return sb.ToString();
        }

        float Advance(char c) { return (c >= 0x2E80 ? m_fontSize : m_fontSize * 0.5f) + characterSpacing; }

        public Vector2 GetPreferredValues(string text)
        {
            string[] lines = Parse(text).Split('\n');
            float w = 0f;
            foreach (string line in lines)
            {
                float lw = 0f;
                foreach (char c in line) lw += Advance(c);
                if (lw > w) w = lw;
            }
            return new Vector2(w, lines.Length * m_fontSize);
        }

        public Vector2 GetRenderedValues() { return GetRenderedValues(true); }
        /// <summary>
        /// onlyVisibleCharacters, maxVisibleCharacters and the rect are ignored, so any non-empty
        /// text gives its full preferred size.
        /// </summary>
        public Vector2 GetRenderedValues(bool onlyVisibleCharacters) { return m_text.Length == 0 ? Vector2.zero : GetPreferredValues(m_text); }

        public TMP_TextInfo GetTextInfo(string text)
        {
            string parsed = Parse(text);
            return new TMP_TextInfo { textComponent = this, characterCount = parsed.Length, lineCount = parsed.Length == 0 ? 0 : parsed.Split('\n').Length };
        }

        /// <summary>The text without its rich text tags.</summary>
        public string GetParsedText() { return Parse(m_text); }

        /// <summary>
        /// This stub strips everything between &lt; and &gt;, where TextMeshPro removes only tags
        /// it recognises and shows unknown ones as text. For example, "a&lt;b&gt;c" gives "ac", but
        /// "1 &lt; 2 &gt; 0" also gives "1  0" here.
        /// </summary>
        string Parse(string s) { return richText ? Regex.Replace(s ?? "", "<[^>]*>", "") : s ?? ""; }
    }

    public class TextMeshProUGUI : TMP_Text
    {
        public TMP_InlineGraphicManager inlineGraphicManager { get { return GetComponent<TMP_InlineGraphicManager>(); } }
        public Vector4 maskOffset { get; set; }

        public void CalculateLayoutInputHorizontal() { }
        public void CalculateLayoutInputVertical() { }
        public void UpdateFontAsset() { havePropertiesChanged = true; SetAllDirty(); }
    }
}
