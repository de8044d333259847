/*
 * Reads a target window handle and a user token from the second command-line argument, then sends
 * login and exit notifications to that window through Win32APIUtil. Init must run first: it
 * captures this process's window handle and parses the argument. OnLogin and GameExit send only
 * when both handles are nonzero.
 */
using System;
using UnityEngine;
using SrpEngine.Common;
using SrpEngine.Modules;
using Nirvana;

namespace PCChannelExtra
{
    class Msg2144Handler
    {
        private static Msg2144Handler instance;

        public static Msg2144Handler Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new Msg2144Handler();
                }
 
                return instance;
            }
        }

        /// <summary>
        /// Makes repeated Init calls return at once, so the arguments are parsed only on the first
        /// call.
        /// </summary>
        private bool isInit;
     
        public void Init()
        {
            if (this.isInit)
            {
                return;
            }

            this.isInit = true;
            hwnd = Win32APIUtil.GetProcessWnd();
            mallHwnd = System.IntPtr.Zero;
            var args = System.Environment.GetCommandLineArgs();
            var argCount = args.Length;
            for (var i = 0; i < argCount; ++i)
            {
                // Each argument is logged, but any argument containing "token=" is written as ***
                // instead.
                Debug.Log("Msg2144Handler GetCommandLineArgs " + (args[i] != null && args[i].Contains("token=") ? "***" : args[i]));
            }

            if (argCount < 2)
            {
                Debug.Log("命令行参数缺失");
                return;
            }

            // args[1] is read as semicolon-separated key=value pairs; e.g. "winid=1234;token=abc"
            // gives mallHwnd 1234 and curUserToken "abc". Pieces without exactly one '=' are
            // skipped, and a winid that fails Int32.TryParse leaves mallHwnd at zero.
            var data = args[1].Split(';');
            foreach (string curStr in data)
            {
                string[] itemData = curStr.Split('=');
                if (itemData.Length != 2)
                {
                    continue;
                }
                
                if (itemData[0] == "winid")
                {
                    int winid = 0;
                    if (System.Int32.TryParse(itemData[1],out winid))
                    {
                        mallHwnd = (System.IntPtr)winid;
                    }
                }
                else if (itemData[0] == "token")
                {
                    curUserToken = itemData[1];
                }
            }   
        }

        private nint hwnd;
        /// <summary>
        /// Stays zero unless a winid parsed, and zero turns both sends into no-ops.
        /// </summary>
        private nint mallHwnd;

        private string curUserToken;
    
        public void OnLogin()
        {
            if(this.mallHwnd != System.IntPtr.Zero && hwnd != System.IntPtr.Zero)
            {
                Win32APIUtil.OnSendMessageLogin(mallHwnd, hwnd, curUserToken);
            }
        }

        // 发送退出游戏的消息
        public void GameExit()
        {
            if (this.mallHwnd != System.IntPtr.Zero && hwnd != System.IntPtr.Zero)
            {
                // The exit message carries an empty string where the login message carries the
                // token.
                Win32APIUtil.OnSendMessageExit(mallHwnd , hwnd , "");
            }
        }
        
    }
}
