// Stands in for UnityEngine.Networking.UnityWebRequest and WWWForm: real HTTP through System.Net.Http.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWWForm
    {
        internal readonly List<(string field, string value)> m_Fields = new List<(string, string)>();
        internal readonly List<(string field, byte[] data, string fileName, string mimeType)> m_Files = new List<(string, byte[], string, string)>();

        public void AddField(string fieldName, string value) => m_Fields.Add((fieldName, value));

        public void AddBinaryData(string fieldName, byte[] contents, string fileName, string mimeType) => m_Files.Add((fieldName, contents, fileName, mimeType));

        internal HttpContent ToContent()
        {
            if (m_Files.Count == 0)
                return new FormUrlEncodedContent(m_Fields.ConvertAll(f => new KeyValuePair<string, string>(f.field, f.value)));
            var content = new MultipartFormDataContent();
            foreach (var f in m_Fields) content.Add(new StringContent(f.value ?? ""), f.field);
            foreach (var f in m_Files)
            {
                var part = new ByteArrayContent(f.data);
                if (!string.IsNullOrEmpty(f.mimeType)) part.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(f.mimeType);
                content.Add(part, f.field, f.fileName ?? "file");
            }
            return content;
        }
    }

    // Done when its work finishes; a coroutine yielding it waits till then.
    public class AsyncOperation : YieldInstruction
    {
        internal Func<bool> m_IsDone = () => true;
        public bool isDone => m_IsDone();
        internal override bool KeepWaiting => !isDone;
    }
}

namespace UnityEngine.Networking
{
    public class DownloadHandler
    {
        internal byte[] m_Data = new byte[0];
        public byte[] data => m_Data;
        public string text => System.Text.Encoding.UTF8.GetString(m_Data);
    }

    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        public UnityWebRequest webRequest { get; internal set; }
    }

    public class UnityWebRequest : IDisposable
    {
        static readonly HttpClient s_Client = new HttpClient { Timeout = System.Threading.Timeout.InfiniteTimeSpan };

        readonly HttpMethod m_Method;
        readonly HttpContent m_Content;
        Task m_Task;

        public string url { get; set; }
        // Seconds; 0 waits without limit.
        public int timeout { get; set; }
        public DownloadHandler downloadHandler { get; set; } = new DownloadHandler();
        public long responseCode { get; private set; }
        public string error { get; private set; }
        public ulong downloadedBytes { get; private set; }
        public bool isDone => m_Task != null && m_Task.IsCompleted;

        public enum Result { InProgress, Success, ConnectionError, ProtocolError, DataProcessingError }

        /// <summary>
        /// This stub never reports DataProcessingError, which Unity gives when a download handler
        /// fails; every failure without an HTTP status of 400 or more counts as ConnectionError.
        /// </summary>
        public Result result => !isDone ? Result.InProgress : error == null ? Result.Success : responseCode >= 400 ? Result.ProtocolError : Result.ConnectionError;

        internal UnityWebRequest(string url, HttpMethod method, HttpContent content) { this.url = url; m_Method = method; m_Content = content; }

        public static UnityWebRequest Get(string uri) => new UnityWebRequest(uri, HttpMethod.Get, null);
        public static UnityWebRequest Post(string uri, WWWForm formData) => new UnityWebRequest(uri, HttpMethod.Post, formData.ToContent());
        public static UnityWebRequest Post(string uri, string postData) => new UnityWebRequest(uri, HttpMethod.Post, new StringContent(postData, System.Text.Encoding.UTF8, "application/x-www-form-urlencoded"));

        /// <summary>
        /// Calling this again starts another send on the same request, whereas Unity throws when a
        /// request is sent a second time.
        /// </summary>
        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            m_Task = Send();
            return new UnityWebRequestAsyncOperation { webRequest = this, m_IsDone = () => isDone };
        }

        async Task Send()
        {
            try
            {
                using var cts = timeout > 0 ? new System.Threading.CancellationTokenSource(TimeSpan.FromSeconds(timeout)) : new System.Threading.CancellationTokenSource();
                using var response = await s_Client.SendAsync(new HttpRequestMessage(m_Method, url) { Content = m_Content }, cts.Token).ConfigureAwait(false);
                responseCode = (long)response.StatusCode;
                var data = await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                downloadHandler.m_Data = data;
                downloadedBytes = (ulong)data.Length;
                if (!response.IsSuccessStatusCode) error = "HTTP/1.1 " + responseCode + " " + response.ReasonPhrase;
            }
            catch (Exception e)
            {
                error = e is TaskCanceledException ? "Request timeout" : e.Message;
            }
        }

        public void Dispose() { m_Content?.Dispose(); }
    }

    public static class UnityWebRequestTexture
    {
        public static UnityWebRequest GetTexture(string uri) => new UnityWebRequest(uri, HttpMethod.Get, null) { downloadHandler = new DownloadHandlerTexture() };
    }

    // Makes a texture of the downloaded PNG's size; the pixels are not decoded.
    public class DownloadHandlerTexture : DownloadHandler
    {
        public static Texture2D GetContent(UnityWebRequest www)
        {
            byte[] d = www.downloadHandler.data;
            if (d.Length < 24 || d[0] != 0x89 || d[1] != (byte)'P' || d[2] != (byte)'N' || d[3] != (byte)'G')
                return null;
            int width = d[16] << 24 | d[17] << 16 | d[18] << 8 | d[19];
            int height = d[20] << 24 | d[21] << 16 | d[22] << 8 | d[23];
            return new Texture2D(width, height, TextureFormat.RGBA32, 1, false);
        }
    }
}
