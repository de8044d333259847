/*
 * Settings are parsed once into a static cache that Awake clears, so each root rereads the file.
 * Awake registers the root as a render feature and sets up the engine subsystems, the UI windows
 * and the channel SDK; Start begins the first run. A run lasts from StartGame, which clears
 * isStopped, to OnGameStop, which sets it and disposes the LuaState, so the stop sequence runs
 * once per run whichever exit path comes first. Restart and GameRealExit only raise flags that
 * Update acts on at the top of the next frame.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using LuaInterface;
using PCChannelExtra;
using SrpEngine;
using SrpEngine.WebGL;
using UnityEngine;

/// <summary>
/// The program root on the scene object "GameRoot": creates the LuaState, binds the wraps, runs
/// the Lua entry script (Main, then Update every frame and OnGameStop on exit) and drives the
/// engine-side start, per-frame and exit hooks. Settings are "key=value" lines in
/// StreamingAssets/settings.txt (lua_dir, channel, package_version, build_version, asset_version, query).
/// </summary>
public class GameRoot : MonoBehaviour, IFeature, IExecute
{
    public static GameRoot Instance { get; private set; }

    public LuaState LuaState { get { return luaState; } }

    /// <summary>
    /// Null until the first GetSetting call, and shared by all roots until an Awake clears it.
    /// </summary>
    private static Dictionary<string, string> settings;
    private static bool isCollectGraphicMem;
    /// <summary>
    /// Static and never cleared, so warnings from earlier runs appear in every later
    /// GetDebugTrackback.
    /// </summary>
    private static readonly List<string> luaWarnings = new List<string>();

    private LuaState luaState;
    private LuaFunction luaUpdate;
    private bool isRestart;
    private bool isRealExit;
    /// <summary>
    /// True until StartGame, so a GameExit before the first run does nothing.
    /// </summary>
    private bool isStopped = true;
    private string channel;
    private string smallGameLzmaName;
    private string buglyUserID;
    private Action gameBaseLzmaLoadSuccCallback;
    private FPSSampler fpsSampler;
    private GameObject loaderView;
    private GameObject loginCg;
    private readonly WebGLWasmSplitWindow wasmSplitWindow = new WebGLWasmSplitWindow();
    private readonly ProfileWindow profileWindow = new ProfileWindow();

    private static string GetSetting(string key, string defaultValue)
    {
        // Parses on first use. For the line "channel = 360" the '=' is at 8, giving key "channel"
        // and value "360". Lines with no '=' or starting with one are skipped, a later duplicate
        // key wins, and only the first '=' splits, so "query=a=b" keeps "a=b". Trim also drops a
        // trailing '\r'.
        if (null == settings)
        {
            settings = new Dictionary<string, string>();
            string text = StreamingAssets.ReadAllText("settings.txt");
            foreach (string line in (text ?? string.Empty).Split('\n'))
            {
                int i = line.IndexOf('=');
                if (i > 0) settings[line.Substring(0, i).Trim()] = line.Substring(i + 1).Trim();
            }
        }
        string value;
        // An empty value counts as missing and yields the default.
        return settings.TryGetValue(key, out value) && value.Length > 0 ? value : defaultValue;
    }

    private void Awake()
    {
        Instance = this;
        // Drops any cache left by an earlier root so this one rereads settings.txt.
        settings = null;
        channel = GetSetting("channel", string.Empty);
        Application.runInBackground = true;
        // Registers this object with Features for the main camera; OnDestroy removes it.
        Features.Instance.AddFeature(this, CameraTagFlag.MainCamera, PassEvent.BeforeEarlyDrawPass, false, null, true);
        WebGLDevice.Initialize();
        WebGLActors.Initialize();
        RGUIEngine.Initialize();
        StringPool.ReadDataInSo(Resources.Load<WebGLStringPoolSetting>("WebGLStringPoolSetting"));
        LoadRGUIDatas();
        wasmSplitWindow.Initialize(GameObject.Find("GameRoot/UILayer/WebGLWasmSplitWindow"));
        profileWindow.Initialize(GameObject.Find("GameRoot/UILayer/ProfileWindow"));
        if (GetSetting("profile_window", "0") == "1") profileWindow.Open();
        // Any other channel, including none, starts no SDK. Only 360 and 2144 have exit hooks in
        // GameExit.
        switch (channel)
        {
            case "360": QH360SDK.Instance.Init(); break;
            case "4399": SDK4399.Instance.Init(); break;
            case "2144": Msg2144Handler.Instance.Init(); break;
            case "thunder": ThunderSDK.Instance.Init(); break;
        }
        loaderView = GameObject.Find("GameRoot/UILayer/LoaderView");
        loginCg = GameObject.Find("GameRoot/UILayer/LoginCg");
    }

    // The RGUI data, when the program ships its file in the streaming-assets folder.
    private static void LoadRGUIDatas()
    {
        // Reads the whole file and hands all of it, from offset 0, to RGUIDatas after initialising
        // it.
        string path = Path.Combine(Application.streamingAssetsPath, "RGUIDatas.bytes");
        if (!File.Exists(path)) return;
        byte[] data = File.ReadAllBytes(path);
        RGUIDatas.Initialize(null);
        RGUIDatas.ReadDataInBuffer(data, 0, data.Length);
    }

    private void Start()
    {
        StartGame();
    }

    /// <summary>
    /// A new LuaState with every wrap bound, then the entry script and its Main.
    /// </summary>
    private void StartGame()
    {
        // Cleared before anything can fail, so a run whose main.lua throws is still stopped and
        // disposed by OnGameStop.
        isStopped = false;
        luaState = new LuaState();
        LuaBinder.Bind(luaState);
        string luaDir = GetSetting("lua_dir", Path.Combine(AppContext.BaseDirectory, "Lua"));
        luaState.AddSearchPath(luaDir);
        WxInputFieldKeyboard.Initialize();
        // A LuaException from the script or from Main is logged and startup goes on. Update is
        // still looked up and stays null if the script defined none, and Update skips a null
        // luaUpdate.
        try
        {
            luaState.DoFile("main.lua");
            var main = luaState.GetFunction("Main", false);
            if (null != main) main.Call();
        }
        catch (LuaException e)
        {
            Debug.LogException(e);
        }
        luaUpdate = luaState.GetFunction("Update", false);
        profileWindow.StartGame(luaState);
        // Start and stop read the same setting, so the monitor is stopped only when it was
        // started.
        if (GetSetting("lua_monitor", "0") == "1") LuaMonitor.Start();
    }

    /// <summary>
    /// Lua's OnGameStop, then every engine-side stop hook; the LuaState is closed last.
    /// </summary>
    private void OnGameStop()
    {
        // A second call in the same run returns here.
        if (isStopped) return;
        isStopped = true;
        try
        {
            // Lua is told first, before the engine-side stop hooks run.
            var stop = luaState.GetFunction("OnGameStop", false);
            if (null != stop) stop.Call();
        }
        catch (LuaException e)
        {
            Debug.LogException(e);
        }
        if (GetSetting("lua_monitor", "0") == "1") LuaMonitor.Stop();
        profileWindow.OnGameStop();
        WxInputFieldKeyboard.OnGameStop();
        MaterialMgr.Instance.OnGameStop();
        ChangeSkin.ClearCacheDic();
        EffectOrderGroup.OnGameStop();
        WebGLActors.OnGameStop();
        RGUIEngine.OnGameStop();
        RGUIPools.OnGameStop();
        // The sampler holds this run's Lua handlers; the next run's GetFPSSampler makes a new one.
        if (null != fpsSampler) DestroyImmediate(fpsSampler);
        luaUpdate = null;
        // Disposed after every hook, then nulled, so Collectgarbage and GetDebugTrackback skip it
        // until the next StartGame.
        luaState.Dispose();
        luaState = null;
    }

    private void Update()
    {
        // OnGameStop ran the OnGameStop hooks of WebGLActors and RGUIEngine, so both are
        // initialised again before the new run. The return skips this frame's other updates.
        if (isRestart)
        {
            isRestart = false;
            OnGameStop();
            WebGLActors.Initialize();
            RGUIEngine.Initialize();
            StartGame();
            return;
        }
        if (isRealExit)
        {
            isRealExit = false;
            // The OnApplicationQuit that follows Quit finds isStopped set and does nothing.
            GameExit();
            Application.Quit();
            return;
        }
        EmbedWebView.Update();
        wasmSplitWindow.Update();
        profileWindow.Update();
        MaterialMgr.Instance.Update();
        if (null != luaUpdate)
        {
            try
            {
                // Lua gets the scaled frame time. A LuaException is logged, and the next frame
                // calls Update again.
                luaUpdate.Call<float>(Time.deltaTime);
            }
            catch (LuaException e)
            {
                Debug.LogException(e);
            }
        }
    }

    private void OnApplicationQuit()
    {
        GameExit();
    }

    private void OnDestroy()
    {
        // Covers a root destroyed without quitting; after a quit, isStopped makes this call a
        // no-op.
        GameExit();
        Features.Instance.RemoveFeature(this);
        // Left alone if another root has taken over Instance.
        if (Instance == this) Instance = null;
    }

    private void GameExit()
    {
        if (isStopped) return;
        OnGameStop();
        EmbedWebView.GameExit();
        switch (channel)
        {
            case "360": QH360SDK.Instance.GameExit(); break;
            case "2144": Msg2144Handler.Instance.GameExit(); break;
        }
    }

    // The actors are culled against the main camera just before it renders.
    public void Execute(ProcessStep step, PipelineContext context)
    {
        // Every other step and every other camera is ignored.
        if (ProcessStep.CameraRenderBegin == step && context.isMainCamera)
        {
            WebGLActors.Update();
        }
    }

    public void Execute(PassEvent passEvent, PipelineContext pipelineContext)
    {
    }

    public AttributeFlag GetAttributeFlag(PipelineContext pipelineContext)
    {
        return AttributeFlag.None;
    }

    public void Collectgarbage()
    {
        // Does nothing between runs, when no LuaState exists.
        if (null != luaState) luaState.Collect();
    }

    public static bool IsUseAndroid64()
    {
        // True only for a 64-bit process (8-byte pointers) on Android.
        return Application.platform == RuntimePlatform.Android && IntPtr.Size == 8;
    }

    public static int GetPackageVersion()
    {
        int version;
        // A value that is not an integer, such as "12a", gives 0 like a missing one.
        return int.TryParse(GetSetting("package_version", "0"), out version) ? version : 0;
    }

    public static string GetBuildVersoin()
    {
        return GetSetting("build_version", Application.version);
    }

    public static string GetAssetVersion()
    {
        return GetSetting("asset_version", string.Empty);
    }

    public static string GetUpdateUrl()
    {
        return WebGLUpdateUrl.GetUpdateUrl();
    }

    public static string GetQueryContent()
    {
        return GetSetting("query", string.Empty);
    }

    public static void OnEnterGameScene()
    {
        // Each of these three methods sends one fixed event name to WebGLGameEngineEvent.
        WebGLGameEngineEvent.OnOtherEvent("EnterGameScene");
    }

    public static void OnStartRequireExtendedList()
    {
        WebGLGameEngineEvent.OnOtherEvent("StartRequireExtendedList");
    }

    public static void OnExtendedListCreateSucc()
    {
        WebGLGameEngineEvent.OnOtherEvent("ExtendedListCreateSucc");
    }

    public static void AddLuaWarning(string message, string level)
    {
        // Stored as "level: message" for GetDebugTrackback, and logged as "[Lua level] message".
        luaWarnings.Add(level + ": " + message);
        Debug.LogWarning("[Lua " + level + "] " + message);
    }

    public static void SetIsCollectGraphicMem(bool isCollect)
    {
        isCollectGraphicMem = isCollect;
    }

    // Restarts at the next frame, outside the Lua call that asked for it.
    public void Restart()
    {
        isRestart = true;
    }

    /// <summary>
    /// Drops downloaded Lua bundles that the streaming-assets folder no longer holds.
    /// </summary>
    public void PruneLuaBundles()
    {
        // Only top-level files are compared, by name. If a streaming-assets folder is gone
        // entirely, every file in its persistent copy is deleted.
        foreach (string dir in new[] { "lua", "gamelua" })
        {
            string target = Path.Combine(Application.persistentDataPath, dir);
            if (!Directory.Exists(target)) continue;
            foreach (string file in Directory.GetFiles(target))
            {
                if (!File.Exists(Path.Combine(Application.streamingAssetsPath, dir, Path.GetFileName(file))))
                    File.Delete(file);
            }
        }
    }

    // No crash-report service here: the id is only kept.
    public void SetBuglyUserID(string userID)
    {
        buglyUserID = userID;
    }

    // Stops and quits at the next frame, outside the Lua call that asked for it.
    public void GameRealExit()
    {
        isRealExit = true;
    }

    public void DestoryLoaderView()
    {
        // Destroyed once; later calls find it null.
        if (null != loaderView)
        {
            Destroy(loaderView);
            loaderView = null;
        }
    }

    public void StartPreloadLoginCg()
    {
        if (null != loginCg) loginCg.SetActive(true);
    }

    public void StopPreloadLoginCg()
    {
        if (null != loginCg) loginCg.SetActive(false);
    }

    /// <summary>
    /// Copies the files of a streaming-assets folder into the persistent data folder, one file a
    /// frame when in the background, reporting progress and then whether the folder was there.
    /// </summary>
    private IEnumerator CopyBundles(string dir, Action<float> progress, Action<bool> done, bool background)
    {
        // done(false) is reported only for a missing source folder. A failing copy throws, and
        // done is then not called.
        string source = Path.Combine(Application.streamingAssetsPath, dir);
        if (!Directory.Exists(source))
        {
            if (null != done) done(false);
            yield break;
        }
        string target = Path.Combine(Application.persistentDataPath, dir);
        Directory.CreateDirectory(target);
        string[] files = Directory.GetFiles(source);
        for (int i = 0; i < files.Length; i++)
        {
            // Existing files are overwritten. With 4 files, progress reports 0.25, 0.5, 0.75 and
            // 1.
            File.Copy(files[i], Path.Combine(target, Path.GetFileName(files[i])), true);
            if (null != progress) progress((i + 1f) / files.Length);
            if (background) yield return null;
        }
        // An empty folder still reports progress 1 once before done.
        if (null != progress && files.Length == 0) progress(1f);
        if (null != done) done(true);
    }

    private void RunCopy(string dir, Action<float> progress, Action<bool> done, bool background)
    {
        IEnumerator copy = CopyBundles(dir, progress, done, background);
        // In the foreground the iterator is run to its end here, so every callback fires before
        // RunCopy returns. In the background the callbacks fire over later frames, and Unity stops
        // the coroutine if this object is disabled or destroyed.
        if (background) StartCoroutine(copy);
        else while (copy.MoveNext()) { }
    }

    public void PreDownloadLuaBundles(Action<float> actionProgressCB, Action<bool> actionCB)
    {
        // The Pre methods copy in the background, one file a frame; the Download methods copy at
        // once.
        RunCopy("lua", actionProgressCB, actionCB, true);
    }

    public void RegisterGameBaseLzmaLoadSuccCallback(Action cb)
    {
        gameBaseLzmaLoadSuccCallback = cb;
    }

    public void SetSmallGameLzmaName(string gameLzmaName)
    {
        smallGameLzmaName = gameLzmaName;
    }

    public void DownloadLuaBundles(Action<float> actionProgressCB, Action<bool> actionCB)
    {
        // The base callback runs only after a successful copy, and after actionCB.
        RunCopy("lua", actionProgressCB, ok =>
        {
            if (null != actionCB) actionCB(ok);
            if (ok && null != gameBaseLzmaLoadSuccCallback) gameBaseLzmaLoadSuccCallback();
        }, false);
    }

    public void PreDownloadGameLuaBundles(Action<float> actionProgressCB, Action<bool> actionCB)
    {
        // A small game's own folder replaces gamelua when its name is set.
        RunCopy(string.IsNullOrEmpty(smallGameLzmaName) ? "gamelua" : smallGameLzmaName, actionProgressCB, actionCB, true);
    }

    public void DownloadGameLuaBundles(Action<float> actionProgressCB, Action<bool> actionCB)
    {
        RunCopy(string.IsNullOrEmpty(smallGameLzmaName) ? "gamelua" : smallGameLzmaName, actionProgressCB, actionCB, false);
    }

    /// <summary>
    /// Copies one scene bundle into the persistent data folder in the background.
    /// </summary>
    public void PreDownloadGameScene(int sceneId, string bundleName, string assetName)
    {
        // The copy happens within this call. A missing source returns without doing anything, and
        // any subfolders in bundleName are created.
        string source = Path.Combine(Application.streamingAssetsPath, bundleName);
        if (!File.Exists(source)) return;
        string target = Path.Combine(Application.persistentDataPath, bundleName);
        Directory.CreateDirectory(Path.GetDirectoryName(target));
        File.Copy(source, target, true);
    }

    // Bundles are read by full file path everywhere but in the web player.
    public bool RequieNeedUseFullPath()
    {
        return Application.platform != RuntimePlatform.WebGLPlayer;
    }

    public void OnWasmSplitFetchJs(string str)
    {
        wasmSplitWindow.OnFetchJs(str);
    }

    public void WarmShader(ShaderVariantCollection svc, Material mat)
    {
        // Only the collection is warmed; a null one is skipped.
        if (null != svc) svc.WarmUp();
    }

    // Graphic memory is only counted when asked for, so every config is releasable otherwise.
    public bool IsReleasableCfg(int cfg)
    {
        // With collection on, cfg -1 is not releasable and cfg 3 is; with it off, both are
        // releasable.
        return !isCollectGraphicMem || cfg >= 0;
    }

    public FPSSampler GetFPSSampler()
    {
        // Made once per run; OnGameStop destroys it, so a call after a restart adds a fresh one.
        if (null == fpsSampler) fpsSampler = gameObject.AddComponent<FPSSampler>();
        return fpsSampler;
    }

    public string GetDebugTrackback()
    {
        // Before the first run or after a stop there is no LuaState, and the trace is empty.
        var traceback = null == luaState ? null : luaState.GetFunction("debug.traceback", false);
        string trace = null == traceback ? string.Empty : traceback.Invoke<string>();
        // Warnings come first, one per line, then the trace.
        return luaWarnings.Count == 0 ? trace : string.Join("\n", luaWarnings) + "\n" + trace;
    }

    public void Req360Pay(int modelId, int extendType, string codeStr, string serverId, string extra, string attach)
    {
        // Forwards to the 360 SDK whatever channel is set.
        QH360SDK.Instance.Pay(modelId, extendType, codeStr, serverId, extra, attach);
    }

    public void Req4399Pay(string productId, int teamIdx, string orderKey, string productName)
    {
        SDK4399.Instance.Pay(productId, teamIdx, orderKey, productName);
    }

    public void Req4399Login(Action<string> callback)
    {
        SDK4399.Instance.Login(callback);
    }

    // No Steam client here: the answer is always "not signed in" (an empty ticket).
    public void SteamLogin(Action<string> callback)
    {
        if (null != callback) callback(string.Empty);
    }

    public void OnLogin()
    {
        // Forwards to the 2144 handler whatever channel is set.
        Msg2144Handler.Instance.OnLogin();
    }
}
