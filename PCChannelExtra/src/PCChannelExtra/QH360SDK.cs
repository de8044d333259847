/*
 * Wraps a native game-platform DLL through P/Invoke: it initializes the engine against this
 * process's window, reads launch parameters from it, opens payment windows and releases it on
 * exit. Init clears the saved launch arguments and schedules DelayInit on SRPScheduler; after
 * three seconds that initializes the engine, parses the parameter string into uid, skey and
 * is_adult, then schedules two window maximizations. CustomPay and Pay reuse the native pointer,
 * uid and skey gathered there, so they depend on that delayed setup. GameExit releases the pointer
 * and resets the flags so Init can run again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using System.Runtime.InteropServices;
using SrpEngine.Common;
using SrpEngine.Modules;
using Nirvana;

namespace PCChannelExtra
{
    public class QH360SDK
    {
        //一部分从背景启动器获取.
        // http://open.360.cn/wiki/pcgame/doc/index.html
        private static QH360SDK instance;

        public static QH360SDK Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new QH360SDK();
                }

                return instance;
            }
        }

        /// <summary>
        /// Native interface pointer from GameEngine_GetInterface_f; zero until TryInitSDK succeeds
        /// and again after GameExit.
        /// </summary>
        private IntPtr m_pNativeObject = IntPtr.Zero;


        /// <summary>
        /// Once nonempty, TryCalParamFromSDK returns without asking the native side again.
        /// </summary>
        private string paramStr = string.Empty;

        private string uid = string.Empty;

        private string skey = string.Empty;

        private string is_adult = string.Empty;

        private bool isInit;
        private const string gkey = "YOUR_GKEY";
        
        /// <summary>
        /// Set only when both native init and the interface lookup succeed; later TryInitSDK calls
        /// then return true at once.
        /// </summary>
        private bool sdkInitSucc = false;

        private IntPtr curHwnd = IntPtr.Zero;
        
        /// <summary>
        /// On failure it logs and returns false while sdkInitSucc stays false, so a later call
        /// repeats both native steps.
        /// </summary>
        private bool TryInitSDK()
        {
            if (this.sdkInitSucc)
            {
                return this.sdkInitSucc;
            }
            
            curHwnd = Win32APIUtil.GetProcessWnd();
            // The window handle is read just above because the native init takes it, and
            // DelayFlushWindowSize later maximizes the same curHwnd.
            bool flag = GameEngine_Init_f(QH360SDK.gkey, 2, this.curHwnd);
            if (!flag)
            {
                Debug.LogError(string.Format("GameEngine_Init_f初始化失败,bSuc:{0}", flag));
                return this.sdkInitSucc;
            }

            this.m_pNativeObject = GameEngine_GetInterface_f();
            if (this.m_pNativeObject == IntPtr.Zero)
            {
                Debug.LogError(string.Format("GameEngine_GetInterface_f初始化失败,m_pNativeObject:{0}", this.m_pNativeObject));
            }
            else
            {
                this.sdkInitSucc = true;
            }

            return this.sdkInitSucc;
        }
        

        //@note:Init函数，基本初始化
        public void Init()
        {
            if (this.isInit)
            {
                return ;
            }

            this.isInit = true;
            // Clears the key that TryCalParamFromSDK later fills, so a value from an earlier run
            // is not left behind.
            PlayerPrefs.DeleteKey("360_launch_arguments");
            SRPScheduler.Instance.RunCoroutine(this.DelayInit());
        }

        IEnumerator DelayInit()
        {
            yield return new WaitForSeconds(3.0f);
            if (this == null)
            {
                yield break;
            }

            this.TryInitSDK();
            this.TryCalParamFromSDK();
            SRPScheduler.Instance.RunCoroutine(this.DelayFlushWindowSize());
        }
        
        IEnumerator DelayFlushWindowSize()
        {
            yield return new WaitForSeconds(2.0f);
            if (this == null)
            {
                yield break;
            }

            // Maximizes twice, two and then seven seconds after this coroutine starts.
            Win32APIUtil.ShowWindow(this.curHwnd , (int) Win32APIUtil.ShowWindowEnum.ShowMaximized);
            yield return new WaitForSeconds(5.0f);
            if (this == null)
            {
                yield break;
            }
            Win32APIUtil.ShowWindow(this.curHwnd , (int) Win32APIUtil.ShowWindowEnum.ShowMaximized);
        }

        /// <summary>
        /// Converts the window RECT into position and size; e.g. Left 100 and Right 1380 give width
        /// 1280.
        /// </summary>
        private void GetWndPosAndSize(nint hwnd, out Vector2Int pos, out Vector2Int size)
        {
            var rect = new Win32APIUtil.RECT();
            Win32APIUtil.GetWindowRect(hwnd , ref rect);
            pos = new Vector2Int(rect.Left, rect.Top);
            size = new Vector2Int(rect.Right - rect.Left, rect.Bottom - rect.Top);
        }
        
        /// <summary>
        /// Moves the window to 0,0 with the given size, then forces a repaint with UpdateWindow.
        /// </summary>
        private static void SetWndPosAndSize(nint hwnd, Vector2Int pos, Vector2Int size)
        {
            Win32APIUtil.MoveWindow(hwnd , 0 , 0 , size.x , size.y , true);
            Win32APIUtil.UpdateWindow(hwnd);
        }

        /// <summary>
        /// 500问题解决 sdk使用
        /// 从sdk里取启动器参数
        /// </summary>
        private void TryCalParamFromSDK()
        {
            if (!string.IsNullOrEmpty(this.paramStr))
            {
                return ;
            }

            StringBuilder stringBuilder = null;
            // The first call, with a null buffer and size 0, is used for its return value, which
            // sets the capacity of the buffer filled by the second call.
            int num = QH360SDK.IGetGameParam_f(this.m_pNativeObject, stringBuilder , 0);
            stringBuilder = new StringBuilder(num);
            QH360SDK.IGetGameParam_f(this.m_pNativeObject, stringBuilder, num);
            this.paramStr = stringBuilder.ToString();

            // Splits on '&' then '='; e.g. "uid=7&skey=k&is_adult" gives uid "7", skey "k" and
            // is_adult empty. Pieces with more than one '=' are dropped, and TryAdd keeps the
            // first value of a repeated key.
            string[] strs = this.paramStr.Split('&');
            Dictionary<string, string> requestParam = new Dictionary<string, string>();
            foreach (string curStr in strs)
            {
                string[] itemData = curStr.Split('=');
                if (itemData.Length == 2)
                {
                    requestParam.TryAdd(itemData[0],itemData[1]);
                }
                else if (itemData.Length == 1)
                {
                    requestParam.TryAdd(itemData[0],string.Empty);
                }
            }   
            // Stores the raw string under the key Init cleared.
            PlayerPrefs.SetString("360_launch_arguments",this.paramStr);
            // A missing key sets the field to null, because TryGetValue writes the default on
            // failure.
            requestParam.TryGetValue("uid" , out this.uid);
            requestParam.TryGetValue("skey" , out this.skey);
            requestParam.TryGetValue("is_adult" , out this.is_adult);  
        }

        /// <summary>
        /// Every import uses stdcall, and each entry point after GameEngine_GetInterface_f takes
        /// that call's returned pointer as its first argument.
        /// </summary>
        [DllImport("360GameEngine.dll", EntryPoint = "GameEngine_Init_f", CallingConvention = CallingConvention.StdCall)]
        public static extern bool GameEngine_Init_f(string chGkey, int gType, System.IntPtr hWndGameHwnd);

        [DllImport("360GameEngine.dll", EntryPoint = "GameEngine_GetInterface_f", CallingConvention = CallingConvention.StdCall)]
        public static extern System.IntPtr GameEngine_GetInterface_f();

        [DllImport("360GameEngine.dll", EntryPoint = "IGetGameParam_f", CallingConvention = CallingConvention.StdCall)]
        public static extern int IGetGameParam_f(IntPtr ge, StringBuilder chParam, int iSize);

        [DllImport("360GameEngine.dll", EntryPoint = "IGetGameParamByKey_f", CallingConvention = CallingConvention.StdCall)]
        public static extern int IGetGameParamByKey_f(IntPtr ge, string chKey, StringBuilder chParam, int iSize);

        [DllImport("360GameEngine.dll", EntryPoint = "BShowIapPayWnd_f", CallingConvention = CallingConvention.StdCall)]
        public static extern bool BShowIapPayWnd_f(IntPtr ge, string chUserID, string chSkey, string chAmount);

        [DllImport("360GameEngine.dll", EntryPoint = "BShowMiniPayWnd_f", CallingConvention = CallingConvention.StdCall)]
        public static extern bool BShowMiniPayWnd_f(IntPtr ge, string chUserID, string chSkey, string chAmount,
            string chRid, string chPid, string strExtscp, string strPayKey);

        [DllImport("360GameEngine.dll", EntryPoint = "BShowMiniPayWndSales_f", CallingConvention = CallingConvention.StdCall)]
        public static extern bool BShowMiniPayWndSales_f(IntPtr ge, string chUserID, string chSkey, string chAmount,
            string chRid, string chPid, string strExtscp, string strPayKey);
        
        [DllImport("360GameEngine.dll", EntryPoint = "BSetPayWndSize_f", CallingConvention = CallingConvention.StdCall)]
        public static extern bool BSetPayWndSize_f(System.IntPtr ge ,int w, int h);
        
        
        [DllImport("360GameEngine.dll", EntryPoint = "GameEngine_Release_f", CallingConvention = CallingConvention.StdCall)]
        public static extern bool GameEngine_Release_f(IntPtr ge);

        /// <summary>
        /// 一般适用于SDK内部申购能力，【也就是SDK自己处理后同步支付中心；不推荐】
        /// chAmount   int，传入的金额为整数，以金币为单位，【1元=10金币 】，传入值最大 600000000，（合计6亿金币，200万元）
        /// QH360_GE_ID * lpGE
        /// </summary>
        public void CustomPay(int chAmount , string customSkey = "")
        {
            // A null or empty customSkey falls back to the skey read from the launch parameters;
            // the amount goes to native code as its decimal string, e.g. 100 becomes "100".
            if (string.IsNullOrEmpty(customSkey))
            {
                customSkey = this.skey;
            }        
            QH360SDK.BShowIapPayWnd_f(this.m_pNativeObject , this.uid , customSkey , chAmount.ToString());
        }
        
        
        /// <summary>
        /// 需要在支付接口里设置公共参数svr=html5_ru
        /// </summary>
        public void Pay( int chAmount, int roleId , string order_id , string strPayKey , string strExtscp , string customSkey = "")
        {
            // Same skey fallback as CustomPay; uid and the native pointer also come from the
            // delayed setup.
            if (string.IsNullOrEmpty(customSkey))
            {
                customSkey = this.skey;
            }   
            QH360SDK.BShowMiniPayWnd_f( this.m_pNativeObject, this.uid, customSkey, chAmount.ToString(), roleId.ToString() ,(chAmount).ToString(), order_id , strPayKey );
        }

        //退出游戏时调用360SDK的退出方法
        public void GameExit()
        {
            // Resetting isInit and sdkInitSucc lets a later Init run the whole delayed setup
            // again, but paramStr, uid and skey are kept, so TryCalParamFromSDK then skips
            // reparsing.
            QH360SDK.GameEngine_Release_f(this.m_pNativeObject);
            this.isInit = false;
            this.sdkInitSucc = false;
            this.curHwnd = System.IntPtr.Zero;
            this.m_pNativeObject = System.IntPtr.Zero;
        }

        /// <summary>
        /// Scans every argument for "hWndParent=N" or "-parent=N" and returns the first whose value
        /// parses as an int, e.g. "-parent=4660" gives handle 4660; with no match it returns zero.
        /// </summary>
        public IntPtr GetParentHandle()
        {
            String[] argvs = System.Environment.GetCommandLineArgs();
            if (argvs.Length > 0)
            {
                for (int i = 0; i < argvs.Length; i++)
                {
                    String[] keyValue = argvs[i].Split('=');
                    if (keyValue.Length == 2)
                    {
                        if (keyValue[0] == "hWndParent" || keyValue[0] == "-parent")
                        {
                            int value;
                            if (int.TryParse(keyValue[1], out value))
                            {
                                return (IntPtr)value;
                            }
                        }
                    }
                }
            }
            else
            {
                return IntPtr.Zero;
            }
            return IntPtr.Zero;
        }
    }
}
