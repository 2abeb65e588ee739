// Replacement for the uLua runtime's LuaScriptMgr (second part): the Push/Get/Check calls the Wraps
// make to move values and C# objects between C# and the KeraLua state.
using System;
using System.Collections;
using System.Runtime.InteropServices;
using KeraLua;
using LuaInterface;
using UnityEngine;
using LuaTable = LuaInterface.LuaTable;

public partial class LuaScriptMgr
{
    const int Magic = 0x4c554143;

    // ---- push ----

    public static void Push(IntPtr L, bool b) { Lua.FromIntPtr(L).PushBoolean(b); }

    public static void Push(IntPtr L, long n) { Lua.FromIntPtr(L).PushInteger(n); }

    /// <summary>Whole numbers go as Lua integers, so they print as the scripts (written for Lua 5.1) expect.</summary>
    public static void Push(IntPtr L, double d)
    {
        Lua lua = Lua.FromIntPtr(L);
        if (Math.Floor(d) == d && Math.Abs(d) < 9007199254740992.0) lua.PushInteger((long)d); else lua.PushNumber(d);
    }

    public static void Push(IntPtr L, string s) { Lua lua = Lua.FromIntPtr(L); if (s == null) lua.PushNil(); else lua.PushString(s); }

    public static void Push(IntPtr L, Vector2 v) { PushFields(L, m => m.vec2Ref, "x", v.x, "y", v.y); }

    public static void Push(IntPtr L, Vector3 v) { PushFields(L, m => m.vec3Ref, "x", v.x, "y", v.y, "z", v.z); }

    public static void Push(IntPtr L, Vector4 v) { PushFields(L, m => m.vec4Ref, "x", v.x, "y", v.y, "z", v.z, "w", v.w); }

    public static void Push(IntPtr L, Quaternion q) { PushFields(L, m => m.quatRef, "x", q.x, "y", q.y, "z", q.z, "w", q.w); }

    public static void Push(IntPtr L, Color c) { PushFields(L, m => m.colorRef, "r", c.r, "g", c.g, "b", c.b, "a", c.a); }

    /// <summary>A destroyed object goes as nil, as Unity's == null says.</summary>
    public static void Push(IntPtr L, UnityEngine.Object o) { if (o == null) Lua.FromIntPtr(L).PushNil(); else PushObject(L, o); }

    public static void Push(IntPtr L, Type t) { PushObject(L, t); }

    /// <summary>An enum value goes as itself (userdata), not as its number.</summary>
    public static void Push(IntPtr L, Enum e) { PushObject(L, e); }

    public static void Push(IntPtr L, LuaInterface.LuaFunction f) { PushVarObject(L, f); }

    public static void Push(IntPtr L, LuaTable t) { PushVarObject(L, t); }

    public static void Push(IntPtr L, object o) { PushVarObject(L, o); }

    /// <summary>Any value by its runtime type: numbers, strings, booleans, vectors, Lua references as themselves, the rest as objects.</summary>
    public static void PushVarObject(IntPtr L, object o)
    {
        Lua lua = Lua.FromIntPtr(L);
        switch (o)
        {
            case null: lua.PushNil(); break;
            case bool b: lua.PushBoolean(b); break;
            case string s: lua.PushString(s); break;
            case double d: Push(L, d); break;
            case float f: Push(L, f); break;
            case decimal m: Push(L, (double)m); break;
            case ulong u: Push(L, (double)u); break;
            case Enum e: PushObject(L, e); break;
            case IConvertible c when o.GetType().IsPrimitive: lua.PushInteger(c.ToInt64(null)); break;
            case Vector2 v: Push(L, v); break;
            case Vector3 v: Push(L, v); break;
            case Vector4 v: Push(L, v); break;
            case Quaternion q: Push(L, q); break;
            case Color c: Push(L, c); break;
            case LuaBase r: r.PushSelf(lua); break;
            case UnityEngine.Object u: Push(L, u); break;
            default: PushObject(L, o); break;
        }
    }

