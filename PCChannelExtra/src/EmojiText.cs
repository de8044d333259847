using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace EmojiTextSpace
{
    /// <summary>
    /// A Text that finds emoji codes from a shared lookup and draws them as inline icons, each
    /// taking a square of IconScale times the font size.
    /// </summary>
    public class EmojiText : Text, IPointerClickHandler
    {
        // Code -> icon name, one "code,name" entry per line of the config.
        private static readonly Dictionary<string, string> emojiLookUp = new Dictionary<string, string>();

        public float IconScale = 1f;
        public Vector2 Padding;
        public float workingRowWidth;

        private readonly List<string> emojis = new List<string>();
        private Action<float, float> clickListener;
        private int clickUp;

        public static void BuildEmojiLookUp(string emojisCfg)
        {
            emojiLookUp.Clear();
            foreach (string line in emojisCfg.Split('\n'))
            {
                string[] parts = line.Trim().Split(',');
                if (parts.Length >= 2 && parts[0].Length > 0)
                    emojiLookUp[parts[0]] = parts[1];
            }
        }

        public override string text
        {
            get { return base.text; }
            set
            {
                base.text = value;
                FindEmojis(value);
            }
        }

        /// <summary>
        /// The text's height, at least one icon high, plus the vertical padding.
        /// </summary>
        public override float preferredHeight
        {
            get
            {
                float height = base.preferredHeight;
                if (emojis.Count > 0)
                    height = Mathf.Max(height, fontSize * IconScale);
                return height + Padding.y * 2f;
            }
        }

        public void Clear()
        {
            text = string.Empty;
            clickListener = null;
        }

        /// <summary>
        /// Listens for clicks on the text, called with the click's screen position.
        /// </summary>
        public void AddClickListener(Action<float, float> onClick, int up)
        {
            clickListener += onClick;
            clickUp = up;
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            if (clickListener != null)
                clickListener(eventData.position.x, eventData.position.y);
        }

        public bool HasEmoji()
        {
            return emojis.Count > 0;
        }

        private void FindEmojis(string value)
        {
            emojis.Clear();
            if (string.IsNullOrEmpty(value))
                return;
            foreach (KeyValuePair<string, string> pair in emojiLookUp)
            {
                int index = value.IndexOf(pair.Key, StringComparison.Ordinal);
                while (index >= 0)
                {
                    emojis.Add(pair.Value);
                    index = value.IndexOf(pair.Key, index + pair.Key.Length, StringComparison.Ordinal);
                }
            }
        }
    }
}
