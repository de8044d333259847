/*
 * Decodes the serialized shadow records from a byte buffer into a static array that is read by
 * index. Each call replaces the array that the previous call built.
 */
using System;
using UnityEngine;

namespace SrpEngine.WebGL
{
    public class RGUIShadowDatas
    {
        public static void ReadBuffer(int count, byte[] buffer, int offset)
        {
            // Each record is 14 bytes (4+4+4+1+1), read in BitConverter's machine byte order; with
            // offset 0, record 2 starts at byte 28.
            int readIndex = offset;
            datas = new ShadowItem[count];
            for (int i = 0; i < count; i++)
            {
                ShadowItem shadowItem;
                shadowItem.colorId = BitConverter.ToInt32(buffer, readIndex); readIndex += 4;
                shadowItem.effectDistanceX = BitConverter.ToSingle(buffer, readIndex); readIndex += 4;
                shadowItem.effectDistanceY = BitConverter.ToSingle(buffer, readIndex); readIndex += 4;
                shadowItem.useGraphicAlpha = buffer[readIndex]; readIndex++;
                shadowItem.isOutline = buffer[readIndex]; readIndex++;
                datas[i] = shadowItem;
            }
            Debug.LogErrorFormat("[RGUIShadowDatas] ReadBuffer，{0},  个数：{1}", offset, count);
        }

        public static ShadowItem GetItem(int index)
        {
            // The index must be below the count passed to the last ReadBuffer call.
            return datas[index];
        }
        public struct ShadowItem
        {
            public int colorId;
            public float effectDistanceX;
            public float effectDistanceY;
            public byte useGraphicAlpha;
            public byte isOutline;
        }

        private static ShadowItem[] datas;
    }
}
