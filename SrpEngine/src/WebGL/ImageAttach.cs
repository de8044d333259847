/*
 * Loads a sprite from a bundle, through the alias atlas mapping, and puts it on the Image on the
 * same object. Only the latest load counts: loadId names it, and a callback for any other id
 * releases its own load. The Image shows only when it is enabled and has a sprite.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace SrpEngine.WebGL
{
    /// <summary>
    /// Loads the sprite of the Image on its object. A newer load replaces an older one still under
    /// way; the sprite's load is held until the next load, Clear or destroy.
    /// </summary>
    public class ImageAttach : MonoBehaviour
    {
        private Image image;
        private int loadId;
        /// <summary>
        /// Kept separately, so a sprite arriving later does not show an Image that was switched
        /// off.
        /// </summary>
        private bool isImageEnabled = true;
        /// <summary>
        /// Applies to loads started after it is set.
        /// </summary>
        private WebGLAliasAtlas.AliasAtlasType aliasType = WebGLAliasAtlas.AliasAtlasType.None;

        private Image GetImage()
        {
            if (image == null)
                image = GetComponent<Image>();
            return image;
        }

        public void Clear()
        {
            AssetLoadPools.Release(loadId);
            loadId = 0;
            if (GetImage() != null)
                image.sprite = null;
        }

        public void SetImageEnabled(bool enabled)
        {
            isImageEnabled = enabled;
            if (GetImage() != null)
                image.enabled = enabled && image.sprite != null;
        }

        public void SetUseAliasType(WebGLAliasAtlas.AliasAtlasType aliasType)
        {
            this.aliasType = aliasType;
        }

        public void LoadNativeSizeSpriteInId(int bundleId, int spriteId, Action onLoaded)
        {
            Load(StringPool.IdToLuaString(bundleId), StringPool.IdToLuaString(spriteId), true, onLoaded);
        }

        public void LoadSpriteInId(int bundleId, int spriteId, Action onLoaded)
        {
            Load(StringPool.IdToLuaString(bundleId), StringPool.IdToLuaString(spriteId), false, onLoaded);
        }

        public void LoadSprite(string bundleName, string spriteName, Action onLoaded)
        {
            Load(bundleName, spriteName, false, onLoaded);
        }

        private void Load(string bundleName, string spriteName, bool isNativeSize, Action onLoaded)
        {
            var oldLoadId = loadId;
            // The new load takes loadId before the old load is released.
            loadId = AssetLoadPools.LoadAsset(WebGLAliasAtlas.GetBundleName(aliasType, bundleName), spriteName, typeof(Sprite), (id, asset) =>
            {
                // A superseded load or a destroyed component frees the just-loaded asset instead
                // of showing it.
                if (id != loadId || this == null)
                {
                    AssetLoadPools.Release(id);
                    return;
                }

                if (GetImage() != null)
                {
                    image.sprite = asset as Sprite;
                    image.enabled = isImageEnabled && image.sprite != null;
                    if (isNativeSize && image.sprite != null)
                        image.SetNativeSize();
                }
                onLoaded?.Invoke();
            }, WebGLLoadUtility.LoadPriority.UISprite);
            AssetLoadPools.Release(oldLoadId);
        }

        private void OnDestroy()
        {
            AssetLoadPools.Release(loadId);
        }
    }
}