    /// <summary>
    /// A C# object as userdata with its class's metatable. A reference object pushed again gives the
    /// same userdata while Lua still holds it; value types are boxed anew each time.
    /// </summary>
    public static void PushObject(IntPtr L, object o)
    {
        LuaScriptMgr mgr = Mgr(L);
        Lua lua = Lua.FromIntPtr(L);
        if (o == null) { lua.PushNil(); return; }
        bool byRef = !o.GetType().IsValueType;
        int id;
        if (byRef && mgr.ids.TryGetValue(o, out id))
        {
            mgr.PushBridge("objects");
            lua.RawGetInteger(-1, id);
            lua.Remove(-2);
            if (!lua.IsNil(-1)) return;
            lua.Pop(1);
        }
        id = mgr.nextId++;
        mgr.objects[id] = o;
        if (byRef) mgr.ids[o] = id;
        IntPtr p = lua.NewUserData(8);
        Marshal.WriteInt32(p, Magic);
        Marshal.WriteInt32(p, 4, id);
        mgr.PushClass(o.GetType());
        lua.SetMetaTable(-2);
        mgr.PushBridge("objects");
        lua.PushCopy(-2);
        lua.RawSetInteger(-2, id);
        lua.Pop(1);
    }

    /// <summary>A struct (or any value) as a fresh userdata; SetValueObject writes a changed copy back.</summary>
    public static void PushValue(IntPtr L, object o) { PushObject(L, o); }

    public static void PushArray(IntPtr L, Array a)
    {
        Lua lua = Lua.FromIntPtr(L);
        if (a == null) { lua.PushNil(); return; }
        lua.CreateTable(a.Length, 0);
        for (int i = 0; i < a.Length; i++) { PushVarObject(L, a.GetValue(i)); lua.RawSetInteger(-2, i + 1); }
    }

    /// <summary>Replaces the object a userdata holds (a struct copy changed by a setter).</summary>
    public static void SetValueObject(IntPtr L, int index, object o)
    {
        int id = UserDataId(Lua.FromIntPtr(L), index);
        if (id != 0) Mgr(L).objects[id] = o;
    }

    static void PushFields(IntPtr L, Func<LuaScriptMgr, int> meta, params object[] kv)
    {
        Lua lua = Lua.FromIntPtr(L);
        lua.CreateTable(0, kv.Length / 2);
        for (int i = 0; i < kv.Length; i += 2) { lua.PushNumber((float)kv[i + 1]); lua.SetField(-2, (string)kv[i]); }
        lua.RawGetInteger(LuaRegistry.Index, meta(Mgr(L)));
        lua.SetMetaTable(-2);
    }

    // The class table of the nearest registered type, binding the type and its bases on first use.
    void PushClass(Type type)
    {
        string key;
        if (!classOf.TryGetValue(type, out key))
        {
            for (Type t = type; key == null && t != null; t = t.BaseType)
            {
                string k = Key(t);
                if (!registered.Contains(k) && OnUnknownGlobal != null && tried.Add(k)) OnUnknownGlobal(L, k);
                if (registered.Contains(k)) key = k;
            }
            classOf[type] = key;
        }
        PushBridge("classes");
        lua.GetField(-1, key);
        lua.Remove(-2);
    }

    // ---- get ----

    static object ObjectAt(Lua lua, int index)
    {
        if (lua.Type(index) != LuaType.UserData || lua.RawLen(index) != 8) return null;
        IntPtr p = lua.ToUserData(index);
        if (Marshal.ReadInt32(p) != Magic) return null;
        object o;
        Mgr(lua.Handle).objects.TryGetValue(Marshal.ReadInt32(p, 4), out o);
        return o;
    }

    /// <summary>The C# object (userdata), number, string or boolean at index; null for anything else.</summary>
    public static object GetLuaObject(IntPtr L, int index)
    {
        Lua lua = Lua.FromIntPtr(L);
        switch (lua.Type(index))
        {
            case LuaType.Number: return lua.ToNumber(index);
            case LuaType.String: return lua.ToString(index, false);
            case LuaType.Boolean: return lua.ToBoolean(index);
            default: return ObjectAt(lua, index);
        }
    }

