/*
 * Runs a single embedded web view window and a UI overlay that carries its close button, with all
 * state held in static fields. Open creates the view host under GameRoot/UILayer on first use,
 * navigates, stores the layout request, builds the overlay once and lays everything out. Update
 * must then be called repeatedly so that the window size and close-button position follow the
 * screen. Completed navigations pass their URLs to the AddListener callback. The close button runs
 * CloseCheck, which asks the AddCloseListener callback before Close tears down the view, the
 * overlay, the host and both callbacks.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Nirvana;
using LuaInterface;
using ICODES.STUDIO.WWebView;

public static class EmbedWebView
{
    /// <summary>
    /// Margins plus size passed to Open; Width and Height are at the 1334x768 reference and are
    /// scaled when IsChangeScreenSize is set.
    /// </summary>
    public struct WebSizeParam
    {
        public int Left { set; get; }
        public int Top { set; get; }
        public int Right { set; get; }
        public int Bottom { set; get; }
        public int Width { set; get; }
        public int Height { set; get; }
        public bool IsChangeScreenSize { set; get; }

        public WebSizeParam(int left, int top, int right, int bottom, int width, int height, bool isChangeScreenSize) 
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
            Width = width;
            Height = height;
            IsChangeScreenSize = isChangeScreenSize;
        }
    }


    private static WWebView webView;
    private static GameObject webViewObj;
    private static GameObject overlayObj;
    private static GameObject closeBtnObj;
    private static Action<string> OnCallBack;
    private static Func<bool> CloseCallBack;
    private static WebSizeParam webSizeParam;

    /// <summary>
    /// Last applied values, so OnResize only pushes changes; DisableWebView zeroes them so a
    /// reopened view is laid out again.
    /// </summary>
    private static int oldWebWidth;
    private static int oldWebHeight;
    private static int oldCloseBtnPosX;
    private static int oldCloseBtnPosY;

    private static void OnResize()
    {
        int newWidth = 0;
        int newHeight = 0;

        float rateX = Screen.width / 1334f;
        float rateY = Screen.height / 768f;

        if (webView != null)
        {
            // Min keeps the aspect ratio and fits both axes: on 1920x1080, rateX ≈ 1.439 and rateY
            // = 1.40625, so a width of 800 becomes 1125.
            float rate = webSizeParam.IsChangeScreenSize ? Mathf.Min(rateX, rateY) : 1f;
            newWidth = (int)(webSizeParam.Width * rate);
            newHeight = (int)(webSizeParam.Height * rate);

            if (newWidth != oldWebWidth || newHeight != oldWebHeight)
            {
                oldWebWidth = newWidth;
                oldWebHeight = newHeight;
                webView.SetWindowLayout(webSizeParam.Left, webSizeParam.Top, webSizeParam.Right, webSizeParam.Bottom, newWidth, newHeight);
            }
        }

        // With no web view, newWidth and newHeight stay 0 and the button sits only half its own
        // size from the anchor.
        if (overlayObj != null && closeBtnObj != null)
        {
            RectTransform overlayRectTransform = overlayObj.GetComponent<RectTransform>();
            RectTransform closeBtnRectTransform = closeBtnObj.GetComponent<RectTransform>();
            
            float yRate = overlayRectTransform.rect.height / 768f;
            // newWidth / 2 is integer division; the pixel half-width is turned back into reference
            // units and half the button width is added. For example, 1125 gives 562, then 562 /
            // 1.439 ≈ 390, plus 30 for a 60-wide button, which is 420.
            int closeBtnPosX = (int)(newWidth / 2 / rateX + closeBtnRectTransform.rect.width / 2f);
            // Y is also scaled by the overlay's rect height relative to 768.
            int closeBtnPosY = (int)(newHeight / 2 / rateY * yRate + closeBtnRectTransform.rect.height / 2f);
            
            if (closeBtnPosX != oldCloseBtnPosX || closeBtnPosY != oldCloseBtnPosY)
            {
                oldCloseBtnPosX = closeBtnPosX;
                oldCloseBtnPosY = closeBtnPosY;
                closeBtnRectTransform.anchoredPosition = new Vector2(closeBtnPosX, closeBtnPosY);
            }
        }
    }

    private static void OnStartNavigation(WWebView webView,string url)
    {
        // Blank-page navigations are not reported to the listener.
        if (OnCallBack != null && !url.Contains("about:blank"))
        {
            OnCallBack(url);
        }
    }

    [NoToLua]
	public static void Update()
	{
		OnResize();
	}

    public static void AddListener(Action<string> onCallBack)
    {
        OnCallBack = onCallBack;
    }

    public static void AddCloseListener(Func<bool> closeCallBack = null)
    {
        CloseCallBack = closeCallBack;
    }

    [NoToLua]
    public static void ShowTip(string tips)
    {
        if (webView != null)
        {
            webView.EvaluateJavaScript(tips);
        }
    }

    [NoToLua]
    public static void DisableWebView()
    { 
        if (webView != null)
        {
            // Unsubscribe before Destroy so the handler is not attached to a dead view.
            webView.OnNavigationCompleted -= OnStartNavigation;
            webView.Destroy();
            webView = null;
        }
                
        if (overlayObj != null)
        {
            MonoBehaviour.Destroy(overlayObj);
            overlayObj = null;
            closeBtnObj = null;

            oldWebWidth = 0;
            oldWebHeight = 0;
            oldCloseBtnPosX = 0;
            oldCloseBtnPosY = 0;
        }
    }

    [NoToLua]
    public static void GameExit()
    {
        WWebViewSystem.GameExit();
    }

    [NoToLua]
    public static void CloseCheck()
    {
        bool canClose = true;
        // With no close callback registered, closing always proceeds.
        if (CloseCallBack != null)
        {
            canClose = CloseCallBack();
        }

        if (canClose)
        {
            Close();
        }
    }

    public static void Close()
    {
        // DisableWebView leaves the host object and callbacks in place; Close removes those too.
        DisableWebView();

        if (null != webViewObj)
        {
            MonoBehaviour.Destroy(webViewObj);
            webViewObj = null;
        }
        
        CloseCallBack = null;
        OnCallBack = null;
    }

    public static void Open(string url, int left, int top, int right, int bottom, int width, int height, bool isChangeScreenSize = true)
    {
        if (webView == null)
        {
            if (webViewObj == null)
            {
                // GameRoot/UILayer must exist the first time Open runs.
                GameObject root = GameObject.Find("GameRoot/UILayer");
                webViewObj = new GameObject("EmbedWebView");
                webViewObj.transform.SetParent(root.transform);
            }

            webView = webViewObj.GetComponent<WWebView>() ?? webViewObj.AddComponent<WWebView>();
            // Subscribed once per created view; DisableWebView removes it again.
            webView.OnNavigationCompleted += OnStartNavigation;
        }

        // Calling Open while a view exists only navigates and replaces the stored layout.
        webView.Navigate(url);
        
		webSizeParam = new WebSizeParam(left, top, right, bottom, width, height, isChangeScreenSize);

		// The overlay is built once, so repeated Open calls do not stack click listeners.
		if (overlayObj == null)
		{
		    GameObject root = GameObject.Find("GameRoot/UILayer");

             var overlayPrefab = Resources.Load<GameObject>(
                 "prefabs/embedwebview/EmbedWebViewOverlay");
             overlayObj = MonoBehaviour.Instantiate(overlayPrefab);
             overlayObj.transform.SetParent(root.transform);

            closeBtnObj = overlayObj.GetComponent<UINameTable>().Find("CloseBtn");
            closeBtnObj.GetComponent<Button>().onClick.AddListener(delegate () {
                CloseCheck();
            });
        }
        
        // Lays out at once rather than waiting for the next Update.
        OnResize();
    }

    public static void SetCloseBtnEnabled(bool isEnable)
    {
        if (closeBtnObj != null)
        {
            // Only the Image is toggled; the Button and its listener are left as they are.
            closeBtnObj.GetComponent<Image>().enabled = isEnable;
        }
    }

}
