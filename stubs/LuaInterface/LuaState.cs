// Stands in for ToLua's LuaState and object translator: a Lua 5.4 state (KeraLua) with modules, classes and C# objects as userdata.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using Lua = KeraLua.Lua;
using LuaType = KeraLua.LuaType;
using LuaStatus = KeraLua.LuaStatus;
using LuaRegistry = KeraLua.LuaRegistry;
using KFunction = KeraLua.LuaFunction;

namespace LuaInterface
{
    public class LuaState : IDisposable
    {
        // Class system and error trampoline, loaded once per state. Class tables are also the
        // metatables of their instances; getters/setters and base links live in side tables. A
        // class's '.geti' function reads its instances' integer keys.
        const string Runtime = @"
local ERR, gc, eq, tostr = ...
local rawget, rawset, rawequal, error, getmetatable, setmetatable, tostring, type = rawget, rawset, rawequal, error, getmetatable, setmetatable, tostring, type
local gets, sets, bases = {}, {}, {}
local function chk(a, ...)
  if rawequal(a, ERR) then error((...), 2) end
  return a, ...
end
local function find(c, k)
  repeat
    local v = rawget(c, k)
    if v ~= nil then return v end
    local g = gets[c]
    if g then local f = g[k] if f then return nil, f end end
    c = bases[c]
  until c == nil
end
local function setter(c, k)
  repeat
    local s = sets[c]
    if s then local f = s[k] if f then return f end end
    c = bases[c]
  until c == nil
end
local function index(u, k)
  local c = getmetatable(u)
  if type(k) == 'number' then
    local geti = find(c, '.geti')
    if geti then return geti(u, k) end
  end
  local v, g = find(c, k)
  if g then return g(u) end
  return v
end
local function newindex(u, k, v)
  local f = setter(getmetatable(u), k)
  if f then return f(u, v) end
  error('field or property ' .. tostring(k) .. ' does not exist or is read-only', 2)
end
local smeta = {}
smeta.__index = function(t, k)
  local g = gets[t]
  local f = g and g[k]
  if f then return f(t) end
  local b = bases[t]
  if b then
    local v, gf = find(b, k)
    if gf then return gf(t) end
    return v
  end
end
smeta.__newindex = function(t, k, v)
  local f = setter(t, k)
  if f then return f(t, v) end
  local c = t
  repeat
    local g = gets[c]
    if g and g[k] then error('property ' .. tostring(k) .. ' is read-only', 2) end
    c = bases[c]
  until c == nil
  rawset(t, k, v)
end
local rt = {}
function rt.wrap(f) return function(...) return chk(f(...)) end end
eq, tostr = rt.wrap(eq), rt.wrap(tostr)
function rt.lib(t)
  if not gets[t] then gets[t], sets[t] = {}, {} end
  if getmetatable(t) == nil then setmetatable(t, smeta) end
end
function rt.class(c, name)
  rawset(c, '__index', index)
  rawset(c, '__newindex', newindex)
  rawset(c, '__gc', gc)
  rawset(c, '__eq', eq)
  if rawget(c, '__tostring') == nil then rawset(c, '__tostring', tostr) end
  rawset(c, '__name', name)
  rt.lib(c)
end
function rt.setbase(c, b) bases[c] = b end
function rt.regvar(t, name, get, set)
  rt.lib(t)
  gets[t][name] = get
  sets[t][name] = set
end
return rt
";
        internal static readonly IntPtr ErrorTag = (IntPtr)0x70_1E_44;
        const int Magic = 0x746F4C75;

        static readonly Dictionary<IntPtr, LuaState> states = new Dictionary<IntPtr, LuaState>();
        // Every delegate handed to native code, kept alive for the process.
        static readonly Dictionary<LuaCSFunction, KFunction> guards = new Dictionary<LuaCSFunction, KFunction>();
        static readonly KFunction gcFunction = OnGC;
        static bool closing;

        internal readonly Lua lua;
        readonly int rtRef, tracebackRef, objectMeta;
        readonly Stack<int> modules = new Stack<int>();
        readonly List<string> searchPaths = new List<string>();

