/*
 * Open passes the URL to Unity's Application.OpenURL and does not show an embedded view.
 */
using UnityEngine;

namespace Nirvana
{
    public static class WebView
    {
        public static void Open(string url)
        {
            Application.OpenURL(url);
        }
    }
}
