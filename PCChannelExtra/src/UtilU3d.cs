/*
 * Provides static helpers for a process-wide object cache, UnityWebRequest calls, base64 textures,
 * RSA signing and a vector helper. Every request path (GET, POST, form post, upload, download)
 * ends in a coroutine on one lazily created persistent MonoBehaviour. There, Wait yields until the
 * request finishes, runs a completion action, then disposes the request. The completion reads
 * request.error to choose between the response and the error text, so callbacks fire only from the
 * coroutine after the response, never inline. Null callbacks are allowed and simply skipped.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// HTTP, cache, file transfer and signing helpers for Lua. Request callbacks get (true, body) on
/// success and (false, error) otherwise.
/// </summary>
public static class UtilU3d
{
    /// <summary>
    /// Shared by every caller for the life of the process; nothing in this class removes entries,
    /// it only overwrites them.
    /// </summary>
    private static readonly Dictionary<string, object> cacheData = new Dictionary<string, object>();

    public static void CacheData(string key, object value)
    {
        // The indexer replaces an existing entry rather than throwing as Add would; a null key
        // still throws ArgumentNullException.
        cacheData[key] = value;
    }

    public static object GetCacheData(string name)
    {
        object value;
        // A missing key leaves value null, so null means either absent or stored as null.
        cacheData.TryGetValue(name, out value);
        return value;
    }

    public static void RequestGet(string url, int timeout)
    {
        // The no-callback overloads still send and dispose the request, and the result is dropped;
        // timeout is in seconds, and 0 means no limit.
        Send(UnityWebRequest.Get(url), null, timeout);
    }

    public static void RequestGet(string url, Action<bool, string> callback, int timeout = 60)
    {
        Send(UnityWebRequest.Get(url), callback, timeout);
    }

    public static void RequestPost(string url, string body, int timeout)
    {
        Send(UnityWebRequest.Post(url, body), null, timeout);
    }

    public static void RequestPost(string url, string body, Action<bool, string> callback, int timeout = 60)
    {
        Send(UnityWebRequest.Post(url, body), callback, timeout);
    }

    public static void RequestPostWWWForm(string url, WWWForm form, int timeout)
    {
        Send(UnityWebRequest.Post(url, form), null, timeout);
    }

    public static void RequestPostWWWForm(string url, WWWForm form, Action<bool, string> callback, int timeout = 60)
    {
        Send(UnityWebRequest.Post(url, form), callback, timeout);
    }

    /// <summary>
    /// Saves the body at path; the callback gets the path on success.
    /// </summary>
    public static void Download(string url, string path, Action<bool, string> callback, int timeout = 60)
    {
        // Download builds its own request instead of using Send because it needs the raw bytes,
        // not the body as text.
        UnityWebRequest request = UnityWebRequest.Get(url);
        request.timeout = timeout;
        Runner.StartCoroutine(Wait(request, () =>
        {
            // UnityWebRequest also sets error for HTTP error statuses such as 404, so those count
            // as failure and nothing is written.
            bool succ = string.IsNullOrEmpty(request.error);
            string message = succ ? path : request.error;
            if (succ)
            {
                try
                {
                    // A bare file name such as "a.bin" has an empty directory part, so no
                    // directory is created; CreateDirectory does nothing when the folder exists.
                    string dir = Path.GetDirectoryName(path);
                    if (!string.IsNullOrEmpty(dir))
                        Directory.CreateDirectory(dir);
                    File.WriteAllBytes(path, request.downloadHandler.data);
                }
                catch (Exception e)
                {
                    // A failed write turns a successful download into (false, exception message).
                    succ = false;
                    message = e.Message;
                }
            }
            if (callback != null)
                callback(succ, message);
        }));
    }

    /// <summary>
    /// Posts the file at path; false when there is no such file and nothing is sent.
    /// </summary>
    public static bool Upload(string url, string path, Action<bool, string> callback, int timeout = 60)
    {
        // Checked before building the form, so a missing file returns false without throwing or
        // starting a request.
        if (!File.Exists(path))
            return false;
        WWWForm form = new WWWForm();
        // The whole file is read into memory and sent as form field "file" under its own file
        // name.
        form.AddBinaryData("file", File.ReadAllBytes(path), Path.GetFileName(path), "application/octet-stream");
        Send(UnityWebRequest.Post(url, form), callback, timeout);
        return true;
    }

    public static Texture2D Base64StringToTexture(string b64, int w, int h)
    {
        // w and h only size the initial texture; LoadImage replaces the size with that of the
        // decoded PNG or JPG data, and invalid base64 throws FormatException before loading.
        Texture2D texture = new Texture2D(w, h, TextureFormat.RGBA32, 1, false);
        texture.LoadImage(Convert.FromBase64String(b64));
        return texture;
    }

    /// <summary>
    /// Signs the UTF-8 text with SHA256 and RSA (PKCS#1 v1.5). The key is PEM, or base64 of
    /// PKCS#8 or PKCS#1. Returns the signature in base64.
    /// </summary>
    public static string SHA256WithRSA(string src, string privateKey)
    {
        using (RSA rsa = RSA.Create())
        {
            // Any key containing a PEM header goes to ImportFromPem; otherwise the text must be
            // bare base64 DER.
            if (privateKey.Contains("-----BEGIN"))
            {
                rsa.ImportFromPem(privateKey);
            }
            else
            {
                byte[] key = Convert.FromBase64String(privateKey);
                // PKCS#8 is tried first, and PKCS#1 only after it throws CryptographicException;
                // an error from the PKCS#1 import propagates to the caller.
                try
                {
                    rsa.ImportPkcs8PrivateKey(key, out _);
                }
                catch (CryptographicException)
                {
                    rsa.ImportRSAPrivateKey(key, out _);
                }
            }
            // The signature is as long as the key modulus: a 2048-bit key gives 256 bytes, which
            // is 344 base64 characters.
            byte[] sign = rsa.SignData(Encoding.UTF8.GetBytes(src), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            return Convert.ToBase64String(sign);
        }
    }

    public static Vector3 AddY(Vector2 xz, float y)
    {
        // Maps a ground-plane pair into 3D: (1, 2) with y 5 becomes (1, 5, 2).
        return new Vector3(xz.x, y, xz.y);
    }

    private static void Send(UnityWebRequest request, Action<bool, string> callback, int timeout)
    {
        request.timeout = timeout;
        Runner.StartCoroutine(Wait(request, () =>
        {
            bool succ = string.IsNullOrEmpty(request.error);
            // On failure the error text replaces the body, matching the (false, error) callback
            // contract.
            string text = succ ? request.downloadHandler.text : request.error;
            if (callback != null)
                callback(succ, text);
        }));
    }

    private static IEnumerator Wait(UnityWebRequest request, Action onDone)
    {
        // Resumes after the request finishes, succeeded or failed, so onDone sees a completed
        // request.
        yield return request.SendWebRequest();
        try
        {
            onDone();
        }
        finally
        {
            // Disposal in finally runs even when the callback throws, so the request's native
            // resources are released either way.
            request.Dispose();
        }
    }

    // Runs the request coroutines; kept across scenes.
    private static MonoBehaviour runner;

    private static MonoBehaviour Runner
    {
        get
        {
            // Unity's == also treats a destroyed component as null, so a destroyed runner is
            // replaced with a new object.
            if (runner == null)
            {
                GameObject go = new GameObject("UtilU3d");
                // Keeps the host object, and its running request coroutines, alive across scene
                // loads.
                UnityEngine.Object.DontDestroyOnLoad(go);
                runner = go.AddComponent<RequestRunner>();
            }
            return runner;
        }
    }

    /// <summary>
    /// Empty component used only as a host for StartCoroutine, which needs a MonoBehaviour
    /// instance.
    /// </summary>
    private class RequestRunner : MonoBehaviour
    {
    }
}