        class ClassInfo { public Type type, baseType, linked; public int reference; }
        readonly Dictionary<Type, ClassInfo> classes = new Dictionary<Type, ClassInfo>();
        readonly Dictionary<IntPtr, Type> tableTypes = new Dictionary<IntPtr, Type>();
        readonly Dictionary<Type, int> metaCache = new Dictionary<Type, int>();
        readonly Dictionary<Type, string> preloads = new Dictionary<Type, string>();

        // Object translator: id -> object, object -> id (reference types), weak id -> userdata table.
        readonly List<object> objects = new List<object> { null };
        readonly Stack<int> freeIds = new Stack<int>();
        readonly Dictionary<object, int> objectIds = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);
        readonly int uboxRef;
        internal readonly Dictionary<(Type, IntPtr, IntPtr), WeakReference<Delegate>> delegates = new Dictionary<(Type, IntPtr, IntPtr), WeakReference<Delegate>>();
        internal readonly ConcurrentQueue<int> deadRefs = new ConcurrentQueue<int>();
        LuaHookFunc hook;
        KeraLua.LuaHookFunction hookThunk;
        bool disposed;

        /// <summary>
        /// ToLua's LuaState runs LuaJIT and opens its Lua-side libraries in Start(). This one has
        /// no Start: it runs Lua 5.4 with its standard libraries through KeraLua, and the
        /// constructor loads the class runtime and registers the base wraps itself.
        /// </summary>
        public LuaState()
        {
            lua = new Lua(true);
            lua.Encoding = Encoding.UTF8;
            states[lua.Handle] = this;

            lua.GetGlobal("debug");
            lua.GetField(-1, "traceback");
            tracebackRef = lua.Ref(LuaRegistry.Index);
            lua.Pop(1);

            lua.NewTable();
            lua.NewTable();
            lua.PushString("v");
            lua.SetField(-2, "__mode");
            lua.SetMetaTable(-2);
            uboxRef = lua.Ref(LuaRegistry.Index);

            if (lua.LoadString(Runtime, "tolua") != LuaStatus.OK) throw new LuaException(lua.ToString(-1, false));
            lua.PushLightUserData(ErrorTag);
            lua.PushCFunction(gcFunction);
            lua.PushCFunction(Guard(Equal));
            lua.PushCFunction(Guard(ToLua.op_ToString));
            Call(4, 1);
            rtRef = lua.Ref(LuaRegistry.Index);

            objectMeta = NewClass(null, "object");
            int ev = NewClass(typeof(EventObject), "EventObject");
            SetFunction(ev, "__add", EventObject.Add);
            SetFunction(ev, "__sub", EventObject.Sub);
            BaseLibs.Open(this);
        }

        public static LuaState Get(IntPtr L)
        {
            states.TryGetValue(Lua.FromIntPtr(L).MainThread.Handle, out LuaState s);
            return s;
        }

        internal static Lua K(IntPtr L)
        {
            var l = Lua.FromIntPtr(L);
            if (l.Encoding != Encoding.UTF8) l.Encoding = Encoding.UTF8;
            return l;
        }

        // ---- running scripts ----

        public void AddSearchPath(string fullPath)
        {
            // ToLua's AddSearchPath throws a LuaException for a path that is not rooted. Here a
            // relative path is instead resolved against the current directory, and the folder's
            // ?.lua pattern goes in front of package.path.
            fullPath = Path.GetFullPath(fullPath);
            searchPaths.Add(fullPath);
            lua.GetGlobal("package");
            lua.GetField(-1, "path");
            lua.PushString(Path.Combine(fullPath, "?.lua") + ";" + lua.ToString(-1, false));
            lua.SetField(-3, "path");
            lua.Pop(2);
        }

        public void DoFile(string fileName)
        {
            string path = FindFile(fileName);
            if (path == null) throw new LuaException("cannot find lua file: " + fileName);
            if (lua.LoadFile(path) != LuaStatus.OK) ThrowTop();
            Call(0, 0);
        }

        string FindFile(string fileName)
        {
            if (File.Exists(fileName)) return Path.GetFullPath(fileName);
            foreach (string dir in searchPaths)
            {
                string p = Path.Combine(dir, fileName);
                if (File.Exists(p)) return p;
                if (File.Exists(p + ".lua")) return p + ".lua";
            }
            return null;
        }

