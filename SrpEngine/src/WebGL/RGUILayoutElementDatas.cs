/*
 * Unpacks layout element settings from a byte buffer into a static array that RGUILayoutElement
 * reads by index.
 */
using System;
using UnityEngine;

namespace SrpEngine.WebGL
{
    public class RGUILayoutElementDatas
    {
        /// <summary>
        /// Reads count 25-byte records from offset: an ignore flag byte, then min, preferred and
        /// flexible width and height as floats (-1 means not set).
        /// </summary>
        public static void ReadBuffer(int count, byte[] buffer, int offset)
        {
            // Record i starts at offset plus 25 times i, so record 2 begins 50 bytes in.
            int readIndex = offset;
            // Each call replaces the whole table.
            datas = new LayoutElementItem[count];
            for (int i = 0; i < count; i++)
            {
                LayoutElementItem item;
                item.ignoreLayout = buffer[readIndex]; readIndex++;
                // BitConverter reads the floats in the machine's byte order.
                item.minWidth = BitConverter.ToSingle(buffer, readIndex); readIndex += 4;
                item.minHeight = BitConverter.ToSingle(buffer, readIndex); readIndex += 4;
                item.preferredWidth = BitConverter.ToSingle(buffer, readIndex); readIndex += 4;
                item.preferredHeight = BitConverter.ToSingle(buffer, readIndex); readIndex += 4;
                item.flexibleWidth = BitConverter.ToSingle(buffer, readIndex); readIndex += 4;
                item.flexibleHeight = BitConverter.ToSingle(buffer, readIndex); readIndex += 4;
                datas[i] = item;
            }
            // Reports the start offset and the record count through Unity's error log.
            Debug.LogErrorFormat("[RGUILayoutElementDatas] ReadBuffer，{0},  个数：{1}", offset, count);
        }

        public static LayoutElementItem GetItem(int index)
        {
            // Returns a copy of the record, since it is a struct; an index outside 0 to count
            // minus 1 throws.
            return datas[index];
        }

        public struct LayoutElementItem
        {
            public byte ignoreLayout;
            public float minWidth;
            public float minHeight;
            public float preferredWidth;
            public float preferredHeight;
            public float flexibleWidth;
            public float flexibleHeight;
        }

        private static LayoutElementItem[] datas;
    }
}
