/*
 * Loads the UI data blob into static pools that components index by number: strings, Vector4s,
 * font settings, per-type component data, component block descriptions and a block-id map.
 * ReadDataInBuffer reads a header of (offset, size) pairs and dispatches each section by its
 * position in the header, with offsets relative to the end of the header. Per-type component data
 * goes to the ReadBuffer delegate registered in Initialize, so Initialize must run before
 * ReadDataInBuffer or those sections are skipped. Strings are decoded on first GetString and
 * cached.
 */
using System;
using System.Text;
using Nirvana;
using UnityEngine;

namespace SrpEngine.WebGL
{
    public class RGUIDatas
    {
        /// <summary>
        /// One block description: the components an entity carries, each naming its type and an
        /// index into that type's data pool.
        /// </summary>
        public struct ComBlockItem
        {
            public struct ComItem
            {
                public     bool   isEnable;
                public     byte   poolType;
                public     int    poolIndex;
            }

            public ComItem[]   comItems;
        }

        public struct FontItem
        {
            public     short  fontId;
            public     short  fontSize;
            public     byte   fontStyle;
            public     bool   bestFit;
            public     short  minSize;
            public     short  maxSize;
            public     byte   alignment;
            public     bool   alignByGeometry;
            public     bool   richText;
            public     byte   horizontalOverflow;
            public     byte   verticalOverflow;
            public     float  lineSpacing;
        }
        //----------------------------------------------------------------
        private static bool                                        isInitialized;


        /// <summary>
        /// Decoded-string cache; entries stay null until GetString decodes them from stringBuffer.
        /// </summary>
        private static string[]                                    stringPool;
        /// <summary>
        /// Raw string section: one int32 start offset per string, then the bytes, with offsets
        /// counted from the start of this buffer.
        /// </summary>
        private static byte[]                                      stringBuffer;
        /// <summary>
        /// Colors and vectors share this pool; GetColor and GetVector4 read the same entries.
        /// </summary>
        public static Vector4[]                                    float4Pool;
        public static FontItem[]                                   fontPool;
        public static ComBlockItem[]                               comBlockPool;
        public static int[]                                        comBlockIndices; // 存储blockid->blockpoolindex的映射数组

        /// <summary>
        /// Indexed by (int)ComType; a null entry makes UnSerializeComDataPool skip that type's
        /// data.
        /// </summary>
        public static Action<int, byte[], int>[]                   readBufferActions = new Action<int, byte[], int>[(int)RGUICore.ComType.Max];
        //----------------------------------------------------------------
        public static void                                         Initialize(AssetBundle ab)
        {
            isInitialized = true;
            readBufferActions[(int)RGUICore.ComType.Image]               =     RGUIImageDatas.ReadBuffer;
            readBufferActions[(int)RGUICore.ComType.RawImage]            =     RGUIRawImageDatas.ReadBuffer;
            readBufferActions[(int)RGUICore.ComType.Text]                =     RGUITextDatas.ReadBuffer;
            readBufferActions[(int)RGUICore.ComType.RectMask2D]          =     RGUIRectMask2DDatas.ReadBuffer;
            readBufferActions[(int)RGUICore.ComType.Mask]                =     RGUIMaskDatas.ReadBuffer;
            readBufferActions[(int)RGUICore.ComType.GridLayoutGroup]     =     RGUIGridLayoutGroupDatas.ReadBuffer;
            readBufferActions[(int)RGUICore.ComType.DirectionLayoutGroup]=     RGUIDirectionLayoutGroupDatas.ReadBuffer;
            readBufferActions[(int)RGUICore.ComType.LayoutElement]       =     RGUILayoutElementDatas.ReadBuffer;
            readBufferActions[(int)RGUICore.ComType.Shadow]              =     RGUIShadowDatas.ReadBuffer;
            readBufferActions[(int)RGUICore.ComType.ScrollRect]          =     RGUIScrollRectDatas.ReadBuffer;
            readBufferActions[(int)RGUICore.ComType.GraphicRaycaster]    =     RGUIGraphicRaycasterDatas.ReadBuffer;
        }
        
