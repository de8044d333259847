/*
 * Unpacks each mask's show-graphic flag from a byte buffer into a static array indexed by mask
 * record.
 */
using System;
using UnityEngine;

namespace SrpEngine.WebGL
{
    public class RGUIMaskDatas
    {
        /// <summary>
        /// Reads count 1-byte records from offset: the show mask graphic flag.
        /// </summary>
        public static void ReadBuffer(int count, byte[] buffer, int offset)
        {
            // Record i is the single byte at offset plus i.
            int readIndex = offset;
            // A later call replaces the table.
            datas = new MaskItem[count];
            for (int i = 0; i < count; i++)
            {
                MaskItem maskItem;
                maskItem.showMaskGraphic = buffer[readIndex]; readIndex++;
                datas[i] = maskItem;
            }
            Debug.LogErrorFormat("[RGUIMaskDatas] ReadBuffer，{0},  个数：{1}", offset, count);
        }

        public static MaskItem GetItem(int index)
        {
            // Reading before ReadBuffer has run throws, as the array is still null.
            return datas[index];
        }

        public struct MaskItem
        {
            public byte showMaskGraphic;
        }

        private static MaskItem[] datas;
    }
}
