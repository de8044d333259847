/*
 * Forwards each get, set, delete, query and save to Unity PlayerPrefs, adding bookkeeping on
 * writes and deletes. Every set goes through Count, which records the UTF-8 byte size of the key
 * plus the value's text form in a per-key table. The running total therefore reflects only the
 * latest write for each key. DeleteKey subtracts a key's recorded size.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;

/// <summary>
/// PlayerPrefs for web hosts, counting the writes (totalTimes) and the bytes of keys and values
/// kept (totalSize).
/// </summary>
public class WebGLPlayerPrefs
{
    /// <summary>
    /// totalTimes grows by one on every set and is never decreased.
    /// </summary>
    public static int totalTimes;
    public static int totalSize;

    /// <summary>
    /// Holds the last counted byte size per key, and only keys written through this class appear
    /// here.
    /// </summary>
    private static readonly Dictionary<string, int> sizes = new Dictionary<string, int>();

    public static void SetInt(string key, int value)
    {
        PlayerPrefs.SetInt(key, value);
        Count(key, value.ToString(CultureInfo.InvariantCulture));
    }

    public static int GetInt(string key, int defaultValue)
    {
        // Reads are not counted, since only setters call Count.
        return PlayerPrefs.GetInt(key, defaultValue);
    }

    public static void SetString(string key, string value)
    {
        PlayerPrefs.SetString(key, value);
        Count(key, value);
    }

    public static string GetString(string key, string defaultValue)
    {
        return PlayerPrefs.GetString(key, defaultValue);
    }

    public static void SetFloat(string key, float value)
    {
        PlayerPrefs.SetFloat(key, value);
        // Floats are measured in their invariant-culture text form, so 0.5 counts as 3 value
        // bytes.
        Count(key, value.ToString(CultureInfo.InvariantCulture));
    }

    public static float GetFloat(string key, float defaultValue)
    {
        return PlayerPrefs.GetFloat(key, defaultValue);
    }

    public static void DeleteKey(string key)
    {
        PlayerPrefs.DeleteKey(key);
        int size;
        // A key never set through this class is absent here, so deleting it leaves totalSize
        // unchanged.
        if (sizes.TryGetValue(key, out size))
        {
            totalSize -= size;
            sizes.Remove(key);
        }
    }

    public static bool HasKey(string key)
    {
        return PlayerPrefs.HasKey(key);
    }

    public static void Save()
    {
        PlayerPrefs.Save();
    }

    private static void Count(string key, string value)
    {
        ++totalTimes;
        // For key "hp" with value 100, the size is 2 + 3 = 5 bytes.
        int size = Encoding.UTF8.GetByteCount(key) + Encoding.UTF8.GetByteCount(value);
        int old;
        if (sizes.TryGetValue(key, out old))
            totalSize -= old;
        sizes[key] = size;
        totalSize += size;
    }
}
