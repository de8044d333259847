using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace SrpEngine.WebGL
{
    public enum WebGLProfileType
    {
        Error,
        Lua,
        Fps,
        Cpu,
        GLRenderInfo,
        Memory,
        Download,
        Load,
        AssetBundle,
        Asset,
        Node,
        Login,
        Power,
        ParticleSystem,
        SkinnedMeshRenderer,
        Effect,
        Scene,
        Ui,
        FrameDebug,
        Verify,
    }

    /// <summary>
    /// A profile records lines while it runs; the Fps profile a frame time per frame, the Memory
    /// profile the managed heap, the Power profile the battery at start and stop.
    /// </summary>
    public class WebGLProfile
    {
        public WebGLProfileType profileType;
        public bool isRunning;
        public List<string> records = new List<string>();
        protected GameObject panel;
        protected Text console;
        protected Button button;

        public void SetView(GameObject panel, Text console, Button button)
        {
            this.panel = panel;
            this.console = console;
            this.button = button;
        }

        public void Record(string line)
        {
            if (isRunning)
                records.Add(line);
        }

        public virtual void Start()
        {
            records.Clear();
            isRunning = true;
            RecordBattery();
        }

        public virtual void Stop(Action<bool, string> onDone)
        {
            RecordBattery();
            isRunning = false;
            WebGLProfiles.Report(this, onDone);
        }

        public virtual void Update()
        {
            if (profileType == WebGLProfileType.Fps)
                Record(Time.unscaledDeltaTime.ToString());
            else if (profileType == WebGLProfileType.Memory)
                Record(GC.GetTotalMemory(false).ToString());
        }

        private void RecordBattery()
        {
            if (profileType == WebGLProfileType.Power && WebGLProfiles.systemBatteryAsyncAction != null)
                WebGLProfiles.systemBatteryAsyncAction(level => Record("battery " + level));
        }
    }

    /// <summary>
    /// Lua profiling runs in the scripts through the actions set here; the record is what the
    /// stop action returns. An auto profile (the platform's autoLuaProfile) keeps collecting
    /// through a stop until Lua answers that it is complete.
    /// </summary>
    public class WebGLLuaProfile : WebGLProfile
    {
        private bool isAutoLuaProfile;
        private bool isReadLuaInAssetBundle;
        private Action<int> startAction;
        private Func<string> stopAction;
        private Func<string> infoAction;
        private Func<bool> needCompleteAction;

        public void SetIsAutoLuaProfile(bool isAuto, bool isReadLuaInAssetBundle)
        {
            isAutoLuaProfile = isAuto;
            this.isReadLuaInAssetBundle = isReadLuaInAssetBundle;
        }

        public void SetLuaAction(Action<int> start, Func<string> stop, Func<string> info, Func<bool> needComplete)
        {
            startAction = start;
            stopAction = stop;
            infoAction = info;
            needCompleteAction = needComplete;
        }

        public override void Start()
        {
            base.Start();
            startAction?.Invoke((int)profileType);
        }

        public override void Stop(Action<bool, string> onDone)
        {
            if (isAutoLuaProfile && !needCompleteAction())
                return;
            if (stopAction != null)
                Record(stopAction());
            base.Stop(onDone);
        }

        public override void Update()
        {
            if (console != null && infoAction != null)
                console.text = infoAction();
            if (isAutoLuaProfile)
                Stop(null);
        }
    }

    /// <summary>
    /// Frame debugging runs in the host; each profiled frame is tagged with its number.
    /// </summary>
    public class WebGLFrameDebugProfile : WebGLProfile
    {
        private Action startAction;
        private Action stopAction;
        private Action<int> addTagAction;

        public void SetFrameDebugAction(Action start, Action stop, Action<int> addTag)
        {
            startAction = start;
            stopAction = stop;
            addTagAction = addTag;
        }

        public override void Start()
        {
            base.Start();
            startAction?.Invoke();
        }

        public override void Stop(Action<bool, string> onDone)
        {
            stopAction?.Invoke();
            base.Stop(onDone);
        }

        public override void Update()
        {
            addTagAction?.Invoke(Time.frameCount);
        }
    }

    public class WebGLGLRenderInfoProfile : WebGLProfile
    {
        private Action openAction;
        private Action stopAction;

        public void SetProfileGLRenderInfoAction(Action open, Action stop)
        {
            openAction = open;
            stopAction = stop;
        }

        public override void Start()
        {
            base.Start();
            openAction?.Invoke();
        }

        public override void Stop(Action<bool, string> onDone)
        {
            stopAction?.Invoke();
            base.Stop(onDone);
        }
    }

    /// <summary>
    /// Records the clicked objects while the profiler is open.
    /// </summary>
    public static class WebGLAutomatedProfile
    {
        public static List<string> clicks = new List<string>();

        public static void TrackClick(GameObject clicked)
        {
            if (WebGLProfiles.IsOpenProfile() && clicked != null)
                clicks.Add(clicked.name);
        }
    }

    /// <summary>
    /// The report button writes each profile's record count to the console text.
    /// </summary>
    public static class WebGLGenerateReports
    {
        public static void SetView(Button button, Text console)
        {
            button.onClick.AddListener(() => console.text = WebGLProfiles.GetReport());
        }
    }
}
