/*
 * Allocates one default RectMask2D record for each count without reading the buffer, so GetItem
 * returns default values.
 */
using UnityEngine;

namespace SrpEngine.WebGL
{
    public partial class RGUIRectMask2DDatas
    {
        public static void ReadBuffer(int count, byte[] buffer, int offset)
        {
            datas = new RectMask2DItem[count];
            Debug.LogErrorFormat("[RGUIRectMask2DDatas] ReadBuffer，{0},  个数：{1}", offset, count);
        }

        public static RectMask2DItem GetItem(int index)
        {
            return datas[index];
        }
        private static RectMask2DItem[] datas;
    }
}
