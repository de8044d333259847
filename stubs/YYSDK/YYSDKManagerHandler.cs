// Stands in for the YY SDK's YYSDKManagerHandler: no SDK host here, so messages are kept unanswered and the SDK config is empty.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace YYSDK
{
    public class YYSDKManagerHandler : MonoBehaviour
    {
        public static YYSDKManagerHandler Instance { get; private set; }

        private string queryData;
        private string clipboard;
        private string webViewUrl;
        private readonly List<KeyValuePair<string, string>> posted = new List<KeyValuePair<string, string>>();
        // The config the SDK host would hand over; none here.
        private const string sdkConfig = "{}";

        void Awake()
        {
            Instance = this;
        }

        void OnDestroy()
        {
            if (Instance == this)
                Instance = null;
        }

        public void SetQueryData(string data)
        {
            queryData = data;
        }

        public void PostFunMessage(string funName, string param)
        {
            PostFunMessage(funName, param, null);
        }

        // Kept for the host; with no host no answer comes back.
        public void PostFunMessage(string funName, string param, Action<string> callback)
        {
            posted.Add(new KeyValuePair<string, string>(funName, param));
        }

        public Json.Analysis.JsonObject GetSdkConfig()
        {
            return Json.Analysis.JsonObject.Parse(sdkConfig);
        }

        public string GetSdkConfigJsonStr()
        {
            return sdkConfig;
        }

        public void copyToClipboard(string text)
        {
            copyToClipboard(text, null);
        }

        public void copyToClipboard(string text, Action<string> callback)
        {
            clipboard = text;
            if (callback != null)
                callback(clipboard);
        }

        public void OpenWebView(string url)
        {
            webViewUrl = url;
        }
    }
}
