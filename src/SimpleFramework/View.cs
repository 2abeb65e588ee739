using UnityEngine;

namespace SimpleFramework
{
    /// <summary>
    /// Base of the components that talk to Lua: LuaManager is the Lua script manager, null until it
    /// exists and after the component lets go of it.
    /// </summary>
    public class View : MonoBehaviour
    {
        private LuaScriptMgr m_LuaMgr;

        protected LuaScriptMgr LuaManager
        {
            get
            {
                if (m_LuaMgr == null)
                    m_LuaMgr = LuaScriptMgr.Instance;
                return m_LuaMgr;
            }
            set { m_LuaMgr = value; }
        }
    }
}
