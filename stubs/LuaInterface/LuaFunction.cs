// Replacement for the uLua runtime's LuaFunction and LuaTable: references to a Lua function or
// table held in the registry of LuaScriptMgr's KeraLua state.
using System;
using KeraLua;

namespace LuaInterface
{
    /// <summary>A Lua value kept alive by a registry reference until Dispose.</summary>
    public abstract class LuaBase : IDisposable
    {
        internal readonly LuaScriptMgr mgr;
        internal int reference;

        internal LuaBase(LuaScriptMgr mgr, int reference) { this.mgr = mgr; this.reference = reference; }

        internal void PushSelf(Lua lua) { lua.RawGetInteger(LuaRegistry.Index, reference); }

        public void Dispose()
        {
            if (reference != 0) mgr.Unref(reference);
            reference = 0;
            GC.SuppressFinalize(this);
        }

        // The finalizer runs on another thread, so the reference is freed later by the Lua thread.
        ~LuaBase() { if (reference != 0) mgr.pendingUnrefs.Enqueue(reference); }
    }

    /// <summary>A Lua function callable from C#; a Lua error comes back as a LuaScriptException.</summary>
    public class LuaFunction : LuaBase
    {
        internal LuaFunction(LuaScriptMgr mgr, int reference) : base(mgr, reference) { }

        /// <summary>Calls the function with the arguments pushed as PushVarObject does; returns its results, or null if none.</summary>
        public object[] Call(params object[] args)
        {
            lock (mgr.gate)
            {
                int top = BeginPCall();
                if (args != null) foreach (object arg in args) LuaScriptMgr.PushVarObject(mgr.L, arg);
                PCall(top, args == null ? 0 : args.Length);
                object[] ret = mgr.PopResults(top + 2);
                EndPCall(top);
                return ret;
            }
        }

        /// <summary>Pushes the error handler and the function; the arguments follow. Returns the stack top to give PCall and EndPCall.</summary>
        public int BeginPCall()
        {
            Lua lua = mgr.lua;
            int top = lua.GetTop();
            mgr.PushTraceback();
            PushSelf(lua);
            return top;
        }

        /// <summary>Calls the function with the nargs values pushed since BeginPCall.</summary>
        public void PCall(int top, int nargs)
        {
            Lua lua = mgr.lua;
            if (lua.PCall(nargs, -1, top + 1) != LuaStatus.OK)
            {
                string msg = lua.ToString(-1, false);
                lua.SetTop(top);
                throw new LuaScriptException(msg);
            }
        }

        public void EndPCall(int top) { mgr.lua.SetTop(top); }
    }

    /// <summary>A Lua table read and written from C# (raw access, values as GetVarObject gives them).</summary>
    public class LuaTable : LuaBase
    {
        internal LuaTable(LuaScriptMgr mgr, int reference) : base(mgr, reference) { }

        public object this[string key]
        {
            get
            {
                Lua lua = mgr.lua;
                PushSelf(lua);
                lua.PushString(key);
                lua.RawGet(-2);
                object o = LuaScriptMgr.GetVarObject(mgr.L, -1);
                lua.Pop(2);
                return o;
            }
            set
            {
                Lua lua = mgr.lua;
                PushSelf(lua);
                lua.PushString(key);
                LuaScriptMgr.PushVarObject(mgr.L, value);
                lua.RawSet(-3);
                lua.Pop(1);
            }
        }
    }
}
