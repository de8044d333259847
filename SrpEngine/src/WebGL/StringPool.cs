/*
 * Resolves string ids either from a prebuilt list or lazily from a packed byte buffer. It also
 * keeps a fixed ring of strings that are handed out as integer ids. One of the ReadData methods
 * must run before GetString, and both of them reset the ring.
 */
using System;
using UnityEngine;

namespace SrpEngine.WebGL
{
    public class StringPool
    {
        static string[] strings;
        static byte[] stringBuffer;

        #region Lua
        public static int luaStrCount = 0;
        public static int luaStrSize = 0;
        static int maxLuaStrCount = 2000;
        static string[] luaStrings;
        static void Initialize()
        {
            luaStrCount = 0;
            luaStrSize = 0;
            luaStrings = new string[maxLuaStrCount];
        }

        public static void ReadDataInSo(WebGLStringPoolSetting setting)
        {
            Initialize();
            strings = new string[setting.strings.Count];
            for (int i = 0; i < setting.strings.Count; ++i)
            {
                strings[i] = setting.strings[i];
            }
        }

        /// <summary>
        /// After the count, the region holds count int32 start offsets followed by the string
        /// bytes. Offsets are measured from the start of the copied region, which includes the
        /// offset table. The strings array starts empty, so GetString decodes each string on first
        /// use.
        /// </summary>
        public static void ReadDataInBuffer(byte[] buffer, int offset, int size)
        {
            Initialize();
            var pos = offset;
            var end = offset + size;
            var count = BitConverter.ToInt32(buffer, pos);
            pos += 4;
            strings = new string[count];
            var sharedBuffer = WebGLSharedBuffers.Allocate(end - pos, "StringPoolBuffer");
            Buffer.BlockCopy(buffer, pos, sharedBuffer.bytes, 0, sharedBuffer.Length);
            stringBuffer = sharedBuffer.bytes;
        }

        public static string GetString(int index)
        {
            if (index < 0 || index >= strings.Length)
            {
                return string.Empty;
            }

            var str = strings[index];
            // Empty strings fail this check and are decoded again on every call.
            if (!string.IsNullOrEmpty(str))
            {
                return str;
            }

            var len = 0;
            // The length is the gap to the next offset, or to the buffer end for the last string.
            // Example: count 3, offsets 12, 15 and 20, and a 22-byte buffer give lengths 3, 5 and
            // 2.
            var begin = BitConverter.ToInt32(stringBuffer, index * 4);
            if (index == strings.Length - 1)
            {
                len = stringBuffer.Length - begin;
            }
            else
            {
                len = BitConverter.ToInt32(stringBuffer, (index + 1) * 4) - begin;
            }

            str = System.Text.Encoding.Default.GetString(stringBuffer, begin, len);
            strings[index] = str;
            return str;
        }

        public static string IdToLuaString(int id)
        {
            if (id < 0 || id >= maxLuaStrCount)
            {
                return string.Empty;
            }

            return luaStrings[id];
        }

        /// <summary>
        /// Takes the next ring slot without looking for an existing copy, so the same string gets a
        /// new id on each call. After 2000 ids the counter wraps to 0 and overwrites the oldest
        /// slot, so an old id then returns the newer string. luaStrSize subtracts the evicted
        /// string's length and adds the new one.
        /// </summary>
        public static int LuaStringToId(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return -1;
            }

            if (luaStrCount >= maxLuaStrCount)
            {
                luaStrCount = 0;
            }

            var id = luaStrCount;
            var size = str.Length;
            if (!string.IsNullOrEmpty(luaStrings[id]))
            {
                luaStrSize -= luaStrings[id].Length;
            }

            luaStrSize += size;
            luaStrings[id] = str;
            luaStrCount++;
            return id;
        }
        #endregion
    }
}
