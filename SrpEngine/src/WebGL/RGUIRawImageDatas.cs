/*
 * Decodes the serialized raw image records from a byte buffer into a static array that
 * RGUIRawImage.ReadInPool reads by index. Each call replaces the array that the previous call
 * built.
 */
using System;
using UnityEngine;

namespace SrpEngine.WebGL
{
    public class RGUIRawImageDatas
    {
        public static void ReadBuffer(int count, byte[] buffer, int offset)
        {
            // Each record is 15 bytes (4+4+2+2+1+1+1), read in BitConverter's machine byte order;
            // with offset 100, record 1 starts at byte 115.
            int readIndex = offset;
            datas = new RawImageItem[count];
            for (int i = 0; i < count; i++)
            {
                RawImageItem rawImageItem;
                rawImageItem.abNameStrId = BitConverter.ToInt32(buffer, readIndex); readIndex += 4;
                rawImageItem.assetNameStrId = BitConverter.ToInt32(buffer, readIndex); readIndex += 4;
                rawImageItem.colorIndex = BitConverter.ToInt16(buffer, readIndex); readIndex += 2;
                rawImageItem.materialIndex = BitConverter.ToInt16(buffer, readIndex); readIndex += 2;
                rawImageItem.maskable = buffer[readIndex]; readIndex++;
                rawImageItem.maskStencilable = buffer[readIndex]; readIndex++;
                rawImageItem.raycastTarget = buffer[readIndex]; readIndex++;
                datas[i] = rawImageItem;
            }
            Debug.LogErrorFormat("[RGUIRawImageDatas] UnSerializeRawImagePool，{0},  个数：{1}", offset, count);
        }

        public static RawImageItem GetItem(int index)
        {
            // The index must be below the count passed to the last ReadBuffer call.
            return datas[index];
        }
        public struct RawImageItem
        {
            public int abNameStrId;
            public int assetNameStrId;
            public short colorIndex;
            public short materialIndex;
            public byte maskable;
            public byte maskStencilable;
            public byte raycastTarget;
        }

        public static RawImageItem[] datas;
    }
}
