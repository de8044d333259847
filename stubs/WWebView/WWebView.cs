// Stand-in for the WWebView embedded-browser plugin: a view component that records its page and layout; navigation completes on the next frame.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace ICODES.STUDIO.WWebView
{
    public class WWebView : MonoBehaviour
    {
        public event Action<WWebView, string> OnNavigationCompleted;
        public string url { get; private set; }
        int[] layout = new int[6];
        readonly List<string> scripts = new List<string>();
        string pendingUrl;

        void Awake() { WWebViewSystem.views.Add(this); }

        public void Navigate(string url)
        {
            this.url = url;
            pendingUrl = url;
        }

        void Update()
        {
            if (pendingUrl == null) return;
            string done = pendingUrl;
            pendingUrl = null;
            OnNavigationCompleted?.Invoke(this, done);
        }

        public void SetWindowLayout(int left, int top, int right, int bottom, int width, int height)
        {
            layout = new[] { left, top, right, bottom, width, height };
        }

        /// <summary>
        /// The script is only stored here and never run, unlike the plugin, which evaluates it in
        /// the page.
        /// </summary>
        public void EvaluateJavaScript(string script) { scripts.Add(script); }

        public void Destroy()
        {
            WWebViewSystem.views.Remove(this);
            pendingUrl = null;
            UnityEngine.Object.Destroy(this);
        }
    }

    public static class WWebViewSystem
    {
        internal static readonly List<WWebView> views = new List<WWebView>();

        public static void GameExit()
        {
            foreach (var v in views.ToArray())
                if (v != null) v.Destroy();
            views.Clear();
        }
    }
}
