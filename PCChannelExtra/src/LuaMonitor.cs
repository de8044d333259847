/*
 * Profiles Lua by hooking call and return events on GameRoot's Lua state and counting how many
 * calls start while a function runs. Calls are pushed onto a fixed 10000-slot array. On return,
 * entries are popped until the matching one is found, and if the calls made since it began reach
 * warningMaxLayer, the function and its heavy children are recorded. The frame listener added by
 * Start logs each dirty record as an error, then resets the index and counter, so counts cover one
 * frame. Stop removes the hook but leaves the frame listener in place.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using LuaInterface;
using Nirvana;

public class LuaMonitor
{
    public static bool IsValid
    {
        get
        {
            return GameRoot.Instance != null && GameRoot.Instance.LuaState != null;
        }
    }

    static int callIndex = 0;
    static int callMaxCount = 10000;
    /// <summary>
    /// Slots are created on first use and then reused, so later pushes overwrite old entries.
    /// </summary>
    static CallInfo[] callStack = new CallInfo[callMaxCount];
    private class CallInfo
    {
        public string file;
        public int line;
        public string name;
        public string symbol;
        /// <summary>
        /// The value of curStatckLayer when this entry was pushed.
        /// </summary>
        public int statckLayer;
    }

    private class StatisticsInfo
    {
        public string fileName;
        public string funName;
        public int line;
        public int callMethodTimes;
            
        public List<string> childStatisticsList = new List<string>();
        public bool isDirty = false;
    }


    static Dictionary<string, StatisticsInfo> statisticsDic = new Dictionary<string, StatisticsInfo>();
    /// <summary>
    /// Counts every call event since the last Update. It is never decreased on return, so a
    /// difference between two values gives the number of calls made in between.
    /// </summary>
    static int curStatckLayer = 0;

    //大于该层数就判断为复杂
    static int warningMaxLayer = 8000;

    //lua vm事件类型
    const int LUA_HOOKCALL = 0;  //函数开始调用
    const int LUA_HOOKRET = 1;   //函数调用结束       

    //按函数掩码分析性能
    const int ProfileMask = 3;

    public static bool Profiling { get; private set; }
    public static void Start()
    {
        GameRoot.Instance.LuaState.LuaSetHook(TraceHandler, ProfileMask, 0);
        Nirvana.Scheduler.AddFrameListener(Update);
    }

    public static void Stop()
    {
        GameRoot.Instance.LuaState.LuaSetHook(null, ProfileMask, 0);
    }

    private static void TraceHandler(IntPtr L, ref Lua_Debug debugInfo)
    {
        // "nS" fills in the name and source fields (name, short_src, linedefined) that are
        // compared below.
        LuaDLL.lua_getinfo(L, "nS", ref debugInfo);

        // Once the array is full, all events, returns included, are ignored until Update resets
        // callIndex.
        if (callIndex >= callMaxCount)
        {
            return;
        }

        if (debugInfo.eventcode == LUA_HOOKCALL)
        {
            CallInfo info = callStack[callIndex];

            if (callStack[callIndex] == null)
            {
                info = new CallInfo();
                callStack[callIndex] = info;
            }

            info.file = debugInfo.short_src;
            info.line = debugInfo.linedefined;
            info.name = debugInfo.name;

            callIndex++;

            info.statckLayer = curStatckLayer;
            curStatckLayer++;
            return;
        }
        else if (debugInfo.eventcode == LUA_HOOKRET)
        {
            // Pops entries until one matches the returning function by defined line, file and
            // name. Entries above it are discarded.
            for (; callIndex > 0; )
            {
                callIndex--;
                CallInfo callee = callStack[callIndex];
                
                if (callee.line == debugInfo.linedefined && callee.file == debugInfo.short_src && callee.name == debugInfo.name)
                {
                    // For example, a callee pushed at count 100 returning at 8200 gives a delta of
                    // 8100, which reaches 8000 and is recorded.
                    int delta = curStatckLayer - callee.statckLayer;
                    
                    if (delta < warningMaxLayer)
                        break;
                    
                    StatisticsInfo info;
                    // The key joins the source and the defined line, e.g. "a.lua" and 12 give
                    // "a.lua12".
                    string key = debugInfo.short_src + debugInfo.linedefined;
                    if (!statisticsDic.TryGetValue(key, out info))
                    {
                        info = new StatisticsInfo();
                        info.fileName = debugInfo.short_src;
                        info.funName = debugInfo.name;
                        info.line = debugInfo.linedefined;
                        statisticsDic.Add(key, info);
                    }
                    
                    // Scans up to delta slots starting at the callee's own slot. Each name is kept
                    // once, and a child is listed as "file,line,name:count" only if more than 1000
                    // calls followed it.
                    int index = callIndex;
                    HashSet<string> hashCache = new HashSet<string>();
                    for( int i = 0 ; i < delta && index < callMaxCount ; ++i )
                    {
                        CallInfo childInfo = callStack[index++];
                        if (childInfo != null && !hashCache.Contains(childInfo.name))
                        {
                            hashCache.Add(childInfo.name);

                            if (curStatckLayer - childInfo.statckLayer > 1000)
                            {
                                string childKey = string.Format("{0},{1},{2}:{3}",childInfo.file, childInfo.line, childInfo.name, curStatckLayer - childInfo.statckLayer);
                                info.childStatisticsList.Add(childKey);
                            }
                        }
                    }
                    
                    // Overwrites the count rather than adding to it, so only the latest heavy
                    // return is reported.
                    info.callMethodTimes = delta;
                    info.isDirty = true;
                    break;
                }
            }
        }
    }

    private static void Update()
    {
        callIndex = 0;
        curStatckLayer = 0;
        foreach (var item in statisticsDic)
        {
            if (item.Value.isDirty)
            {
                string childInfo = "";
                foreach (var childKey in item.Value.childStatisticsList)
                {
                    childInfo = childInfo + childKey + "   ";
                }
                Debug.LogErrorFormat("lua代码写得太复杂：{0}, 费性能! 请及时处理! {1}, {2}, {3}, {4}", item.Value.callMethodTimes, item.Value.fileName, item.Value.line, item.Value.funName, childInfo);
                // The child list is cleared after logging so the next report starts empty.
                item.Value.childStatisticsList.Clear();
                item.Value.isDirty = false;
            }
        }
    }
}
