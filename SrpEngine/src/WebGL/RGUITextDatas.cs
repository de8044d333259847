/*
 * Holds the text component records decoded from a packed binary pool, which are looked up by
 * index. ReadBuffer replaces the whole table each time it runs, so GetItem returns data only after
 * it has run.
 */
using System;
using UnityEngine;
using AOT;

namespace SrpEngine.WebGL
{
    public class RGUITextDatas
    {
        static TextItem[] datas;

        /// <summary>
        /// Each record is 13 bytes, read in field order: an int32 string id, three int16 indices
        /// (font data, color, material), then three one-byte flags. Record i starts at offset +
        /// 13*i.
        /// </summary>
        public static void ReadBuffer(int count, byte[] buffer, int offset)
        {
            var pos = offset;
            datas = new TextItem[count];
            for (int i = 0; i < count; i++)
            {
                var item = new TextItem();
                item.textStrId = BitConverter.ToInt32(buffer, pos);
                pos += 4;
                item.fontDataIndex = BitConverter.ToInt16(buffer, pos);
                pos += 2;
                item.colorIndex = BitConverter.ToInt16(buffer, pos);
                pos += 2;
                item.materialIndex = BitConverter.ToInt16(buffer, pos);
                pos += 2;
                item.maskable = buffer[pos];
                ++pos;
                item.maskStencilable = buffer[pos];
                ++pos;
                item.raycastTarget = buffer[pos];
                ++pos;

                datas[i] = item;
            }

            Debug.LogErrorFormat("[RGUIDatas] UnSerializeTextPool，{0},  个数：{1}", offset, count);
        }

        public static TextItem GetItem(int index)
        {
            return datas[index];
        }

        public struct TextItem
        {
            public int textStrId;
            public short fontDataIndex;
            public short colorIndex;
            public short materialIndex;
            public byte maskable;
            public byte maskStencilable;
            public byte raycastTarget;
        }
    }
}