        public static void ReadDataInBuffer(byte[] buffer, int offset, int size)
        {
            var pos = offset;
            var headCount = BitConverter.ToInt32(buffer, offset);
            pos += 4;

            // Data starts after the 4-byte count and 8 bytes per header entry; with the expected 6
            // entries that is offset + 52, and each section offset is added to it.
            var dataStartPos = pos + headCount * 8;

            // A count other than 6 is only logged and reading continues; entries past index 5 are
            // ignored and absent sections leave their pools as they were.
            if ( headCount != 6)
            {
                Debug.LogErrorFormat("[RGUIDatas] ReadDataInBuffer, Error!, headCount数量不对，{0}", headCount);
            }
            // Section meaning comes only from position in the header: 0 strings, 1 Vector4s, 2
            // fonts, 3 component data, 4 block descriptions, 5 block-id map.
            for (var i = 0; i < headCount; i++)
            {
                var posOffset = BitConverter.ToInt32(buffer, pos);
                pos += 4;
                var headSize = BitConverter.ToInt32(buffer, pos);
                pos += 4;
                if (i == 0) // unicode编码会在res站点生成
                    UnSerializeStringPool(buffer, dataStartPos + posOffset, headSize);
                else if(i ==1)
                    UnSerializeFloat4Pool(buffer, dataStartPos + posOffset, headSize);
                else if(i ==2)
                    UnSerializeFontPool(buffer, dataStartPos + posOffset, headSize);
                else if(i ==3)
                    UnSerializeComDataPool(buffer, dataStartPos + posOffset, headSize);
                else if(i==4)
                    UnSerializeComBlockPool(buffer, dataStartPos + posOffset, headSize);
                else if(i ==5)
                    UnSerializeBlockIndices(buffer, dataStartPos + posOffset, headSize);
            }
            
            Debug.LogErrorFormat("[RGUIDatas] ReadDataInBuffer, Succ!, headCount : {0}", headCount);
        }

        private static void UnSerializeStringPool(byte[] buffer, int offset, int size)
        {
            var pos = offset;
            var posEnd = offset + size;
            var count = BitConverter.ToInt32(buffer, pos);
            pos += 4;
            // Only the slots are allocated here; each string is decoded on demand by GetString.
            stringPool = new string[count];
            // Everything after the count, offset table included, is copied, so the section size
            // must end exactly at the last string's last byte; e.g. size 104 copies 100 bytes.
            var sharedbuffer = WebGLSharedBuffers.Allocate(posEnd - pos, "RGUIStringPoolBuffer");
            Buffer.BlockCopy(buffer, pos, sharedbuffer.bytes, 0, sharedbuffer.Length);
            stringBuffer = sharedbuffer.bytes;
            Debug.LogErrorFormat("[RGUIDatas] UnSerializeStringPool，{0}, {1}, 个数：{2}", offset, size, count);
        }

        private static void UnSerializeFloat4Pool(byte[] buffer, int offset, int size)
        {
            var pos  = offset;
            var count = BitConverter.ToInt32(buffer, pos);
            pos += 4;
            float4Pool = new Vector4[count];

            // Each entry is 16 bytes, x y z w as 32-bit floats, so entry i starts at offset + 4 +
            // 16 * i.
            for (var i = 0; i < count; i++)
            {
                var x = BitConverter.ToSingle(buffer, pos);
                pos += 4;
                var y = BitConverter.ToSingle(buffer, pos);
                pos += 4;
                var z = BitConverter.ToSingle(buffer, pos);
                pos += 4;
                var w = BitConverter.ToSingle(buffer, pos);
                pos += 4;
                float4Pool[i] = new Vector4(x, y, z, w);
            }
            Debug.LogErrorFormat("[RGUIDatas] UnSerializeFloat4Pool，{0}, {1}, 个数：{2}", offset, size, count);
        }

        private static void UnSerializeFontPool(byte[] buffer, int offset, int size)
        {
            var pos = offset;
            var count = BitConverter.ToInt32(buffer, pos);
            pos += 4;
            fontPool = new FontItem[count];
            // Each record is packed into 19 bytes with no padding, so fields must be read in
            // exactly this order and width.
            for (var i = 0; i < count; i++)
            {
                FontItem item;
                item.fontId = BitConverter.ToInt16(buffer, pos);
                pos += 2;
                item.fontSize = BitConverter.ToInt16(buffer, pos);
                pos += 2;
                item.fontStyle = buffer[pos];
                pos++;
                // A boolean byte is true only when it equals 1; any other value, 2 included, reads
                // as false.
                item.bestFit = buffer[pos] == 1;
                pos++;
                item.minSize = BitConverter.ToInt16(buffer, pos);
                pos += 2;
                item.maxSize = BitConverter.ToInt16(buffer, pos);
                pos += 2;
                item.alignment = buffer[pos];
                pos++;
                item.alignByGeometry = buffer[pos] == 1;
                pos++;
                item.richText = buffer[pos] == 1;
                pos++;
                item.horizontalOverflow = buffer[pos];
                pos++;
                item.verticalOverflow = buffer[pos];
                pos++;
                item.lineSpacing = BitConverter.ToSingle(buffer, pos);
                pos += 4;

                fontPool[i] = item;
            }
            Debug.LogErrorFormat("[RGUIDatas] UnSerializeFontPool，{0}, {1}, 个数：{2}", offset, size, count);
        }
        
