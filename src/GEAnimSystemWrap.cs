/// <summary>
/// Exposes GEAnimSystem to Lua as a library whose base type is GUIAnimSystem, offering three
/// functions and no fields. New always raises a Lua error, GetClassType returns the cached
/// System.Type, and __eq compares two arguments as Unity objects.
/// </summary>
public class GEAnimSystemWrap
{
    static LuaInterface.LuaCSFunction _CN = null;

    static LuaInterface.LuaCSFunction _GCT = null;

    static LuaInterface.LuaCSFunction _EQ = null;

	public static void Register(System.IntPtr L)
	{
		
		LuaInterface.LuaMethod[] funcs = new LuaInterface.LuaMethod[]
		{
			new LuaInterface.LuaMethod(@"New", _CreateGEAnimSystem),
			new LuaInterface.LuaMethod(@"GetClassType", GetClassType),
			new LuaInterface.LuaMethod(@"__eq", Lua_Eq),
		};
		
		LuaInterface.LuaField[] fields = new LuaInterface.LuaField[]
		{
		};
		
		LuaScriptMgr.RegisterLib(L, @"GEAnimSystem", typeof(GEAnimSystem), funcs, fields, typeof(GUIAnimSystem));
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateGEAnimSystem(System.IntPtr L)
	{
		// Every Lua call to New ends here, so scripts cannot construct this type; returning 0
		// pushes no results.
		LuaInterface.LuaDLL.luaL_error(L, @"GEAnimSystem class does not have a constructor function");
		return 0;
	}
	
	static System.Type classType = typeof(GEAnimSystem);

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int GetClassType(System.IntPtr L)
	{
        LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int Lua_Eq(System.IntPtr L)
	{
        LuaScriptMgr.CheckArgsCount(L, 2);
        // Any argument that is not a UnityEngine.Object becomes null through the as cast.
        UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
        UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
        // Two non-Unity values therefore compare equal, and Unity's overloaded == also treats a
        // destroyed object as equal to null.
        bool o = obj1 == obj2;
        LuaScriptMgr.Push(L, o);
		return 1;
	}
}