    /// <summary>Any Lua value as C#: vector tables as their structs, other tables and functions as references.</summary>
    public static object GetVarObject(IntPtr L, int index)
    {
        Lua lua = Lua.FromIntPtr(L);
        index = lua.AbsIndex(index);
        switch (lua.Type(index))
        {
            case LuaType.Table:
                LuaScriptMgr mgr = Mgr(L);
                if (lua.GetMetaTable(index))
                {
                    int meta = lua.GetTop();
                    object v = null;
                    if (IsRef(lua, meta, mgr.vec2Ref)) v = GetVector2(L, index);
                    else if (IsRef(lua, meta, mgr.vec3Ref)) v = GetVector3(L, index);
                    else if (IsRef(lua, meta, mgr.vec4Ref)) v = GetVector4(L, index);
                    else if (IsRef(lua, meta, mgr.quatRef)) v = GetQuaternion(L, index);
                    else if (IsRef(lua, meta, mgr.colorRef)) v = GetColor(L, index);
                    lua.SetTop(meta - 1);
                    if (v != null) return v;
                }
                lua.PushCopy(index);
                return new LuaTable(mgr, lua.Ref(LuaRegistry.Index));
            case LuaType.Function:
                return ToLuaFunction(L, index);
            default:
                return GetLuaObject(L, index);
        }
    }

    static bool IsRef(Lua lua, int index, int reference)
    {
        lua.RawGetInteger(LuaRegistry.Index, reference);
        bool same = lua.RawEqual(index, -1);
        lua.Pop(1);
        return same;
    }

    public static double GetNumber(IntPtr L, int index)
    {
        Lua lua = Lua.FromIntPtr(L);
        if (lua.Type(index) != LuaType.Number) TypeError(L, index, "number");
        return lua.ToNumber(index);
    }

    public static bool GetBoolean(IntPtr L, int index)
    {
        Lua lua = Lua.FromIntPtr(L);
        if (lua.Type(index) != LuaType.Boolean) TypeError(L, index, "boolean");
        return lua.ToBoolean(index);
    }

    /// <summary>A string, or null for nil.</summary>
    public static string GetString(IntPtr L, int index)
    {
        Lua lua = Lua.FromIntPtr(L);
        LuaType t = lua.Type(index);
        if (t == LuaType.Nil) return null;
        if (t != LuaType.String) TypeError(L, index, "string");
        return lua.ToString(index, false);
    }

    /// <summary>A string, or a number as its Lua text; null for nil.</summary>
    public static string GetLuaString(IntPtr L, int index)
    {
        Lua lua = Lua.FromIntPtr(L);
        LuaType t = lua.Type(index);
        if (t == LuaType.Nil) return null;
        if (t != LuaType.String && t != LuaType.Number) TypeError(L, index, "string");
        lua.PushCopy(index);
        string s = lua.ToString(-1, false);
        lua.Pop(1);
        return s;
    }

    public static Vector2 GetVector2(IntPtr L, int index) { float[] f = Fields(L, index, "Vector2", typeof(Vector2), "x", "y"); return f == null ? (Vector2)ObjectAt(Lua.FromIntPtr(L), index) : new Vector2(f[0], f[1]); }

    public static Vector3 GetVector3(IntPtr L, int index) { float[] f = Fields(L, index, "Vector3", typeof(Vector3), "x", "y", "z"); return f == null ? (Vector3)ObjectAt(Lua.FromIntPtr(L), index) : new Vector3(f[0], f[1], f[2]); }

    public static Vector4 GetVector4(IntPtr L, int index) { float[] f = Fields(L, index, "Vector4", typeof(Vector4), "x", "y", "z", "w"); return f == null ? (Vector4)ObjectAt(Lua.FromIntPtr(L), index) : new Vector4(f[0], f[1], f[2], f[3]); }

    public static Quaternion GetQuaternion(IntPtr L, int index) { float[] f = Fields(L, index, "Quaternion", typeof(Quaternion), "x", "y", "z", "w"); return f == null ? (Quaternion)ObjectAt(Lua.FromIntPtr(L), index) : new Quaternion(f[0], f[1], f[2], f[3]); }

