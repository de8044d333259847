/*
 * Drives an in-game WebGL profiling panel. Initialize stores the window root, and Open builds the
 * UI and wires the WebGLProfiles hooks. Open creates one button per profile type by cloning a
 * template, and indexes each ProfileItem by name. StartGame, Update and OnGameStop do nothing
 * unless Open has succeeded, so Open must run first. StartGame installs the Lua callbacks and
 * starts the auto-open profiles. Each click moves an item through ProfileState: idle or failed
 * items start collecting. Collecting items stop, either returning straight to idle for sub-view
 * items or waiting on an upload callback for the others.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using LuaInterface;
using SrpEngine.WebGL;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ProfileWindow
{
    private GameObject root;
    private Text consoleText;
    
    private bool isOpen = false;
    
    /// <summary>
    /// Keyed by ProfileItem.name. Dictionary.Add throws on a repeated key, so Open can populate it
    /// only once per instance.
    /// </summary>
    private Dictionary<string, ProfileItem> profileDic = new Dictionary<string, ProfileItem>();

    private Button generateReportsBtn;
    
    public void Initialize(GameObject window)
    {
        root = window;
    }

    public void Open()
    {
        // Without Initialize, or with a null window, Open does nothing and isOpen stays false, so
        // every later entry point also returns early.
        if (null == root) return;

        WebGLProfiles.OpenProfile();

        isOpen = true;
        
        root.SetActive(true);

        var bg = root.transform.Find("BackGround");
        consoleText = bg.Find("ConsoleTxt").GetComponent<Text>();

        var panel = bg.Find("Panel");
        var btn1 = panel.Find("CommonBtn1");
        var btn2 = panel.Find("CommonBtn2");

        // The panel background starts hidden and is shown or hidden only by the root Toggle.
        bg.gameObject.SetActive(false);
        
        // Label text is meant to flip to "stop" while collecting, so it is cleared separately
        // below.
        root.transform.Find("Toggle").GetComponent<Toggle>().AddValueChangedListener(delegate(bool active) {
            bg.gameObject.SetActive(active);
        });
        generateReportsBtn = panel.Find("GenerateReportsBtn").GetComponent<Button>();
        WebGLGenerateReports.SetView(generateReportsBtn, consoleText);
        
        // Constructor arguments are type, display name, isSubView and isAutoOpen. The name is also
        // the dictionary key and is used in the button labels.
        ProfileItem[] profileItemArray = {
            new ProfileItem(WebGLProfileType.Error, "ErrorLog", false, true),
            new ProfileItem(WebGLProfileType.Lua, "LuaProfile", true, true),
            new ProfileItem(WebGLProfileType.Fps, "FpsProfile", false, true),
            new ProfileItem(WebGLProfileType.Cpu, "CpuProfile", false, false),
            new ProfileItem(WebGLProfileType.GLRenderInfo, "GLRenderInfo", false, true),
            new ProfileItem(WebGLProfileType.Memory, "MemProfile", false, true),
            
            new ProfileItem(WebGLProfileType.Download, "Download", false, true),
            new ProfileItem(WebGLProfileType.Load, "Load", false, true),
            new ProfileItem(WebGLProfileType.AssetBundle, "AssetBundle", false, true),
            new ProfileItem(WebGLProfileType.Asset, "Asset", false, true),
            new ProfileItem(WebGLProfileType.Node, "GameObject", false, true),
            new ProfileItem(WebGLProfileType.Login, "Login", false, true),
            new ProfileItem(WebGLProfileType.Power, "Power", true, false),
            new ProfileItem(WebGLProfileType.ParticleSystem, "ParticleSystem", false, true),
            new ProfileItem(WebGLProfileType.SkinnedMeshRenderer, "Skin", false, true),
            new ProfileItem(WebGLProfileType.Effect, "Effect", false, true),
            new ProfileItem(WebGLProfileType.Scene, "Scene", false, true),
            new ProfileItem(WebGLProfileType.Ui, "UI", false, true),
            new ProfileItem(WebGLProfileType.FrameDebug, "FrameDebug", false, false),
            new ProfileItem(WebGLProfileType.Verify, "Verify", true, false),
        };
        
        foreach (ProfileItem profileItem in profileItemArray)
        {
            // Every profile button is a clone of the CommonBtn1 template, placed under the same
            // panel.
            var statsButton = UnityEngine.Object.Instantiate(btn1, panel).GetComponent<Button>();
            var text = statsButton.GetComponentInChildren<Text>(true);
            
            profileItem.button = statsButton;
            profileItem.text = text;
            profileItem.sibingIndex = statsButton.transform.GetSiblingIndex();
            profileItem.startLable = $"开始{profileItem.name}";
            profileItem.stopLabel = $"结束{profileItem.name}";
            
            // The foreach variable is fresh on each iteration, so each lambda captures its own
            // ProfileItem.
            statsButton.SetClickListener(()=> OnClickProfileBtn(profileItem));

            profileDic.Add(profileItem.name, profileItem);

            // Sub-view items use open/close wording instead of start/stop. They hand the profile
            // the CommonBtn2 template, the console text and their own button so that it can build
            // its own view.
            if (profileItem.isSubView)
            {
                profileItem.startLable = $"打开{profileItem.name}";
                profileItem.stopLabel = $"关闭{profileItem.name}";
                WebGLProfiles.GetProfile(profileItem.profileType).SetView(btn2.gameObject,consoleText,profileItem.button);
            }
            
            text.text = profileItem.startLable;
        }
        
        // 设置自动化报告发送地址
        WebGLProfiles.SetReportUrl(WebGLChannelAgent.platSetting.reportUrl, "wc08_cn_dev");
        
        // 系统电量查询获取方法
        WebGLProfiles.SetSystemBatteryAsyncAction(WebGLDevice.GetSystemBatteryAsync);
        
        // 设置设备像素比
        WebGLProfiles.SetPixelRatioAction(WebGLChannelAgent.GetDevicePixelRatio, WebGLChannelAgent.SetDevicePixelRatio);

        // 设置Lua强制GC方法
        WebGLProfiles.SetLuaCollectgarbageAction(GameRoot.Instance.Collectgarbage);

        (WebGLProfiles.GetProfile(WebGLProfileType.Lua) as WebGLLuaProfile).SetIsAutoLuaProfile(WebGLChannelAgent.platSetting.autoLuaProfile, WebGLLuaConfuse.isReadLuaInAssetBundle);

        (WebGLProfiles.GetProfile(WebGLProfileType.FrameDebug) as WebGLFrameDebugProfile).SetFrameDebugAction(
            WebGLJSUtility.WebJS_StartProfileFrameDebug,
            WebGLJSUtility.WebJS_StopProfileFrameDebug,
            WebGLJSUtility.WebJS_AddProfileFrameTag
        );
        
        // 设置GL信息具体实现
        (WebGLProfiles.GetProfile(WebGLProfileType.GLRenderInfo) as WebGLGLRenderInfoProfile).SetProfileGLRenderInfoAction(
            WebGLJSUtility.WebJS_OpenProfileGLRenderInfo,
            WebGLJSUtility.WebJS_StopProfileGLRenderInfo);
        
        ExecuteEvents.SetTrackClickActoin(WebGLAutomatedProfile.TrackClick);
        // The templates are hidden only after all clones have been made, so the clones keep the
        // active state copied from the template.
        btn1.gameObject.SetActive(false);
        btn2.gameObject.SetActive(false);
    }

    // 游戏启动时需要
    public void StartGame(LuaState luaState)
    {
        // Lua hooks and auto-start apply only when the panel was opened.
        if (!isOpen)
        {
            return;
        }
        
        (WebGLProfiles.GetProfile(WebGLProfileType.Lua) as WebGLLuaProfile).SetLuaAction(
            (int profileType) => {luaState.GetFunction("StartLuaProfile", true).Call<int>(profileType);},
            () => luaState.GetFunction("StopLuaProfile", true).Invoke<string>(),
            () => luaState.GetFunction("GetLuaProfileInfo", true).Invoke<string>(),
            () => luaState.GetFunction("CheckProfileIsNeedComplete", true).Invoke<bool>()
        );

        // Every item marked isAutoOpen is started. Sub-view items among them are stopped again at
        // once, which returns them to None without an upload.
        foreach (KeyValuePair<string,ProfileItem> valuePair in profileDic)
        {
            var profileItem = valuePair.Value;
            if (profileItem.isAutoOpen)
            {
                StartProfile(profileItem);
                if (profileItem.isSubView)
                {
                    StopProfile(profileItem);
                }
            }
        }
    }
    
    // 游戏停止时需要
    public void OnGameStop()
    {
        if (!isOpen)
        {
            return;
        }
       
        WebGLProfiles.OnGameStop();        
    }

    // 每帧
    public void Update()
    {
        if (!isOpen)
        {
            return;
        }
        
        WebGLProfiles.Update();
    }
    
    private void OnClickProfileBtn(ProfileItem profileItem)
    {
        // Clicks made while an item is Uploading fall through both branches and are ignored. A
        // failed upload can be retried by starting again.
        if (profileItem.state == ProfileState.None || profileItem.state == ProfileState.UploadFail)
        {
            StartProfile(profileItem);
        }
        else if(profileItem.state == ProfileState.Collect)
        {
            StopProfile(profileItem);
        }
    }

    private void StartProfile(ProfileItem profileItem)
    {
        profileItem.state = ProfileState.Collect;
        profileItem.text.text = profileItem.stopLabel;
        WebGLProfiles.GetProfile(profileItem.profileType).Start();
    }

    /// <summary>
    /// Sub-view items stop silently and return to None. The others show an uploading state until
    /// the profile's Stop callback reports the result.
    /// </summary>
    private void StopProfile(ProfileItem profileItem)
    {
        if (profileItem.isSubView)
        {
            profileItem.state = ProfileState.None;
            profileItem.text.text = profileItem.startLable;
            WebGLProfiles.GetProfile(profileItem.profileType).Stop((bool succ, string info) =>{});
        }
        else
        {
            profileItem.text.text = "上传中";
            profileItem.state = ProfileState.Uploading;
            consoleText.text = String.Format($"正在上传，请稍候...");
            WebGLProfiles.GetProfile(profileItem.profileType)
                .Stop((bool succ, string info) =>
                {
                    // A failed upload leaves the state at UploadFail, which OnClickProfileBtn
                    // treats like None, so the next click starts a new collection.
                    profileItem.state = succ ? ProfileState.None : ProfileState.UploadFail;
                    consoleText.text = succ
                        ? String.Format($"{profileItem.name}上传成功")
                        : String.Format($"{profileItem.name}上传失败，原因：{info}");

                    profileItem.text.text = $"开始{profileItem.name}";
                });
        }
    }

    /// <summary>
    /// Per-button bookkeeping. state is what OnClickProfileBtn switches on, and text is the button
    /// label that changes with it.
    /// </summary>
    private class ProfileItem
    {
        public ProfileState state;
        public WebGLProfileType profileType;
        public string name;
        public bool isAutoOpen;
        public bool isSubView;
        public Button button;
        public Text text;
        public string startLable;
        public string stopLabel;
        public int sibingIndex;

        public ProfileItem(WebGLProfileType profileType, string name, bool isSubView, bool isAutoOpen)
        {
            this.profileType = profileType;
            this.name = name;
            this.isSubView = isSubView;
            this.isAutoOpen = isAutoOpen;
        }
    }
    
    private enum ProfileState
    {
        None,           // 无状态/未开始
        Collect,        // 收集数据中
        Uploading,      // 上传中
        UploadFail,     // 上传失败
        UploadSucc      // 上传成功
    }
}
