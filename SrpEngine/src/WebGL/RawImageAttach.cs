/*
 * Loads a texture by bundle and asset name into the RawImage beside it, keeping only the newest
 * load: each new request releases the previous load id. A load that finishes after being
 * superseded, or after the object is destroyed, releases itself instead of applying.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace SrpEngine.WebGL
{
    /// <summary>
    /// Loads the texture of the RawImage on its object, as ImageAttach does sprites. The rendering
    /// callback runs once, with its argument, at the end of the first frame that shows a texture.
    /// </summary>
    public class RawImageAttach : MonoBehaviour
    {
        private RawImage rawImage;
        private int loadId;
        private Action<string> renderingCallback;
        private string renderingArg;

        private RawImage GetRawImage()
        {
            // The RawImage is looked up once and cached.
            if (rawImage == null)
                rawImage = GetComponent<RawImage>();
            return rawImage;
        }

        public void LoadTextureInId(int bundleId, int textureId, Action onLoaded)
        {
            LoadTexture(StringPool.IdToLuaString(bundleId), StringPool.IdToLuaString(textureId), onLoaded);
        }

        public void LoadTexture(string bundleName, string textureName, Action onLoaded)
        {
            var oldLoadId = loadId;
            loadId = AssetLoadPools.LoadAsset(bundleName, textureName, typeof(Texture2D), (id, asset) =>
            {
                // Either a newer LoadTexture call has changed loadId, or Unity reports the
                // destroyed object as null.
                if (id != loadId || this == null)
                {
                    AssetLoadPools.Release(id);
                    return;
                }

                if (GetRawImage() != null)
                    rawImage.texture = asset as Texture;
                onLoaded?.Invoke();
            }, WebGLLoadUtility.LoadPriority.UIRawImage);
            // The previous load is released only after the new one has started.
            AssetLoadPools.Release(oldLoadId);
        }

        public void SetRenderingCallback(Action<string> callback, string arg)
        {
            // A new call replaces any pending callback; a null callback cancels it.
            renderingCallback = callback;
            renderingArg = arg;
        }

        private void LateUpdate()
        {
            if (renderingCallback != null && GetRawImage() != null && rawImage.texture != null && rawImage.isActiveAndEnabled)
            {
                // The callback is cleared before the call, so one that registers another callback
                // does not have it wiped out.
                var callback = renderingCallback;
                renderingCallback = null;
                callback(renderingArg);
            }
        }

        private void OnDestroy()
        {
            AssetLoadPools.Release(loadId);
        }
    }
}
