/*
 * Wraps a native PC SDK library through P/Invoke, with a single lazily created instance. Init
 * passes an app key and the current process id to the library. Login and Pay hand it managed
 * delegates that it calls back with a login string or a pay result code. Those delegates are kept
 * in static fields.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;
using PCChannelExtra;

public class SDK4399
{
	public void Init()
	{
        Debug.LogError("[SDK4399] InitZzMGSDK");
        SDK4399.InitZzMGSDK("YOUR_APP_KEY");
        Debug.LogError("[SDK4399] SetGameProcessId");
        SDK4399.SetGameProcessId(Win32APIUtil.GetCurrentProcessId());
	}

	public void Login(Action<string> callback)
	{
        Debug.LogError("[SDK4399] Login");
        // The delegate is kept in a static field so it stays reachable while native code holds its
        // function pointer. A local could be garbage-collected before the callback fires. Each
        // Login call replaces the previous one.
        SDK4399.loginCallback = delegate(string loginParam)
        {
            Debug.LogError("[SDK4399] Login callback received");
            if (callback != null)
            {
                callback(loginParam);
            }
        };
        SDK4399.DoMGLogin(SDK4399.loginCallback);
	}

	public void Pay(string goodsName, int money, string server, string mark)
	{
		// The struct goes to native code with its strings marshalled as UTF-16, because the struct
		// and DoMGPay both declare CharSet.Unicode.
		SDK4399.MGPayInfo mgpayInfo = default(SDK4399.MGPayInfo);
		mgpayInfo.goodsName = goodsName;
		mgpayInfo.money = money;
		mgpayInfo.server = server;
		mgpayInfo.mark = mark;
        Debug.LogError(string.Format("[4399DoMGPay] goodsName:{0} money:{1} server:{2} mark:{3}", new object[]
		{
			goodsName,
			money,
			server,
			mark
		}));
        // Kept static for the same reason as the login delegate; this one only logs the result
        // code.
        SDK4399.payCallback = delegate(int code)
        {
            Debug.LogError(string.Format("[4399DoMGPay] callback code:{0}", code));
        };
        SDK4399.DoMGPay(ref mgpayInfo, SDK4399.payCallback);
	}

	public static SDK4399 Instance
	{
		get
		{
			// Created on first access and reused after that.
			if (SDK4399.instance == null)
			{
				SDK4399.instance = new SDK4399();
			}
			return SDK4399.instance;
		}
	}

	[DllImport("PC4399SDK", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	public static extern int InitZzMGSDK(string appKey);

	[DllImport("PC4399SDK", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	public static extern void SetGameProcessId(uint dwGameProcessId);

	[DllImport("PC4399SDK", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	public static extern void DoMGLogin(SDK4399.LoginCallback callback);

	[DllImport("PC4399SDK", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	public static extern void DoMGPay(ref SDK4399.MGPayInfo payInfo, SDK4399.PayResultCallBack callback);

	[DllImport("PC4399SDK", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	public static extern string GetMGVersion();

	private static SDK4399 instance;

	private static SDK4399.LoginCallback loginCallback;

	private static SDK4399.PayResultCallBack payCallback;

	[UnmanagedFunctionPointer(CallingConvention.StdCall)]
	public delegate void PayResultCallBack(int code);

	/// <summary>
	/// Sequential layout sends the fields in their declared order, so reordering them changes what
	/// the native side reads.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public struct MGPayInfo
	{
		public string goodsName;

		public int money;

		public string server;

		public string mark;
	}

	[UnmanagedFunctionPointer(CallingConvention.StdCall)]
	public delegate void LoginCallback(string str);
}
