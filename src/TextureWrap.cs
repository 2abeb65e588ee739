/*
 * Builds the Lua class table for Texture, with UnityEngine.Object as its base. New takes no
 * arguments and pushes a newly constructed Texture through PushObject. GetClassType returns the
 * cached Type, and __eq compares two values with Unity's == on objects.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.Texture: scripts get the class table, its type and equality; members come from its base.
/// </summary>
public class TextureWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateTexture),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[0];

		LuaScriptMgr.RegisterLib(L, "UnityEngine.Texture", typeof(UnityEngine.Texture), regs, fields, typeof(UnityEngine.Object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateTexture(IntPtr L)
	{
		// lua_gettop gives the argument count. Any count except zero, such as Texture.New(64),
		// raises an error.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			UnityEngine.Texture obj = new UnityEngine.Texture();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: Texture.New");
		}

		// Reached only after the error branch, which does not return normally.
		return 0;
	}

	static Type classType = typeof(UnityEngine.Texture);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Unity's == overload makes a destroyed texture equal to nil. Values that are not Unity
		// objects are null after the as-cast.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