        public void DoString(string chunk, string chunkName = "LuaState.DoString")
        {
            if (lua.LoadString(chunk, chunkName) != LuaStatus.OK) ThrowTop();
            Call(0, 0);
        }

        public LuaFunction GetFunction(string name, bool beLogMiss = true)
        {
            int top = lua.GetTop();
            lua.PushGlobalTable();
            foreach (string part in name.Split('.'))
            {
                if (lua.Type(-1) != LuaType.Table) { lua.PushNil(); break; }
                lua.PushString(part);
                lua.RawGet(-2);
            }
            LuaFunction f = null;
            if (lua.Type(-1) == LuaType.Function)
            {
                lua.PushCopy(-1);
                f = new LuaFunction(this, lua.Ref(LuaRegistry.Index));
            }
            else if (beLogMiss)
            {
                Debugger.Log("Lua function {0} not exists", name);
            }
            lua.SetTop(top);
            return f;
        }

        public void Collect()
        {
            ReleaseDeadRefs();
            lua.GarbageCollector(KeraLua.LuaGC.Collect, 0);
        }

        public void LuaSetHook(LuaHookFunc func, int mask, int count)
        {
            hook = func;
            if (func == null)
            {
                hookThunk = null;
                lua.SetHook(null, KeraLua.LuaHookMask.Disabled, 0);
                return;
            }
            hookThunk = (L, ar) =>
            {
                var d = new Lua_Debug { eventcode = Marshal.ReadInt32(ar), ar = ar };
                try { hook?.Invoke(L, ref d); }
                catch (Exception e) { Debugger.Log("lua hook: {0}", e); }
            };
            lua.SetHook(hookThunk, (KeraLua.LuaHookMask)mask, count);
        }

        public void Dispose()
        {
            if (disposed) return;
            disposed = true;
            states.Remove(lua.Handle);
            closing = true;
            try { lua.Dispose(); }
            finally { closing = false; }
        }

        internal bool Disposed => disposed;

        void ThrowTop()
        {
            string msg = lua.ToString(-1, false);
            lua.Pop(1);
            throw new LuaException(msg);
        }

        /// <summary>Calls the function below nargs arguments on the main stack with a traceback handler.</summary>
        internal void Call(int nargs, int nresults)
        {
            int fn = lua.GetTop() - nargs;
            lua.RawGetInteger(LuaRegistry.Index, tracebackRef);
            lua.Insert(fn);
            LuaStatus st = lua.PCall(nargs, nresults, fn);
            lua.Remove(fn);
            if (st != LuaStatus.OK) ThrowTop();
        }

        /// <summary>Calls a referenced function (with an optional self table first) and converts its first result.</summary>
        internal object Invoke(int funcRef, int selfRef, object[] args, Type ret)
        {
            if (disposed) throw new LuaException("the LuaState of this function is disposed");
            ReleaseDeadRefs();
            int top = lua.GetTop();
            try
            {
                lua.RawGetInteger(LuaRegistry.Index, funcRef);
                int n = args.Length;
                if (selfRef != 0) { lua.RawGetInteger(LuaRegistry.Index, selfRef); n++; }
                foreach (object a in args) ToLua.Push(lua.Handle, a);
                bool isVoid = ret == typeof(void);
                Call(n, isVoid ? 0 : 1);
                return isVoid ? null : ToLua.ToType(lua.Handle, -1, ret, true);
            }
            finally { lua.SetTop(top); }
        }

        internal void ReleaseDeadRefs()
        {
            while (deadRefs.TryDequeue(out int r)) if (!disposed) lua.Unref(LuaRegistry.Index, r);
        }

        // ---- registration ----

        static KFunction Guard(LuaCSFunction f)
        {
            lock (guards)
            {
                if (!guards.TryGetValue(f, out KFunction g))
                {
                    g = L =>
                    {
                        try { return f(L); }
                        catch (Exception e) { return LuaDLL.toluaL_exception(L, e); }
                    };
                    guards[f] = g;
                }
                return g;
            }
        }