        //目前编辑器和打包拿到的资源数据应该是统一的，没有分开打包
        private static void UnSerializeComDataPool(byte[] buffer, int offset, int size)
        {
            var pos = offset;
            var count = BitConverter.ToInt32(buffer, pos);
            pos += 4;
            // Each entry has a 12-byte header (type, item count, byte length) before its data; pos
            // always advances by the byte length, so an unknown or unregistered type is skipped
            // without losing the next entry.
            for (var i = 0; i < count; i++)
            {
                var comType = (RGUICore.ComType) BitConverter.ToInt32(buffer, pos);
                pos += 4;
                var poolCount = BitConverter.ToInt32(buffer, pos);
                pos += 4;
                var headSize = BitConverter.ToInt32(buffer, pos);
                pos += 4;
                if ((int)comType < readBufferActions.Length && readBufferActions[(int)comType] != null)
                {
                    // The reader gets the item count and data start but not the length, so it must
                    // consume exactly what the writer produced for that type.
                    readBufferActions[(int)comType](poolCount, buffer, pos);
                }

                pos += headSize;
            }
            Debug.LogErrorFormat("[RGUIDatas] UnSerializeComDataPool，{0}, {1}, 个数：{2}", offset, size, count);
        }
        
        private static void UnSerializeComBlockPool(byte[] buffer, int offset, int size)
        {
            var pos = offset;
            var count = BitConverter.ToInt32(buffer, pos);
            pos += 4;
            comBlockPool = new ComBlockItem[count];
            // Each block is a 1-byte component count, so at most 255 components, then 6 bytes per
            // component: type byte, enable byte, int32 pool index.
            for (var i = 0; i < count; i++)
            {
                ComBlockItem blockItem;
                var comItemCount = buffer[pos];
                pos ++;
                var comItems = new ComBlockItem.ComItem[comItemCount];
                for (var j = 0; j < comItemCount; j++)
                {
                    ComBlockItem.ComItem comItem;
                    comItem.poolType = buffer[pos];
                    pos ++;
                    comItem.isEnable = buffer[pos] == 1;
                    pos ++;
                    comItem.poolIndex = BitConverter.ToInt32(buffer, pos);
                    pos += 4;
                    comItems[j] = comItem;
                }

                blockItem.comItems = comItems;
                
                comBlockPool[i] = blockItem;
            }
            Debug.LogErrorFormat("[RGUIDatas] UnSerializeComBlockPool，{0}, {1}, 个数：{2}", offset, size, count);
        }

        private static void UnSerializeBlockIndices(byte[] buffer, int offset, int size)
        {
            var pos = offset;
            // Two ints precede the pairs: the array size bound and the number of (key, pool index)
            // pairs that follow, each 8 bytes.
            var blockIndicesCount = BitConverter.ToInt32(buffer, pos);
            pos += 4;
            var count = BitConverter.ToInt32(buffer, pos);
            pos += 4;
            // One extra slot lets keys from 0 up to blockIndicesCount inclusive fit; a larger key
            // throws IndexOutOfRangeException, and keys never listed map to 0.
            comBlockIndices = new int[blockIndicesCount+1];
            for (var i = 0; i < count; i++)
            {
                var key = BitConverter.ToInt32(buffer, pos);
                pos += 4;
                var value = BitConverter.ToInt32(buffer, pos);
                pos += 4;
                comBlockIndices[key] = value;
            }
            Debug.LogErrorFormat("[RGUIDatas] UnSerializeBlockIndices，{0}, {1}, 个数：{2}", offset, size, count);
        }
        

        public static string GetString(int index)//stringBuffer开头按index存储了stringPool中每个element的[String]起始位置
        {
            // Out-of-range indices, negative ones included, give an empty string rather than
            // throwing.
            if (index < 0 || index >= stringPool.Length)
            {
                return string.Empty;
            }
            var ret = stringPool[index];
            // Empty is treated as not yet decoded, so a string that decodes to empty is decoded
            // again on every call.
            if (!string.IsNullOrEmpty(ret))
            {
                return ret;
            }

            // E.g. with 3 strings and start offsets 12, 17, 20 in a 26-byte buffer, index 1 reads
            // 3 bytes from 17 and index 2 reads the remaining 6 bytes from 20.
            var start = BitConverter.ToInt32(stringBuffer, index * 4);
            var len = 0;
            if (index == stringPool.Length - 1)//该string为最后一个String，那么长度为之后的数据长度
            {
                len = stringBuffer.Length - start;
            }
            else//该string为中间的String，那么长度为该string到下一个String起始位置的长度
            {
                var next = BitConverter.ToInt32(stringBuffer, (index + 1) * 4);
                len = next - start;
            }
            
            // Decoded with Encoding.Default, so the stored bytes must match the runtime's default
            // encoding.
            ret = Encoding.Default.GetString(stringBuffer, start, len);
            stringPool[index] = ret;
            return ret;
        }

        public static Color GetColor(int index)
        {
            // The Vector4 converts implicitly to Color as r, g, b, a = x, y, z, w; the index is
            // not range-checked.
            return float4Pool[index];
        }

        public static Vector4 GetVector4(int index)
        {
            return float4Pool[index];
        }
    }
}
