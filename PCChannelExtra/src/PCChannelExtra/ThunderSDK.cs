/*
 * Connects the game to a desktop game platform through its launcher library, which is loaded at
 * runtime; exports are resolved by name and called through marshaled delegates. Init authenticates
 * once and quits the application when the platform reports a non-platform user. It then reads the
 * user ID from the third command-line argument. Each later call (pay, heartbeat, play-game and
 * event reports) passes that stored user ID and the fixed game ID, and does nothing if the library
 * or its export cannot be found.
 */
using System;
using System.Runtime.InteropServices;

namespace PCChannelExtra
{
    public class ThunderSDK
    {
        //游戏在游戏平台是以唯一的ID标识，由游戏平台生成提供给游戏方
        const string GAME_ID = "YOUR_GAME_ID";

        #region 平台dll导出函数定义

        //平台用户鉴权函数
        //返回值： -1：未连接到平台  0：非平台用户 1：平台用户
        //参数： gameId： 游戏在游戏平台的游戏ID，userId： 游戏进程中保存的用户平台登录ID
        private delegate int UserAuthenticDelegate(IntPtr hWnd, string gameId, string userId);

        //平台充值函数 userId： 游戏进程中保存的用户平台登录ID
        private delegate int PayDelegate(string strUrl, string userId);

        //游戏状态回报函数 gameId:游戏ID   userId： 游戏进程中保存的用户平台登录ID
        private delegate void ReportHeartBeatDelegate(string gameId, string userId);

        //游戏回报进入游戏，用于登录与游戏退出统计 userId： 游戏进程中保存的用户平台登录ID
        private delegate void ReportPlayGameDelegate(string gameId, string serverId, string userId);

        /// <summary>
        /// 游戏进程敏感事件上报接口
        /// </summary>
        /// <param name="gameId">游戏ID（平台相关）</param>
        /// <param name="actionType">事件类型</param>
        /// <param name="param">扩展参数，普通文本，内容格式参照事件表格</param>
        private delegate void ReportEventDelegate(string gameId,string userId, int actionType, string param);

        #endregion

        /// <summary>
        /// Created on first access to Instance and shared by all callers, so every report call sees
        /// the user ID stored by Init.
        /// </summary>
        private static ThunderSDK instance;
        public static ThunderSDK Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ThunderSDK();
                }

                return instance;
            }
        }

        /// <summary>
        /// Set before any other work in Init, so later calls return at once even when the first
        /// call quit or found no arguments.
        /// </summary>
        private bool isInit = false;

        private string userId = "";

        public void Init()
        {
            if (isInit) return;
            isInit = true;

            var ret = UserAuthentic();
            // Only 0 ends the process; -1 (not connected to the platform) and 1 both go on to read
            // the command line.
            if (ret == 0)
            {
                UnityEngine.Application.Quit();

                return;
            }

            var args = Environment.GetCommandLineArgs();
            // args[0] is the executable path, so at least three entries are needed for args[2] to
            // exist.
            if (args.Length <= 2)
            {
                return;
            }
            // args[2] is read as a query-style list, so "a=1&userId=42" sets userId to "42".
            // Pieces that don't split into exactly two parts on '=' are skipped, and a repeated
            // userId key keeps the last value.
            var strArray = args[2].Split('&');
            foreach (var str in strArray)
            {
                var str2 = str.Split('=');
                if (str2.Length == 2)
                {
                    if (str2[0].Equals("userId"))
                    {
                        userId = str2[1];
                    }
                }
            }
        }

        /// <summary>
        /// Asks for an existing module handle first and calls LoadLibrary only when that is zero;
        /// callers treat a zero result as the library being unavailable.
        /// </summary>
        private IntPtr LoadDll()
        {
            var strDll = "XLGameLauncher.dll";
            IntPtr module = Win32APIUtil.GetModuleHandle(strDll);
            if (IntPtr.Zero == module)
            {
                module = Win32APIUtil.LoadLibrary(strDll);
            }
            return module;
        }

        public int UserAuthentic()
        {
            // Starts at 0, so a missing library or export returns the non-platform value and makes
            // Init quit.
            int ret = 0;
            IntPtr module = LoadDll();
            if (IntPtr.Zero != module)
            {
                IntPtr proAddress = Win32APIUtil.GetProcAddress(module, "XL_UserAuthentic");
                if (IntPtr.Zero != proAddress)
                {
                    var loginDelegate = (UserAuthenticDelegate)Marshal.GetDelegateForFunctionPointer(proAddress, typeof(UserAuthenticDelegate));
                    var handle = Win32APIUtil.GetProcessWnd();
                    ret = loginDelegate(handle, GAME_ID, userId);
                    // After a successful check the game window is enabled and given focus.
                    if (ret == 1)
                    {
                        Win32APIUtil.EnableWindow(handle, true);
                        Win32APIUtil.SetFocus(handle);
                    }
                }
            }
            return ret;
        }

        public void Pay(string payUrl)
        {
            var dllPtr = LoadDll();
            if (IntPtr.Zero != dllPtr)
            {
                var proAddress = Win32APIUtil.GetProcAddress(dllPtr, "XL_OpenPayUrl");
                if (IntPtr.Zero != proAddress)
                {
                    var method = (PayDelegate)Marshal.GetDelegateForFunctionPointer(proAddress, typeof(PayDelegate));
                    method(payUrl, userId);
                }
            }
        }

        /// <summary>
        /// The export is resolved again on each call; no handle or delegate is kept between calls.
        /// </summary>
        public void ReportHeartBeat()
        {
            var dllPtr = LoadDll();
            if (IntPtr.Zero != dllPtr)
            {
                var proAddress = Win32APIUtil.GetProcAddress(dllPtr, "XL_Heartbeat");
                if (IntPtr.Zero != proAddress)
                {
                    var method = (ReportHeartBeatDelegate)Marshal.GetDelegateForFunctionPointer(proAddress, typeof(ReportHeartBeatDelegate));
                    method(GAME_ID, userId);
                }
            }
        }

        public void ReportPlayGame()
        {
            var dllPtr = LoadDll();
            if (IntPtr.Zero != dllPtr)
            {
                var proAddress = Win32APIUtil.GetProcAddress(dllPtr, "XL_PlayGame");
                if (IntPtr.Zero != proAddress)
                {
                    var method = (ReportPlayGameDelegate)Marshal.GetDelegateForFunctionPointer(proAddress, typeof(ReportPlayGameDelegate));
                    // No server ID is passed; null goes to the native call.
                    method(GAME_ID, null, userId);
                }
            }
        }

        public void Report(int reportActionType, string param)
        {
            var dllPtr = LoadDll();
            if (IntPtr.Zero != dllPtr)
            {
                var proAddress = Win32APIUtil.GetProcAddress(dllPtr, "XL_Report");
                if (IntPtr.Zero != proAddress)
                {
                    var method = (ReportEventDelegate)Marshal.GetDelegateForFunctionPointer(proAddress, typeof(ReportEventDelegate));
                    method(GAME_ID,userId, reportActionType, param);
                }
            }
        }
    }
}
