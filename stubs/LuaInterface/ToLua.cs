// Stands in for ToLua's ToLua class: argument checks and conversions between Lua values and C# objects.
using System;
using UnityEngine;
using Lua = KeraLua.Lua;
using LuaType = KeraLua.LuaType;
using LuaRegistry = KeraLua.LuaRegistry;

namespace LuaInterface
{
    /// <summary>
    /// Converts between Lua values on a KeraLua stack and C# objects, with most Check methods for
    /// objects, arrays, delegates and structs going through the single reflective converter ToType.
    /// Vector2, Vector3, Vector4, Quaternion and Color are pushed as plain tables of numeric fields
    /// with no metatable. ToLua instead gives pushed vectors, quaternions and colors the metatables
    /// of its Lua-side math types, so Lua code here cannot call the methods those types define on
    /// such values.
    /// </summary>
    public static class ToLua
    {
        internal static LuaException ArgError(IntPtr L, int pos, string expected)
        {
            return new LuaException(string.Format("bad argument #{0} ({1} expected, got {2})", pos, expected, TypeNameAt(L, pos)));
        }

        static string TypeNameAt(IntPtr L, int pos)
        {
            var l = LuaState.K(L);
            if (l.Type(pos) == LuaType.UserData)
            {
                object o = LuaState.Get(L).GetObject(l, pos);
                if (o != null) return IsNull(o) ? "nil" : o.GetType().Name;
            }
            return l.TypeName(pos);
        }

        public static void CheckArgsCount(IntPtr L, int count)
        {
            int n = LuaState.K(L).GetTop();
            if (n != count) throw new LuaException(string.Format("no overload for method takes '{0}' arguments", n));
        }

        public static bool IsNull(object o)
        {
            return o == null || (o is UnityEngine.Object u && u == null);
        }

        /// <summary>The object in a userdata; a destroyed engine object reads as null.</summary>
        static object LiveObject(IntPtr L, int pos)
        {
            object o = LuaState.Get(L).GetObject(LuaState.K(L), pos);
            return IsNull(o) ? null : o;
        }

        public static object CheckObject<T>(IntPtr L, int pos)
        {
            return ToType(L, pos, typeof(T), false);
        }

        public static object CheckObject(IntPtr L, int pos, Type t)
        {
            return ToType(L, pos, t, false);
        }

        public static T CheckDelegate<T>(IntPtr L, int pos)
        {
            object d = ToType(L, pos, typeof(T), false);
            return d == null ? default(T) : (T)d;
        }

        public static T[] CheckStructArray<T>(IntPtr L, int pos)
        {
            return (T[])ToType(L, pos, typeof(T[]), false);
        }

        public static object ToObject(IntPtr L, int pos)
        {
            if (LuaState.K(L).Type(pos) == LuaType.UserData) return LiveObject(L, pos);
            return ToVarObject(L, pos);
        }

        public static object ToVarObject(IntPtr L, int pos)
        {
            var l = LuaState.K(L);
            switch (l.Type(pos))
            {
                case LuaType.Boolean: return l.ToBoolean(pos);
                case LuaType.Number: return l.ToNumber(pos);
                case LuaType.String: return l.ToString(pos, false);
                case LuaType.Table: return new LuaTable(LuaState.Get(L), RefAt(l, pos));
                case LuaType.Function: return new LuaFunction(LuaState.Get(L), RefAt(l, pos));
                case LuaType.UserData: return LiveObject(L, pos);
                case LuaType.LightUserData: return l.ToUserData(pos);
                default: return null;
            }
        }

        static int RefAt(Lua l, int pos)
        {
            l.PushCopy(pos);
            return l.Ref(LuaRegistry.Index);
        }

        public static string CheckString(IntPtr L, int pos)
        {
            var l = LuaState.K(L);
            switch (l.Type(pos))
            {
                case LuaType.Nil: return null;
                case LuaType.String: return l.ToString(pos, false);
                case LuaType.Number:
                    l.PushCopy(pos);
                    string s = l.ToString(-1, false);
                    l.Pop(1);
                    return s;
            }
            throw ArgError(L, pos, "string");
        }

        public static string ToString(IntPtr L, int pos)
        {
            var l = LuaState.K(L);
            LuaType t = l.Type(pos);
            return t == LuaType.String || t == LuaType.Number ? CheckString(L, pos) : null;
        }

        public static byte[] CheckByteBuffer(IntPtr L, int pos)
        {
            return (byte[])ToType(L, pos, typeof(byte[]), false);
        }

        public static LuaFunction CheckLuaFunction(IntPtr L, int pos)
        {
            return (LuaFunction)ToType(L, pos, typeof(LuaFunction), false);
        }

        public static LuaTable CheckLuaTable(IntPtr L, int pos)
        {
            return (LuaTable)ToType(L, pos, typeof(LuaTable), false);
        }

