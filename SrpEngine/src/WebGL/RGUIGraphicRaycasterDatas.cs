/*
 * Static table of raycaster items: ReadBuffer allocates count slots and logs offset and count, and
 * GetItem indexes it, so ReadBuffer must run first.
 */
using UnityEngine;

namespace SrpEngine.WebGL
{
    public partial class RGUIGraphicRaycasterDatas
    {
        private static GraphicRaycasterItem[] datas;

        public static void ReadBuffer(int count, byte[] buffer, int offset)
        {
            datas = new GraphicRaycasterItem[count];
            Debug.LogErrorFormat("[RGUIGraphicRaycasterDatas] ReadBuffer，{0},  个数：{1}", offset, count);
        }

        public static GraphicRaycasterItem GetItem(int index)
        {
            return datas[index];
        }
    }
}
