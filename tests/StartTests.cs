/*
 * Runs GameRoot end to end: a main.lua is written into a temp folder, settings.txt points GameRoot
 * at it, GameRoot is added to a new object, and EngineLoop runs until the script quits or the
 * frame cap is hit. The scripts report back by writing out.txt from OnGameStop, and RunScript
 * returns that text, or null when nothing was written. The settings file and temp folder are
 * removed in a finally even when the run throws.
 */
using System;
using System.IO;
using SrpEngine.WebGL;
using UnityEngine;
using Xunit;

public class StartTests
{
    // Runs an entry script from a folder named in settings.txt under GameRoot in the frame loop;
    // the script writes what it saw to out.txt (beside it) from its OnGameStop; inspect sees the
    // scene as the run left it.
    static string RunScript(string script, int maxFrames, out int frames, Action inspect = null)
    {
        string dir = Path.Combine(Path.GetTempPath(), "start-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        // OUT is prepended as a Lua long string, which takes no escapes, so backslashes in the
        // path pass through as they are.
        File.WriteAllText(Path.Combine(dir, "main.lua"), "OUT = [[" + Path.Combine(dir, "out.txt") + "]]\n" + script);
        string settings = Path.Combine(Application.streamingAssetsPath, "settings.txt");
        // package_version=7 is the value the first test reads back through
        // GameRoot.GetPackageVersion.
        File.WriteAllText(settings, "lua_dir=" + dir + "\npackage_version=7\n");
        try
        {
            EngineLoop.Reset();
            var root = new GameObject("GameRoot");
            root.AddComponent<GameRoot>();
            // Run returns the frames actually run, fewer than maxFrames when the script quits
            // first.
            frames = EngineLoop.Run(maxFrames);
            inspect?.Invoke();
            // When the frame cap ends a run, as in the fps test's 40 frames, this Reset comes
            // before out.txt is read, and the tests expect OnGameStop's output by then.
            EngineLoop.Reset();
            return File.Exists(Path.Combine(dir, "out.txt")) ? File.ReadAllText(Path.Combine(dir, "out.txt")) : null;
        }
        finally
        {
            File.Delete(settings);
            Directory.Delete(dir, true);
        }
    }

    [Fact]
    public void GameRootBindsRunsEntryScriptEachFrameAndStopsOnQuit()
    {
        string output = RunScript(@"
local seen, updates = {}, 0
function Main()
    seen[#seen + 1] = tostring(GameRoot.GetPackageVersion())
    seen[#seen + 1] = tostring(UnityEngine.Transform ~= nil)
    seen[#seen + 1] = tostring(Scheduler.AddFrameListener ~= nil)
    seen[#seen + 1] = tostring(DG.Tweening.TweenCallback(function() end) ~= nil)
end
function Update(deltaTime)
    updates = updates + 1
    if updates == 10 then DeviceTool.Quit() end
end
function OnGameStop()
    local f = io.open(OUT, 'w')
    f:write(table.concat(seen, ' ') .. ' ' .. updates)
    f:close()
end", 100, out int frames);

        // Quit on the tenth Update stops the loop, so exactly ten frames ran and GameRoot.Instance
        // is cleared.
        Assert.Equal("7 true true true 10", output);
        Assert.Equal(10, frames);
        Assert.Null(GameRoot.Instance);
    }

    [Fact]
    public void LuaSubscribesToFpsSamplerThroughItsWrap()
    {
        string output = RunScript(@"
local fps = 0
function Main()
    local sampler = GameRoot.Instance:GetFPSSampler()
    sampler.FPSEvent = sampler.FPSEvent + System.Action_int(function(n) fps = n end)
end
function OnGameStop()
    local f = io.open(OUT, 'w')
    f:write(tostring(fps))
    f:close()
end", 40, out int frames);

        Assert.Equal(40, frames);
        // The frame loop steps 1/30 s a frame, so one sample period gives 30.
        Assert.Equal("30", output);
    }

    [Fact]
    public void ScriptErrorsAreLoggedAndTheFrameLoopGoesOn()
    {
        string output = RunScript(@"
local updates = 0
function Main() error('broken start') end
function Update() updates = updates + 1; if updates == 3 then error('broken frame') end end
function OnGameStop()
    local f = io.open(OUT, 'w')
    f:write(tostring(updates))
    f:close()
end", 5, out int frames);

        // Main throws and Update throws on its third call, yet all five frames run and Update
        // keeps counting past the error up to 5.
        Assert.Equal(5, frames);
        Assert.Equal("5", output);
    }

    [Fact]
    public void StringPoolIsFilledAtStartSoIdLoadsFindTheirAsset()
    {
        string bundle = Path.Combine(Application.streamingAssetsPath, "st_icons");
        Directory.CreateDirectory(bundle);
        File.WriteAllText(Path.Combine(bundle, "gold.png"), "");
        // An id handed out before the start; the pool read at start hands out ids from 0 again.
        StringPool.ReadDataInBuffer(new byte[4], 0, 4);
        StringPool.LuaStringToId("before start");
        try
        {
            string output = RunScript(@"
local loaded = 'none'
function Main()
    local bundleId = StringPool.LuaStringToId('st_icons')
    AssetLoadPools.LoadAssetInId(bundleId, StringPool.LuaStringToId('gold'), UnityEngine.Texture2D,
        function(id, asset) loaded = bundleId .. ' ' .. tostring(asset) end, LoadPriority.High, true)
end
function OnGameStop()
    local f = io.open(OUT, 'w')
    f:write(loaded)
    f:close()
end", 3, out int frames);

            // bundleId 0 shows that "st_icons" is the first string the refilled pool saw; the
            // asset prints as its name followed by its type.
            Assert.Equal("0 gold (UnityEngine.Texture2D)", output);
        }
        finally { Directory.Delete(bundle, true); }
    }

    [Fact]
    public void GameRealExitFromLuaStopsOnceAfterTheCallReturns()
    {
        string output = RunScript(@"
local updates = 0
function Update()
    updates = updates + 1
    if updates == 3 then GameRoot.Instance:GameRealExit() end
end
function OnGameStop()
    local f = io.open(OUT, 'a')
    f:write('stop after ' .. updates .. ';')
    f:close()
end", 100, out int frames);

        // OnGameStop appends, so a second stop would repeat the text; one entry and four frames
        // show the exit lands on the frame after the third Update and stops once.
        Assert.Equal("stop after 3;", output);
        Assert.Equal(4, frames);
    }

    [Fact]
    public void RguiDataLoadsAtStartAndACreatedViewIsLaidOut()
    {
        string data = Path.Combine(Application.streamingAssetsPath, "RGUIDatas.bytes");
        File.WriteAllBytes(data, RguiTests.RguiData());
        string bundle = Path.Combine(Application.streamingAssetsPath, "st_view");
        Directory.CreateDirectory(bundle);
        // A vertical group (data 3) over an element of preferred size 50x20 (data 4).
        File.WriteAllText(Path.Combine(bundle, "view.prefab"), @"{""name"": ""view"",
 ""components"": [{""type"": ""UnityEngine.RectTransform""}, {""type"": ""UnityEngine.CanvasRenderer""}, {""type"": ""SrpEngine.WebGL.RGUIEntity"", ""dataId"": 3, ""linkId"": 1}],
 ""children"": [{""name"": ""e0"", ""components"": [{""type"": ""UnityEngine.RectTransform""}, {""type"": ""UnityEngine.CanvasRenderer""}, {""type"": ""SrpEngine.WebGL.RGUIEntity"", ""dataId"": 4, ""linkId"": 2}]}]}");
        RectTransform element = null;
        // No RGUI data yet, as in a new process.
        RGUIDatas.comBlockPool = null;
        RGUIDatas.comBlockIndices = null;
        try
        {
            // The inspect callback finds the child before RunScript's final Reset clears the
            // scene.
            RunScript("function Main() GameObjects.Create('st_view', 'view', true, function(id, go) end, LoadPriority.High) end", 3, out int frames,
                () => element = (RectTransform)GameObject.Find("view(Clone)/e0").transform);

            // (25, -10) is half of 50 across and half of 20 down from the group's corner; the
            // element keeps its preferred 50x20 size.
            Assert.Equal(new Vector2(25, -10), element.anchoredPosition);
            Assert.Equal(new Vector2(50, 20), element.sizeDelta);
        }
        finally
        {
            File.Delete(data);
            Directory.Delete(bundle, true);
        }
    }
}