        /// <summary>A Type pushed from C#, or a registered class table standing for its type.</summary>
        public static Type CheckMonoType(IntPtr L, int pos)
        {
            var l = LuaState.K(L);
            if (l.Type(pos) == LuaType.Table)
            {
                Type t = LuaState.Get(L).TableType(l, pos);
                if (t != null) return t;
            }
            return (Type)ToType(L, pos, typeof(Type), false);
        }

        public static Vector2 ToVector2(IntPtr L, int pos) { return (Vector2)ToType(L, pos, typeof(Vector2), true); }

        public static Vector3 ToVector3(IntPtr L, int pos) { return (Vector3)ToType(L, pos, typeof(Vector3), true); }

        public static Vector4 ToVector4(IntPtr L, int pos) { return (Vector4)ToType(L, pos, typeof(Vector4), true); }

        public static Quaternion ToQuaternion(IntPtr L, int pos) { return (Quaternion)ToType(L, pos, typeof(Quaternion), true); }

        public static Color ToColor(IntPtr L, int pos) { return (Color)ToType(L, pos, typeof(Color), true); }

        /// <summary>Writes a changed struct back into the userdata it was read from.</summary>
        public static void SetBack(IntPtr L, int pos, object o)
        {
            LuaState.Get(L).SetObject(LuaState.K(L), pos, o);
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int op_ToString(IntPtr L)
        {
            object o = ToObject(L, 1);
            LuaState.K(L).PushString(o == null ? "null" : o.ToString());
            return 1;
        }

        // ---- push ----

        public static void Push(IntPtr L, object o)
        {
            var l = LuaState.K(L);
            switch (o)
            {
                case null: l.PushNil(); return;
                case string s: l.PushString(s); return;
                case bool b: l.PushBoolean(b); return;
                case Enum e: Push(L, e); return;
                case LuaBaseRef r: l.RawGetInteger(LuaRegistry.Index, r.reference); return;
                case Vector2 v2: Push(L, v2); return;
                case Vector3 v3: Push(L, v3); return;
                case Vector4 v4: PushFields(l, "x", v4.x, "y", v4.y, "z", v4.z, "w", v4.w); return;
                case Quaternion q: PushFields(l, "x", q.x, "y", q.y, "z", q.z, "w", q.w); return;
                case Color c: Push(L, c); return;
                case UnityEngine.Object u: Push(L, u); return;
            }
            TypeCode code = Type.GetTypeCode(o.GetType());
            if (code >= TypeCode.SByte && code <= TypeCode.Int64) { l.PushInteger(Convert.ToInt64(o)); return; }
            if (code == TypeCode.UInt64) { l.PushInteger(unchecked((long)(ulong)o)); return; }
            if (code >= TypeCode.Single && code <= TypeCode.Decimal) { l.PushNumber(Convert.ToDouble(o)); return; }
            LuaState.Get(L).PushObject(l, o);
        }

        /// <summary>A registered enum goes as userdata of its table; any other as its number.</summary>
        public static void Push(IntPtr L, Enum e)
        {
            var l = LuaState.K(L);
            if (e == null) l.PushNil();
            else if (LuaState.Get(L).IsRegistered(e.GetType())) LuaState.Get(L).PushObject(l, e);
            else l.PushInteger(Convert.ToInt64(e));
        }

        public static void Push(IntPtr L, UnityEngine.Object o)
        {
            var l = LuaState.K(L);
            if (IsNull(o)) l.PushNil(); else LuaState.Get(L).PushObject(l, o);
        }

        public static void Push(IntPtr L, Delegate d) { Push(L, (object)d); }

        public static void Push(IntPtr L, Array a) { Push(L, (object)a); }

        public static void Push(IntPtr L, EventObject ev) { Push(L, (object)ev); }

        public static void Push(IntPtr L, Vector2 v) { PushFields(LuaState.K(L), "x", v.x, "y", v.y); }

        public static void Push(IntPtr L, Vector3 v) { PushFields(LuaState.K(L), "x", v.x, "y", v.y, "z", v.z); }

        public static void Push(IntPtr L, Color c) { PushFields(LuaState.K(L), "r", c.r, "g", c.g, "b", c.b, "a", c.a); }

        public static void PushSealed<T>(IntPtr L, T o) { Push(L, o); }

        public static void PushObject(IntPtr L, object o) { Push(L, o); }

        public static void PushValue(IntPtr L, ValueType v) { Push(L, v); }

        static void PushFields(Lua l, params object[] kv)
        {
            l.CreateTable(0, kv.Length / 2);
            for (int i = 0; i < kv.Length; i += 2)
            {
                l.PushNumber((float)kv[i + 1]);
                l.SetField(-2, (string)kv[i]);
            }
        }

        // ---- conversion ----

        /// <summary>
        /// Converts the Lua value at pos to type t, or throws a bad-argument error. With lenient,
        /// nil gives a value type's default (used for results of Lua functions).
        /// </summary>
        internal static object ToType(IntPtr L, int pos, Type t, bool lenient)
        {
            var l = LuaState.K(L);
            pos = l.AbsIndex(pos);
            LuaType lt = l.Type(pos);
            if (t == typeof(object)) return ToObject(L, pos);
            Type under = Nullable.GetUnderlyingType(t);
            if (under != null)
            {
                if (lt == LuaType.Nil || lt == LuaType.None) return null;
                t = under;
            }
            switch (lt)
            {
                case LuaType.None:
                case LuaType.Nil:
                    if (!t.IsValueType) return null;
                    if (lenient) return Activator.CreateInstance(t);
                    break;
                case LuaType.UserData:
                    object o = LiveObject(L, pos);
                    if (o == null && !t.IsValueType) return null;
                    if (t.IsInstanceOfType(o)) return o;
                    break;
                case LuaType.Number:
                    if (t.IsEnum)
                    {
                        if (!LuaState.Get(L).IsRegistered(t)) return Enum.ToObject(t, l.IsInteger(pos) ? l.ToInteger(pos) : (long)l.ToNumber(pos));
                        break;
                    }
                    TypeCode code = Type.GetTypeCode(t);
                    if (code >= TypeCode.SByte && code <= TypeCode.Decimal)
                    {
                        if (code >= TypeCode.Single) return Convert.ChangeType(l.ToNumber(pos), t);
                        return Convert.ChangeType(l.IsInteger(pos) ? l.ToInteger(pos) : (long)l.ToNumber(pos), t);
                    }
                    if (t == typeof(string)) return CheckString(L, pos);
                    break;
                case LuaType.String:
                    if (t == typeof(string)) return l.ToString(pos, false);
                    if (t == typeof(byte[])) return l.ToBuffer(pos, false);
                    break;
                case LuaType.Boolean:
                    if (t == typeof(bool)) return l.ToBoolean(pos);
                    break;
                case LuaType.Table:
                    if (t == typeof(LuaTable)) return new LuaTable(LuaState.Get(L), RefAt(l, pos));
                    if (t == typeof(Vector2)) return new Vector2 { x = Field(l, pos, "x"), y = Field(l, pos, "y") };
                    if (t == typeof(Vector3)) return new Vector3 { x = Field(l, pos, "x"), y = Field(l, pos, "y"), z = Field(l, pos, "z") };
                    if (t == typeof(Vector4)) return new Vector4 { x = Field(l, pos, "x"), y = Field(l, pos, "y"), z = Field(l, pos, "z"), w = Field(l, pos, "w") };
                    if (t == typeof(Quaternion)) return new Quaternion { x = Field(l, pos, "x"), y = Field(l, pos, "y"), z = Field(l, pos, "z"), w = Field(l, pos, "w") };
                    if (t == typeof(Color)) return new Color { r = Field(l, pos, "r"), g = Field(l, pos, "g"), b = Field(l, pos, "b"), a = Field(l, pos, "a") };
                    if (t.IsArray)
                    {
                        Type e = t.GetElementType();
                        int n = (int)l.RawLen(pos);
                        Array arr = Array.CreateInstance(e, n);
                        for (int i = 0; i < n; i++)
                        {
                            l.RawGetInteger(pos, i + 1);
                            arr.SetValue(ToType(L, -1, e, true), i);
                            l.Pop(1);
                        }
                        return arr;
                    }
                    break;
                case LuaType.Function:
                    if (t == typeof(LuaFunction)) return new LuaFunction(LuaState.Get(L), RefAt(l, pos));
                    if (typeof(Delegate).IsAssignableFrom(t))
                        return DelegateTraits.Create(t, new LuaFunction(LuaState.Get(L), RefAt(l, pos)), null);
                    break;
            }
            throw ArgError(L, pos, t.Name);
        }

        static float Field(Lua l, int pos, string name)
        {
            l.PushString(name);
            l.RawGet(pos);
            float v = (float)l.ToNumber(-1);
            l.Pop(1);
            return v;
        }

        /// <summary>Whether ToType would accept the value (overload dispatch).</summary>
        internal static bool CanConvert(IntPtr L, int pos, Type t)
        {
            var l = LuaState.K(L);
            LuaType lt = l.Type(pos);
            if (lt == LuaType.None) return false;
            if (lt == LuaType.Number && t.IsEnum) return !LuaState.Get(L).IsRegistered(t);
            if (lt == LuaType.Table && !t.IsArray && t != typeof(LuaTable) && t != typeof(object)
                && t != typeof(Vector2) && t != typeof(Vector3) && t != typeof(Vector4) && t != typeof(Quaternion) && t != typeof(Color)) return false;
            int top = l.GetTop();
            try { ToType(L, pos, t, false); return true; }
            catch (LuaException) { return false; }
            finally { l.SetTop(top); }
        }
    }
}