        void PushRt(string name)
        {
            lua.RawGetInteger(LuaRegistry.Index, rtRef);
            lua.GetField(-1, name);
            lua.Remove(-2);
        }

        void PushWrapped(LuaCSFunction f)
        {
            PushRt("wrap");
            lua.PushCFunction(Guard(f));
            Call(1, 1);
        }

        void SetFunction(int tableRef, string name, LuaCSFunction f)
        {
            lua.RawGetInteger(LuaRegistry.Index, tableRef);
            lua.PushString(name);
            PushWrapped(f);
            lua.RawSet(-3);
            lua.Pop(1);
        }

        /// <summary>Opens the table of that name in the current module, reusing one already there.</summary>
        int OpenTable(string name)
        {
            lua.RawGetInteger(LuaRegistry.Index, modules.Peek());
            lua.PushString(name);
            if (lua.RawGet(-2) != LuaType.Table)
            {
                lua.Pop(1);
                lua.NewTable();
                lua.PushString(name);
                lua.PushCopy(-2);
                lua.RawSet(-4);
            }
            lua.Remove(-2);
            return lua.Ref(LuaRegistry.Index);
        }

        int NewClass(Type t, string name, int tableRef = 0)
        {
            if (tableRef == 0) { lua.NewTable(); tableRef = lua.Ref(LuaRegistry.Index); }
            PushRt("class");
            lua.RawGetInteger(LuaRegistry.Index, tableRef);
            lua.PushString(name);
            Call(2, 0);
            if (t != null)
            {
                classes[t] = new ClassInfo { type = t, reference = tableRef };
                lua.RawGetInteger(LuaRegistry.Index, tableRef);
                tableTypes[lua.ToPointer(-1)] = t;
                lua.Pop(1);
                metaCache.Clear();
            }
            return tableRef;
        }

        public void BeginModule(string name)
        {
            if (name == null)
            {
                lua.PushGlobalTable();
                modules.Push(lua.Ref(LuaRegistry.Index));
            }
            else
            {
                modules.Push(OpenTable(name));
            }
        }

        public void EndModule()
        {
            lua.Unref(LuaRegistry.Index, modules.Pop());
        }

        public void BeginClass(Type t, Type baseType, string name = null)
        {
            name = name ?? LuaName(t);
            int r = OpenTable(name);
            lua.RawGetInteger(LuaRegistry.Index, r);
            int keep = lua.Ref(LuaRegistry.Index);
            NewClass(t, name, keep);
            classes[t].baseType = baseType;
            Relink();
            modules.Push(r);
        }

        public void EndClass() { EndModule(); }

        public void BeginEnum(Type t) { BeginClass(t, null); }

        public void EndEnum() { EndModule(); }

        public void BeginStaticLibs(string name)
        {
            int r = OpenTable(name);
            PushRt("lib");
            lua.RawGetInteger(LuaRegistry.Index, r);
            Call(1, 0);
            modules.Push(r);
        }

        public void EndStaticLibs() { EndModule(); }

        public void RegFunction(string name, LuaCSFunction func)
        {
            SetFunction(modules.Peek(), name, func);
        }

        public void RegVar(string name, LuaCSFunction get, LuaCSFunction set)
        {
            PushRt("regvar");
            lua.RawGetInteger(LuaRegistry.Index, modules.Peek());
            lua.PushString(name);
            if (get == null) lua.PushNil(); else PushWrapped(get);
            if (set == null) lua.PushNil(); else PushWrapped(set);
            Call(4, 0);
        }

        public void BeginPreLoad()
        {
            lua.GetGlobal("package");
            lua.GetField(-1, "preload");
            modules.Push(lua.Ref(LuaRegistry.Index));
            lua.Pop(1);
        }

        public void AddPreLoad(string name, LuaCSFunction opener, Type type)
        {
            RegFunction(name, opener);
            preloads[type] = name;
        }

        public void EndPreLoad() { EndModule(); }

        static string LuaName(Type t)
        {
            if (!t.IsGenericType) return t.Name;
            string n = t.Name.Substring(0, t.Name.IndexOf('`'));
            foreach (Type a in t.GetGenericArguments()) n += "_" + LuaName(a);
            return n;
        }

