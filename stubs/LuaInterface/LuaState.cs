// Lua bridge: the Lua state as LuaScriptMgr.lua is read by the scripts (LuaBehaviour), setting a
// value at a dotted path of globals ("Panel.transform"). A path whose tables don't exist is left
// alone.
using KeraLua;

namespace LuaInterface
{
    public class LuaState
    {
        readonly Lua lua;

        LuaState(Lua l) { lua = l; }

        public static implicit operator LuaState(Lua l) { return l == null ? null : new LuaState(l); }

        public object this[string path]
        {
            set
            {
                string[] parts = path.Split('.');
                int top = lua.GetTop();
                lua.PushGlobalTable();
                for (int i = 0; i < parts.Length - 1; i++)
                {
                    if (lua.GetField(-1, parts[i]) != LuaType.Table) { lua.SetTop(top); return; }
                    lua.Remove(-2);
                }
                LuaScriptMgr.PushVarObject(lua.Handle, value);
                lua.SetField(-2, parts[parts.Length - 1]);
                lua.SetTop(top);
            }
        }
    }
}