    public static Color GetColor(IntPtr L, int index) { float[] f = Fields(L, index, "Color", typeof(Color), "r", "g", "b", "a"); return f == null ? (Color)ObjectAt(Lua.FromIntPtr(L), index) : new Color(f[0], f[1], f[2], f[3]); }

    // The named number fields of a table (a missing one reads 0); null if index holds the struct as userdata.
    static float[] Fields(IntPtr L, int index, string what, Type type, params string[] names)
    {
        Lua lua = Lua.FromIntPtr(L);
        index = lua.AbsIndex(index);
        if (lua.Type(index) != LuaType.Table)
        {
            if (type.IsInstanceOfType(ObjectAt(lua, index))) return null;
            TypeError(L, index, what);
        }
        float[] f = new float[names.Length];
        for (int i = 0; i < names.Length; i++)
        {
            lua.PushString(names[i]);
            lua.RawGet(index);
            f[i] = (float)lua.ToNumber(-1);
            lua.Pop(1);
        }
        return f;
    }

    /// <summary>The function at index, or null for nil.</summary>
    public static LuaInterface.LuaFunction GetLuaFunction(IntPtr L, int index)
    {
        LuaType t = Lua.FromIntPtr(L).Type(index);
        if (t == LuaType.Nil) return null;
        if (t != LuaType.Function) TypeError(L, index, "function");
        return ToLuaFunction(L, index);
    }

    public static LuaInterface.LuaFunction ToLuaFunction(IntPtr L, int index)
    {
        Lua lua = Lua.FromIntPtr(L);
        lua.PushCopy(index);
        return new LuaInterface.LuaFunction(Mgr(L), lua.Ref(LuaRegistry.Index));
    }

    /// <summary>The table at index, or null for nil.</summary>
    public static LuaTable GetLuaTable(IntPtr L, int index)
    {
        LuaType t = Lua.FromIntPtr(L).Type(index);
        if (t == LuaType.Nil) return null;
        if (t != LuaType.Table) TypeError(L, index, "table");
        return (LuaTable)GetVarObject(L, index);
    }

    /// <summary>A C# object of type t (an enum also from a number), or null for nil.</summary>
    public static object GetNetObject(IntPtr L, int index, Type t)
    {
        object o = GetVarObject(L, index);
        if (o == null || t.IsInstanceOfType(o)) return o;
        if (t.IsEnum && o is double d) return Enum.ToObject(t, (long)d);
        TypeError(L, index, t.Name);
        return null;
    }

    /// <summary>Like GetNetObject; a destroyed object reads as null.</summary>
    public static object GetUnityObject(IntPtr L, int index, Type t)
    {
        object o = GetNetObject(L, index, t);
        return o is UnityEngine.Object u && u == null ? null : o;
    }

    /// <summary>The receiver of a method call; nil or a destroyed object is a Lua error naming the type.</summary>
    public static object GetUnityObjectSelf(IntPtr L, int index, string typeName)
    {
        object o = GetNetObjectSelf(L, index, typeName);
        if (o is UnityEngine.Object u && u == null) LuaDLL.luaL_error(L, typeName + " object at argument " + index + " has been destroyed");
        return o;
    }

    public static object GetNetObjectSelf(IntPtr L, int index, string typeName)
    {
        object o = ObjectAt(Lua.FromIntPtr(L), index);
        if (o == null) TypeError(L, index, typeName + " (self; call with ':')");
        return o;
    }

    /// <summary>A System.Type at index, or a string naming a type of the game or the engine ("UICardList").</summary>
    public static Type GetTypeObject(IntPtr L, int index)
    {
        object o = GetLuaObject(L, index);
        if (o is string s)
        {
            Predicate<Type> named = t => t.Name == s || t.FullName == s;
            o = Array.Find(typeof(LuaScriptMgr).Assembly.GetTypes(), named) ?? Array.Find(typeof(UnityEngine.Object).Assembly.GetTypes(), named);
        }
        if (!(o is Type)) TypeError(L, index, "Type");
        return (Type)o;
    }

