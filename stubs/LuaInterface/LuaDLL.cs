// Replacement for the uLua runtime's LuaInterface types (LuaDLL, LuaTypes, LuaCSFunction, LuaMethod,
// LuaField, MonoPInvokeCallbackAttribute), written from the Wraps' calls; the Lua work goes to
// KeraLua's native Lua 5.4.
// Some Wraps name LuaMethod and LuaField without the namespace and without a using directive.
global using LuaMethod = LuaInterface.LuaMethod;
global using LuaField = LuaInterface.LuaField;
using System;
using KeraLua;

namespace LuaInterface
{
    /// <summary>The Lua value types, numbered as lua_type returns them.</summary>
    public enum LuaTypes
    {
        LUA_TNONE = -1, LUA_TNIL = 0, LUA_TBOOLEAN = 1, LUA_TLIGHTUSERDATA = 2, LUA_TNUMBER = 3,
        LUA_TSTRING = 4, LUA_TTABLE = 5, LUA_TFUNCTION = 6, LUA_TUSERDATA = 7, LUA_TTHREAD = 8,
    }

    /// <summary>A C# function Lua calls: reads its arguments from L, pushes its results and returns their count.</summary>
    public delegate int LuaCSFunction(IntPtr L);

    /// <summary>Marks a static method handed to native Lua; a plain marker here.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type) { }
    }

    /// <summary>A named function of a class table.</summary>
    public class LuaMethod
    {
        public string name;
        public LuaCSFunction func;

        public LuaMethod(string name, LuaCSFunction func) { this.name = name; this.func = func; }
    }

    /// <summary>A named field of a class table, with its getter and setter (either may be null).</summary>
    public class LuaField
    {
        public string name;
        public LuaCSFunction getter;
        public LuaCSFunction setter;

        public LuaField(string name, LuaCSFunction getter, LuaCSFunction setter) { this.name = name; this.getter = getter; this.setter = setter; }
    }

    /// <summary>A Lua error: raised by luaL_error inside a C# function, or reported by DoString and Call.</summary>
    public class LuaScriptException : Exception
    {
        public LuaScriptException(string message) : base(message) { }
    }

    /// <summary>The Lua C API calls the Wraps make, on the native lua_State* that L is.</summary>
    public static class LuaDLL
    {
        /// <summary>
        /// Raises a Lua error and does not return. Native Lua would longjmp across the managed frames,
        /// so this throws instead; the bridge's guard around every C# function catches it and the
        /// error is raised in Lua from a Lua frame (see LuaScriptMgr).
        /// </summary>
        public static int luaL_error(IntPtr L, string message)
        {
            throw new LuaScriptException(LuaScriptMgr.Where(L) + message);
        }

        public static LuaTypes lua_type(IntPtr L, int index) { return (LuaTypes)(int)Lua.FromIntPtr(L).Type(index); }

        public static int lua_gettop(IntPtr L) { return Lua.FromIntPtr(L).GetTop(); }

        public static bool lua_toboolean(IntPtr L, int index) { return Lua.FromIntPtr(L).ToBoolean(index); }

        public static double lua_tonumber(IntPtr L, int index) { return Lua.FromIntPtr(L).ToNumber(index); }
    }
}