        /// <summary>Links each class to the nearest registered class up its declared base chain.</summary>
        void Relink()
        {
            foreach (ClassInfo c in classes.Values)
            {
                Type b = c.baseType;
                while (b != null && !classes.ContainsKey(b)) b = b.BaseType;
                if (b == c.linked) continue;
                c.linked = b;
                PushRt("setbase");
                lua.RawGetInteger(LuaRegistry.Index, c.reference);
                if (b == null) lua.PushNil(); else lua.RawGetInteger(LuaRegistry.Index, classes[b].reference);
                Call(2, 0);
            }
        }

        internal bool IsRegistered(Type t) { return classes.ContainsKey(t); }

        internal Type TableType(Lua l, int pos)
        {
            tableTypes.TryGetValue(l.ToPointer(pos), out Type t);
            return t;
        }

        /// <summary>The metatable for objects of type t: the nearest registered class up its chain, opening preloaded ones on demand.</summary>
        int MetaFor(Type t)
        {
            if (metaCache.TryGetValue(t, out int r)) return r;
            r = objectMeta;
            for (Type b = t; b != null; b = b.BaseType)
            {
                if (!classes.ContainsKey(b) && preloads.TryGetValue(b, out string name))
                {
                    preloads.Remove(b);
                    lua.GetGlobal("require");
                    lua.PushString(name);
                    Call(1, 0);
                }
                if (classes.TryGetValue(b, out ClassInfo c)) { r = c.reference; break; }
            }
            metaCache[t] = r;
            return r;
        }

        // ---- object translator ----

        internal void PushObject(Lua l, object o)
        {
            bool cached = !o.GetType().IsValueType;
            if (cached && objectIds.TryGetValue(o, out int old))
            {
                l.RawGetInteger(LuaRegistry.Index, uboxRef);
                if (l.RawGetInteger(-1, old) == LuaType.UserData) { l.Remove(-2); return; }
                l.Pop(2);
            }
            int meta = MetaFor(o.GetType());
            int id = freeIds.Count > 0 ? freeIds.Pop() : Add();
            objects[id] = o;
            if (cached) objectIds[o] = id;
            IntPtr p = l.NewUserData(8);
            Marshal.WriteInt32(p, Magic);
            Marshal.WriteInt32(p, 4, id);
            l.RawGetInteger(LuaRegistry.Index, meta);
            l.SetMetaTable(-2);
            if (cached)
            {
                l.RawGetInteger(LuaRegistry.Index, uboxRef);
                l.PushCopy(-2);
                l.RawSetInteger(-2, id);
                l.Pop(1);
            }
        }

        int Add()
        {
            objects.Add(null);
            return objects.Count - 1;
        }

        static int IdAt(Lua l, int pos)
        {
            if (l.Type(pos) != LuaType.UserData) return 0;
            IntPtr p = l.ToUserData(pos);
            if (p == IntPtr.Zero || Marshal.ReadInt32(p) != Magic) return 0;
            return Marshal.ReadInt32(p, 4);
        }

        internal object GetObject(Lua l, int pos)
        {
            int id = IdAt(l, pos);
            return id > 0 && id < objects.Count ? objects[id] : null;
        }

        internal void SetObject(Lua l, int pos, object o)
        {
            int id = IdAt(l, pos);
            if (id > 0 && id < objects.Count) objects[id] = o;
        }

        static int OnGC(IntPtr L)
        {
            if (closing) return 0;
            try
            {
                var l = Lua.FromIntPtr(L);
                LuaState s = Get(L);
                int id = IdAt(l, 1);
                if (s == null || id <= 0 || id >= s.objects.Count) return 0;
                object o = s.objects[id];
                s.objects[id] = null;
                s.freeIds.Push(id);
                if (o != null && s.objectIds.TryGetValue(o, out int cur) && cur == id) s.objectIds.Remove(o);
            }
            catch (Exception) { }
            return 0;
        }

        static int Equal(IntPtr L)
        {
            LuaState s = Get(L);
            var l = K(L);
            object a = s.GetObject(l, 1), b = s.GetObject(l, 2);
            l.PushBoolean(a == b || (a != null && a.Equals(b)));
            return 1;
        }
    }
}
