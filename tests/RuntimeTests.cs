/*
 * Drives SrpEngine.WebGL runtime services from Lua and C#. These cover asset loads from folder
 * bundles under streaming assets, GameObject pooling with requesters, a TCP net client against a
 * local echo server, and reason-based renderer visibility. NewLua registers the GameObject and
 * TextAsset classes plus the WebGL wraps in the global module. Results arrive during EngineLoop
 * steps, so each test steps frames and then reads state back through small Lua functions.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using LuaInterface;
using SrpEngine.WebGL;
using UnityEngine;
using Xunit;

public class RuntimeTests
{
    // A bundle is a folder of files under the streaming-assets folder.
    static void MakeBundle(string bundle, params string[] files)
    {
        // Each file holds the text hi, which the TextAsset load reads back.
        var dir = Path.Combine(Application.streamingAssetsPath, bundle);
        Directory.CreateDirectory(dir);
        foreach (var file in files)
            File.WriteAllText(Path.Combine(dir, file), "hi");
    }

    static LuaState NewLua()
    {
        EngineLoop.Reset();
        var L = new LuaState();
        L.BeginModule(null);
        // Empty class registrations let Lua pass GameObject and TextAsset as type arguments.
        L.BeginClass(typeof(GameObject), null);
        L.EndClass();
        L.BeginClass(typeof(TextAsset), null);
        L.EndClass();
        SrpEngine_WebGL_WebGLLoadUtility_LoadPriorityWrap.Register(L);
        SrpEngine_WebGL_AssetLoadPoolsWrap.Register(L);
        SrpEngine_WebGL_GameObjectsWrap.Register(L);
        SrpEngine_WebGL_BaseNetClientWrap.Register(L);
        L.EndModule();
        return L;
    }

    // Steps frames until the condition holds, for at most 5 s of real time.
    static void StepUntil(System.Func<bool> done)
    {
        var watch = Stopwatch.StartNew();
        // The 5 s cap ends the loop even when the condition never holds, so the assertions after
        // it report the failure.
        while (!done() && watch.ElapsedMilliseconds < 5000)
        {
            EngineLoop.Step();
            // The sleep lets real time pass between frames for the network exchange.
            Thread.Sleep(5);
        }
    }

    [Fact]
    public void AssetLoadsAnswerOnALaterFrameInPriorityOrderAndMissingOnesFail()
    {
        MakeBundle("rt_text", "hello.txt");
        using var L = NewLua();
        // hit's callback compares its id with the global hit. LoadAsset's return has already set
        // hit by then, because callbacks come on a later frame.
        L.DoString(@"
            log = {}
            hit = AssetLoadPools.LoadAsset('rt_text', 'hello', TextAsset, function(id, a) log[#log+1] = 'hit:' .. tostring(id == hit and a ~= nil) end, LoadPriority.Normal, true)
            AssetLoadPools.LoadAsset('rt_text', 'nothing', TextAsset, function(id, a) log[#log+1] = 'miss:' .. tostring(a == nil) end, LoadPriority.High, true)
            AssetLoadPools.LoadAsset('rt_none', 'hello', TextAsset, function(id, a) log[#log+1] = 'nobundle:' .. tostring(a == nil) end, LoadPriority.Low, true)
            function getLog() return table.concat(log, ',') end
            function getAsset() return AssetLoadPools.TryGetAsset('rt_text', 'hello', TextAsset) end
            function release() AssetLoadPools.Release(hit) end");

        // No callback runs inside LoadAsset; the first Step delivers all three.
        Assert.Equal("", L.GetFunction("getLog").Invoke<string>());
        EngineLoop.Step();
        // Answers come in priority order, High, Normal, Low, not in call order; a missing asset
        // and a missing bundle both answer with nil.
        Assert.Equal("miss:true,hit:true,nobundle:true", L.GetFunction("getLog").Invoke<string>());
        Assert.Equal("hi", L.GetFunction("getAsset").Invoke<TextAsset>().text);
        L.GetFunction("release").Call();
        // After Release, the cached asset is gone.
        Assert.Null(L.GetFunction("getAsset").Invoke<TextAsset>());
    }

    class Requester : GameObjects.IRequester
    {
        /// <summary>
        /// allow decides whether another requester may take this one's pooled object; the other
        /// fields record what the pool did.
        /// </summary>
        public bool allow;
        public bool disposed;
        public GameObject created;
        public GameObjects.IRequester handedFrom;
        public void OnCreate(GameObject gameObject) => created = gameObject;
        public void OnGetInPool(GameObjects.IRequester iOldRequester) => handedFrom = iOldRequester;
        public void Dispose() => disposed = true;
        public bool IsCanGetInObjPool(GameObjects.IRequester iRequester) => allow;
    }

    [Fact]
    public void ReleasedGameObjectIsReusedWhenItsRequesterAllows()
    {
        MakeBundle("rt_prefab", "hero.prefab");
        using var L = NewLua();
        L.DoString(@"
            got = {}
            function create() return GameObjects.Create('rt_prefab', 'hero', true, function(id, go) got[id] = go end, LoadPriority.High) end
            function get(id) return got[id] end
            function release(id) GameObjects.Release(id) end");
        int id1 = L.GetFunction("create").Invoke<int>();
        EngineLoop.Step();
        var first = L.GetFunction("get").Invoke<int, GameObject>(id1);
        Assert.True(first != null && first.activeSelf);
        L.GetFunction("release").Call(id1);
        // Release deactivates the object and keeps it for reuse.
        Assert.False(first.activeSelf);
        int id2 = L.GetFunction("create").Invoke<int>();
        EngineLoop.Step();
        // The second create gets the same instance back, active again.
        Assert.Same(first, L.GetFunction("get").Invoke<int, GameObject>(id2));
        Assert.True(first.activeSelf);
        L.GetFunction("release").Call(id2);

        // The pooled object was made without a requester; one that refuses keeps its object to itself.
        StringPool.ReadDataInBuffer(new byte[4], 0, 4);
        int bundleId = StringPool.LuaStringToId("rt_prefab"), prefabId = StringPool.LuaStringToId("hero");
        var owner = new Requester();
        GameObject made = null;
        int id3 = GameObjects.CreateInIdWithRequester(bundleId, prefabId, true, (id, go) => made = go, WebGLLoadUtility.LoadPriority.High, owner);
        EngineLoop.Step();
        Assert.Same(first, made);
        // The pooled object had no requester, so owner takes it and is told through OnCreate.
        Assert.Same(first, owner.created);
        GameObjects.Release(id3, null, false);

        var refused = new Requester();
        GameObjects.CreateInIdWithRequester(bundleId, prefabId, true, (id, go) => made = go, WebGLLoadUtility.LoadPriority.High, refused);
        EngineLoop.Step();
        // owner.allow is false, so refused gets a new object.
        Assert.NotSame(first, made);
        Assert.Same(made, refused.created);

        owner.allow = true;
        var taker = new Requester();
        GameObjects.CreateInIdWithRequester(bundleId, prefabId, true, (id, go) => made = go, WebGLLoadUtility.LoadPriority.High, taker);
        EngineLoop.Step();
        Assert.Same(first, made);
        Assert.Same(owner, taker.handedFrom);
        // With allow set, taker gets owner's object and learns of owner through OnGetInPool, and
        // owner is disposed.
        Assert.True(owner.disposed);

        // An object the pool never gave out is not taken back.
        Assert.False(GameObjects.ReleaseInObj(new GameObject("stranger"), null));
    }

    [Fact]
    public void NetClientSendsAndReceivesThroughTheServerWithinItsFrameBudget()
    {
        using var server = new GameServer.EchoServer();
        using var L = NewLua();
        var client = new BaseNetClient();
        var received = new List<string>();
        client.receiveDelegate = msg => received.Add(Encoding.UTF8.GetString(msg));
        // The connect callback starts receiving and sends both messages only once the connection
        // succeeds.
        L.DoString($@"
            port = {server.Port}
            function connect(c)
                BaseNetClient.SetUseProcessBudgetLimit(true)
                c:SetReadMsgMaxCount(1, 10)
                c:Connect('127.0.0.1', port, true, BaseNetClient.ConnectDelegate(function(ok)
                    state = tostring(ok)
                    if ok then c:StartReceive() c:SendMsg('hello') c:SendMsg('world') end
                end))
            end
            function getState() return state end");

        L.GetFunction("connect").Call(client);
        // Connect returns before its callback runs, so state is still nil.
        Assert.Null(L.GetFunction("getState").Invoke<string>());
        StepUntil(() => received.Count > 0);
        // With the budget limit on and SetReadMsgMaxCount(1, 10), the frame that delivers hello
        // does not deliver world as well.
        Assert.Equal(new[] { "hello" }, received);
        StepUntil(() => received.Count > 1);
        Assert.Equal(new[] { "hello", "world" }, received);
        Assert.Equal("true", L.GetFunction("getState").Invoke<string>());
        client.Disconnect();
        // The budget flag is static, so it is switched back off before the next client.
        BaseNetClient.SetUseProcessBudgetLimit(false);

        // This is a port whose listener is stopped right away, so connecting fails and the
        // callback gets false.
        var closed = new TcpListener(IPAddress.Loopback, 0);
        closed.Start();
        L.DoString($"port = {((IPEndPoint)closed.LocalEndpoint).Port} state = nil");
        closed.Stop();
        L.GetFunction("connect").Call(new BaseNetClient());
        StepUntil(() => L.GetFunction("getState").Invoke<string>() != null);
        Assert.Equal("false", L.GetFunction("getState").Invoke<string>());
        BaseNetClient.SetUseProcessBudgetLimit(false);
    }

    [Fact]
    public void RendererStaysOffUntilEveryReasonIsCleared()
    {
        EngineLoop.Reset();
        var renderer = new GameObject("r").AddComponent<MeshRenderer>();
        RendererVisibles.SetForceRenderingOff(renderer, true, RendererVisibles.RenderingReason.ForceOffMat);
        RendererVisibles.SetForceRenderingOff(renderer, true, RendererVisibles.RenderingReason.ObjectCulled);
        RendererVisibles.SetForceRenderingOff(renderer, false, RendererVisibles.RenderingReason.ForceOffMat);
        // ObjectCulled still holds after ForceOffMat is cleared, so the renderer stays off until
        // that reason goes too.
        Assert.True(renderer.forceRenderingOff);
        RendererVisibles.SetForceRenderingOff(renderer, false, RendererVisibles.RenderingReason.ObjectCulled);
        Assert.False(renderer.forceRenderingOff);
    }
}
