// Stands in for UnityEngine.RectTransformUtility: pixel snapping and screen-point hit tests on RectTransforms.
namespace UnityEngine
{
    public static class RectTransformUtility
    {
        // Rounds the point to the canvas' pixel grid (canvas units times scaleFactor).
        public static Vector2 PixelAdjustPoint(Vector2 point, Transform elementTransform, Canvas canvas)
        {
            var ct = canvas.transform;
            float s = canvas.scaleFactor;
            var p = ct.InverseTransformPoint(elementTransform.TransformPoint(point));
            p = new Vector3(Mathf.Round(p.x * s) / s, Mathf.Round(p.y * s) / s, p.z);
            return elementTransform.InverseTransformPoint(ct.TransformPoint(p));
        }

        public static Rect PixelAdjustRect(RectTransform rectTransform, Canvas canvas)
        {
            var r = rectTransform.rect;
            var min = PixelAdjustPoint(r.min, rectTransform, canvas);
            var max = PixelAdjustPoint(r.max, rectTransform, canvas);
            return Rect.MinMaxRect(min.x, min.y, max.x, max.y);
        }

        // offset shrinks the rect: x left, y bottom, z right, w top.
        public static bool RectangleContainsScreenPoint(RectTransform rect, Vector2 screenPoint, Camera cam, Vector4 offset)
        {
            if (!ScreenPointToLocalPoint(rect, screenPoint, cam, out var local))
                return false;
            var r = rect.rect;
            return local.x >= r.xMin + offset.x && local.x <= r.xMax - offset.z
                && local.y >= r.yMin + offset.y && local.y <= r.yMax - offset.w;
        }

        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
            => ScreenPointToLocalPoint(rect, screenPoint, cam, out localPoint);

        // Casts the screen point's ray (straight along +z without a camera) onto the rect's plane.
        static bool ScreenPointToLocalPoint(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 local)
        {
            local = Vector2.zero;
            var ray = cam != null ? cam.ScreenPointToRay(screenPoint) : new Ray(new Vector3(screenPoint.x, screenPoint.y, -100f), Vector3.forward);
            var normal = rect.forward;
            float denom = Vector3.Dot(normal, ray.direction);
            if (Mathf.Abs(denom) < 1e-6f)
                return false;
            float dist = Vector3.Dot(normal, rect.position - ray.origin) / denom;
            if (dist < 0f)
                return false;
            local = rect.InverseTransformPoint(ray.origin + ray.direction * dist);
            return true;
        }
    }
}
