/*
 * Decodes the DirectionLayoutGroup part of the component data into a static array that
 * RGUIDirectionLayoutGroup reads by pool index. Each item is a packed 14-byte record: int32
 * padding Vector4 id, float spacing, alignment byte, int32 flag bits, vertical byte.
 */
using System;
using UnityEngine;

namespace SrpEngine.WebGL
{
    public class RGUIDirectionLayoutGroupDatas
    {
        public struct DirectionLayoutGroupItem
        {
            public     int    paddingVecId;
            public     float  spacing;
            public     byte   childAlignment;
            public     int    booFlag;
            public     byte   isVertical;
        }

        private static DirectionLayoutGroupItem[]                  datas;

        public static void ReadBuffer(int count, byte[] buffer, int offset)
        {
            var pos = offset;
            // Each call replaces the whole array, so indices from an earlier load no longer apply.
            datas = new DirectionLayoutGroupItem[count];
            for (var i = 0; i < count; i++)
            {
                DirectionLayoutGroupItem item;
                item.paddingVecId = BitConverter.ToInt32(buffer, pos);
                pos += 4;
                item.spacing = BitConverter.ToSingle(buffer, pos);
                pos += 4;
                item.childAlignment = buffer[pos];
                pos++;
                item.booFlag = BitConverter.ToInt32(buffer, pos);
                pos += 4;
                item.isVertical = buffer[pos];
                pos++;
                datas[i] = item;
            }
            Debug.LogErrorFormat("[RGUIVerticalLayoutGroupDatas] ReadBuffer，{0},  个数：{1}", offset, count);
        }

        public static DirectionLayoutGroupItem GetItem(int index)
        {
            return datas[index];
        }
    }
}
