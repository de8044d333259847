// Stands in for UnityEngine.UI's components (Graphic, MaskableGraphic, RawImage, Image, Text): state held plainly; nothing is drawn.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public abstract class Graphic : UIBehaviour
    {
        public RectTransform rectTransform => transform as RectTransform;
        public virtual Color color { get; set; } = Color.white;
        public virtual Material material { get; set; }
    }

    public abstract class MaskableGraphic : Graphic
    {
        public bool maskable { get; set; } = true;
    }

    public class RawImage : MaskableGraphic
    {
        public Texture texture { get; set; }
    }

    public class Image : MaskableGraphic
    {
        public enum Type { Simple, Sliced, Tiled, Filled }

        public Sprite sprite { get; set; }

        // Sizes the rect to the sprite's pixels at 100 pixels per unit.
        public virtual void SetNativeSize()
        {
            if (sprite == null) return;
            var rt = rectTransform;
            rt.anchorMax = rt.anchorMin;
            rt.sizeDelta = sprite.rect.size * (100f / sprite.pixelsPerUnit);
        }
    }

    public class Text : MaskableGraphic
    {
        public virtual string text { get; set; } = "";
        public int fontSize { get; set; } = 14;

        // The height the text takes laid out in the rect's width.
        public virtual float preferredHeight
        {
            get
            {
                float width = rectTransform != null ? rectTransform.rect.width : 0f;
                var settings = new TextGenerationSettings { fontSize = fontSize, horizontalOverflow = HorizontalWrapMode.Wrap, generationExtents = new Vector2(width, 0f) };
                return new TextGenerator().GetPreferredHeight(text, settings);
            }
        }
    }

}
