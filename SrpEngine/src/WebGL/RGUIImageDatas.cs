/*
 * Parses image records from a binary buffer into a static table and returns them by index. Each
 * record is 16 bytes: two Int32 ids, two Int16 indices and four single-byte fields.
 */
using System;
using UnityEngine;



using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


namespace SrpEngine.WebGL
{
    public class RGUIImageDatas
    {
        public struct ImageItem
        {
            public int abNameStrId;
          
            public int assetNameStrId;

            public short colorIndex;
            public short materialIndex;



            public byte useAliasAtlasType;


            public byte maskable;
            public byte maskStencilable;

            public byte raycastTarget;
        }


        /// <summary>
        /// Replaced by every ReadBuffer call, and null until the first one.
        /// </summary>
        static ImageItem[] datas;

        /// <summary>
        /// Record i starts at offset + 16·i, so count 3 at offset 0 reads bytes 0 to 47, in the
        /// machine's byte order.
        /// </summary>
        public static void ReadBuffer(int count,byte[] buffer,int offset)
        {
            var po = offset;
            datas = new ImageItem[count];
            for(int i = 0; i < count; ++i)
            {
                ImageItem data = new ImageItem();

                data.abNameStrId = BitConverter.ToInt32(buffer, po);
                po += 4;

         

                data.assetNameStrId = BitConverter.ToInt32(buffer, po);
                po += 4;

          

                data.colorIndex = BitConverter.ToInt16(buffer, po);
                po += 2;

                data.materialIndex = BitConverter.ToInt16(buffer, po);
                po += 2;



                data.useAliasAtlasType = buffer[po];
                po++;

                data.maskable =  buffer[po];
                po ++;

                data.maskStencilable = buffer[po];
                po++;

                data.raycastTarget = buffer[po];
                po++;


                datas[i] = data;


            }
            // Reports the starting offset and the record count through the error log after
            // parsing.
            Debug.LogErrorFormat("[RGUIImageDatas] ReadBuffer，{0},  个数：{1}", offset, count);
        }

        /// <summary>
        /// index must be below the last count read, or the array access throws.
        /// </summary>
        public static ImageItem GetItem(int index)
        {
            return datas[index];
        }
    }
}
