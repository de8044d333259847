// Stands in for UnityEngine.Sprite: a texture region with its pixels-per-unit.
namespace UnityEngine
{
    public sealed class Sprite : Object
    {
        public Texture texture { get; private set; }
        public Rect rect { get; private set; }
        public float pixelsPerUnit { get; private set; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit = 100f)
            => new Sprite { texture = texture, rect = rect, pixelsPerUnit = pixelsPerUnit };
    }
}