    public static T[] GetArrayObject<T>(IntPtr L, int index) { return (T[])GetArray(L, index, typeof(T)); }

    public static T[] GetArrayNumber<T>(IntPtr L, int index) { return (T[])GetArray(L, index, typeof(T)); }

    // A Lua array (or an array userdata) as T[]; elements are converted to T.
    static Array GetArray(IntPtr L, int index, Type t)
    {
        Lua lua = Lua.FromIntPtr(L);
        index = lua.AbsIndex(index);
        LuaType lt = lua.Type(index);
        if (lt == LuaType.Nil) return null;
        if (lt == LuaType.UserData && ObjectAt(lua, index) is IList list)
        {
            Array copy = Array.CreateInstance(t, list.Count);
            for (int i = 0; i < list.Count; i++) copy.SetValue(ConvertTo(list[i], t), i);
            return copy;
        }
        if (lt != LuaType.Table) TypeError(L, index, t.Name + "[]");
        int n = (int)lua.RawLen(index);
        Array a = Array.CreateInstance(t, n);
        for (int i = 0; i < n; i++)
        {
            lua.RawGetInteger(index, i + 1);
            a.SetValue(ConvertTo(GetVarObject(L, -1), t), i);
            lua.Pop(1);
        }
        return a;
    }

    static object ConvertTo(object o, Type t)
    {
        if (o == null || t.IsInstanceOfType(o)) return o;
        if (t.IsEnum) return Enum.ToObject(t, Convert.ToInt64(o));
        return Convert.ChangeType(o, t);
    }

    /// <summary>count values from index start, as GetVarObject reads them.</summary>
    public static object[] GetParamsObject(IntPtr L, int start, int count)
    {
        object[] args = new object[Math.Max(count, 0)];
        for (int i = 0; i < args.Length; i++) args[i] = GetVarObject(L, start + i);
        return args;
    }

    // ---- check ----

    /// <summary>Raises a Lua error unless exactly n values were passed.</summary>
    public static void CheckArgsCount(IntPtr L, int n)
    {
        int count = Lua.FromIntPtr(L).GetTop();
        if (count != n) LuaDLL.luaL_error(L, "no overload for method takes '" + count + "' arguments (expects " + n + ")");
    }

    /// <summary>Whether the values from index begin on can be read as these types (nil passes for reference types).</summary>
    public static bool CheckTypes(IntPtr L, int begin, params Type[] types)
    {
        for (int i = 0; i < types.Length; i++) if (!CheckType(L, begin + i, types[i])) return false;
        return true;
    }

    public static bool CheckParamsType(IntPtr L, Type t, int begin, int count)
    {
        for (int i = 0; i < count; i++) if (!CheckType(L, begin + i, t)) return false;
        return true;
    }

    static bool CheckType(IntPtr L, int index, Type t)
    {
        Lua lua = Lua.FromIntPtr(L);
        if (t == typeof(object)) return true;
        switch (lua.Type(index))
        {
            case LuaType.None:
            case LuaType.Nil: return !t.IsValueType;
            case LuaType.Number: return (t.IsPrimitive && t != typeof(bool)) || t == typeof(decimal) || t.IsEnum;
            case LuaType.String: return t == typeof(string);
            case LuaType.Boolean: return t == typeof(bool);
            case LuaType.Function: return t == typeof(LuaInterface.LuaFunction) || typeof(Delegate).IsAssignableFrom(t);
            case LuaType.Table: return t == typeof(LuaTable) || t.IsArray || t == typeof(Vector2) || t == typeof(Vector3) || t == typeof(Vector4) || t == typeof(Quaternion) || t == typeof(Color);
            case LuaType.UserData: return t.IsInstanceOfType(ObjectAt(lua, index));
            default: return false;
        }
    }

    static void TypeError(IntPtr L, int index, string expected)
    {
        Lua lua = Lua.FromIntPtr(L);
        LuaDLL.luaL_error(L, expected + " expected at argument " + index + ", got " + lua.TypeName(lua.Type(index)));
    }
}
