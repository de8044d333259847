/*
 * Editor-creatable asset holding a list of resource entries, each with path, guid, level and flag
 * fields, along with a collection switch and a role-level limit shown in the Inspector through
 * tooltips.
 */
using System;
using System.Collections.Generic;
using UnityEngine.Networking;
using Nirvana;
using UnityEngine;

namespace SrpEngine.WebGL
{
    [CreateAssetMenu(menuName = "SrpEngine/WebGL/WebGLXinshouAssets")]
    public class WebGLXinshouAssets : ScriptableObject
    {
        [Tooltip("是否开启收集")]
        public bool isUseCollect = false;
        [Tooltip("只收集该等级内的AB")]
        public int xinshouRoleLevel = 20;
        [Tooltip("新手期的资源")]
        public List<AssetItem> assetList = new List<AssetItem>();
        //编辑器加载玩再执行
        private Dictionary<string, AssetItem> assetDic = new Dictionary<string, AssetItem>();

        /// <summary>
        /// Serializable so Unity stores each entry inline in assetList and shows it in the
        /// Inspector.
        /// </summary>
        [System.Serializable]
        public class AssetItem
        {
            public string                    path;
            public string                    guid;
            public bool                      chuangjue; //0:否, 1:是
            public int                       profFlag;  //0~70按位表示0:否, 1:是
            public int                       sexFlag;   //0:女, 1:男


            public int                       level;
        }
    }
}
