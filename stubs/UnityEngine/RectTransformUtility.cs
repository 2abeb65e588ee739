// Engine stand-in: RectTransformUtility, the screen-to-rectangle mapping as called. With no
// camera (an overlay canvas) screen points are world points on the rectangle's plane.
namespace UnityEngine
{
    public sealed class RectTransformUtility
    {
        public static bool ScreenPointToWorldPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector3 worldPoint)
        {
            Ray ray = cam == null ? new Ray(new Vector3(screenPoint.x, screenPoint.y, -100f), Vector3.forward) : cam.ScreenPointToRay(screenPoint);
            Vector3 normal = rect.rotation * Vector3.back;
            float denom = Vector3.Dot(ray.direction, normal);
            worldPoint = Vector2.zero;
            if (Mathf.Abs(denom) < 1e-6f) return false;
            float t = Vector3.Dot(rect.position - ray.origin, normal) / denom;
            if (t < 0f) return false;
            worldPoint = ray.GetPoint(t);
            return true;
        }
    }
}
