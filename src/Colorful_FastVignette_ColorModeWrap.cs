/*
 * Exposes the three ColorMode members as Lua functions, plus IntToEnum. The static enums array
 * pairs each name with its getter and is handed to RegisterLib.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for the ColorMode enum: one getter a member, and IntToEnum for numbers.
/// </summary>
public class Colorful_FastVignette_ColorModeWrap
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassic(IntPtr L)
	{
		LuaScriptMgr.Push(L, Colorful.FastVignette.ColorMode.Classic);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetDesaturate(IntPtr L)
	{
		LuaScriptMgr.Push(L, Colorful.FastVignette.ColorMode.Desaturate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetColored(IntPtr L)
	{
		LuaScriptMgr.Push(L, Colorful.FastVignette.ColorMode.Colored);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// lua_tonumber gives a double and the cast truncates toward zero, so 1.9 gives 1; an
		// argument that is not a number reads as 0.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// The enum cast does no range check, so a number outside the three members still comes
		// back as an unnamed ColorMode value.
		Colorful.FastVignette.ColorMode o = (Colorful.FastVignette.ColorMode)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("Classic", GetClassic),
		new LuaMethod("Desaturate", GetDesaturate),
		new LuaMethod("Colored", GetColored),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "Colorful.FastVignette.ColorMode", typeof(Colorful.FastVignette.ColorMode), enums);
	}
}
