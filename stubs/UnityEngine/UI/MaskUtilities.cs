// Engine stand-in: Unity UI's MaskUtilities, finding the RectMask2D that clips a clippable.
namespace UnityEngine.UI
{
    public class MaskUtilities
    {
        /// <summary>The nearest active RectMask2D above the clippable's object.</summary>
        public static RectMask2D GetRectMaskForClippable(IClippable clippable)
        {
            for (Transform t = clippable.gameObject.transform.parent; t != null; t = t.parent)
            {
                RectMask2D mask = t.GetComponent<RectMask2D>();
                if (mask != null && mask.IsActive()) return mask;
            }
            return null;
        }
    }
}
