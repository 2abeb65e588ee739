/*
 * Exposes Unity's UI ColorBlock struct to Lua scripts through the LuaInterface binding layer.
 * Register hands a method table and a field table of getter and setter callbacks to LuaScriptMgr
 * under the name "UnityEngine.UI.ColorBlock". Each callback reads its arguments from the Lua stack
 * and returns how many results it pushed. Getters and setters all run CheckTarget on stack slot 1
 * before casting. Because ColorBlock is a value type, every setter changes a copy and then writes
 * that copy back into slot 1.
 */
using System;
using LuaInterface;
using UnityEngine.UI;

public class UnityEngine_UI_ColorBlockWrap
{
	public static void Register(IntPtr L)
	{
		// Lua-callable methods; "__eq" is the Lua equality metamethod, so `a == b` in Lua between
		// two ColorBlocks goes to Lua_Eq rather than Equals.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Equals", Equals),
			new LuaMethod("GetHashCode", GetHashCode),
			new LuaMethod("New", _CreateUnityEngine_UI_ColorBlock),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each entry pairs a getter with a setter; defaultColorBlock passes null as its setter, so
		// Lua can read it but not assign it.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("normalColor", get_normalColor, set_normalColor),
			new LuaField("highlightedColor", get_highlightedColor, set_highlightedColor),
			new LuaField("pressedColor", get_pressedColor, set_pressedColor),
			new LuaField("disabledColor", get_disabledColor, set_disabledColor),
			new LuaField("colorMultiplier", get_colorMultiplier, set_colorMultiplier),
			new LuaField("fadeDuration", get_fadeDuration, set_fadeDuration),
			new LuaField("defaultColorBlock", get_defaultColorBlock, null),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.ColorBlock", typeof(ColorBlock), regs, fields, null);
	}

	/// <summary>
	/// Raises a Lua error when slot 1 did not resolve to a ColorBlock. A table in slot 1 gives
	/// "unknown member name", and anything else, such as nil, gives "attempt to index ... on a nil
	/// value". A non-null target passes with no effect.
	/// </summary>
	private static void CheckTarget(IntPtr L, object target, string name)
	{
		if (target == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name " + name);
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index " + name + " on a nil value");
			}
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int _CreateUnityEngine_UI_ColorBlock(IntPtr L)
	{
		// Takes no arguments, so `ColorBlock.New()` yields a zero-initialised struct and not
		// defaultColorBlock.
		LuaScriptMgr.CheckArgsCount(L, 0);
		ColorBlock obj = new ColorBlock();
		LuaScriptMgr.PushValue(L, obj);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetClassType(IntPtr L)
	{
		// Pushes the cached classType field declared further down.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_normalColor(IntPtr L)
	{
		// Slot 1 holds the ColorBlock being indexed; the same read, check and cast is repeated in
		// every instance getter and setter below.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CheckTarget(L, o, "normalColor");
		ColorBlock obj = (ColorBlock)o;
		LuaScriptMgr.Push(L, obj.normalColor);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_highlightedColor(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CheckTarget(L, o, "highlightedColor");
		ColorBlock obj = (ColorBlock)o;
		LuaScriptMgr.Push(L, obj.highlightedColor);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_pressedColor(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CheckTarget(L, o, "pressedColor");
		ColorBlock obj = (ColorBlock)o;
		LuaScriptMgr.Push(L, obj.pressedColor);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_disabledColor(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CheckTarget(L, o, "disabledColor");
		ColorBlock obj = (ColorBlock)o;
		LuaScriptMgr.Push(L, obj.disabledColor);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_colorMultiplier(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CheckTarget(L, o, "colorMultiplier");
		ColorBlock obj = (ColorBlock)o;
		LuaScriptMgr.Push(L, obj.colorMultiplier);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_fadeDuration(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CheckTarget(L, o, "fadeDuration");
		ColorBlock obj = (ColorBlock)o;
		LuaScriptMgr.Push(L, obj.fadeDuration);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_defaultColorBlock(IntPtr L)
	{
		// Static property, so no target is read from the stack and CheckTarget is not called.
		object value = ColorBlock.defaultColorBlock;
		LuaScriptMgr.PushValue(L, value);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_normalColor(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CheckTarget(L, o, "normalColor");
		ColorBlock obj = (ColorBlock)o;
		// In the Lua __newindex call the stack holds the object, then the key, then the value, so
		// the new colour is read from slot 3.
		obj.normalColor = LuaScriptMgr.GetColor(L, 3);
		// The cast above unboxed a copy of the struct; without this write-back into slot 1 the
		// assignment would be lost once the callback returns.
		LuaScriptMgr.SetValueObject(L, 1, obj);
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_highlightedColor(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CheckTarget(L, o, "highlightedColor");
		ColorBlock obj = (ColorBlock)o;
		obj.highlightedColor = LuaScriptMgr.GetColor(L, 3);
		LuaScriptMgr.SetValueObject(L, 1, obj);
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_pressedColor(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CheckTarget(L, o, "pressedColor");
		ColorBlock obj = (ColorBlock)o;
		obj.pressedColor = LuaScriptMgr.GetColor(L, 3);
		LuaScriptMgr.SetValueObject(L, 1, obj);
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_disabledColor(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CheckTarget(L, o, "disabledColor");
		ColorBlock obj = (ColorBlock)o;
		obj.disabledColor = LuaScriptMgr.GetColor(L, 3);
		LuaScriptMgr.SetValueObject(L, 1, obj);
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_colorMultiplier(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CheckTarget(L, o, "colorMultiplier");
		ColorBlock obj = (ColorBlock)o;
		// The Lua number arrives as a double and is narrowed to float, so precision beyond float
		// range is dropped.
		obj.colorMultiplier = (float)LuaScriptMgr.GetNumber(L, 3);
		LuaScriptMgr.SetValueObject(L, 1, obj);
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_fadeDuration(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CheckTarget(L, o, "fadeDuration");
		ColorBlock obj = (ColorBlock)o;
		obj.fadeDuration = (float)LuaScriptMgr.GetNumber(L, 3);
		LuaScriptMgr.SetValueObject(L, 1, obj);
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int Equals(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// The overloads are tried in order: first with both arguments as ColorBlock, then with a
		// ColorBlock and any object. For example, `cb:Equals(cb2)` matches the first branch, and
		// `cb:Equals(5)` falls through to the second.
		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(ColorBlock), typeof(ColorBlock)))
		{
			ColorBlock obj = (ColorBlock)LuaScriptMgr.GetVarObject(L, 1);
			ColorBlock other = (ColorBlock)LuaScriptMgr.GetLuaObject(L, 2);
			bool result = obj.Equals(other);
			LuaScriptMgr.Push(L, result);
			return 1;
		}

		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(ColorBlock), typeof(object)))
		{
			ColorBlock obj = (ColorBlock)LuaScriptMgr.GetVarObject(L, 1);
			object other = LuaScriptMgr.GetVarObject(L, 2);
			bool result = obj.Equals(other);
			LuaScriptMgr.Push(L, result);
			return 1;
		}

		// Reached only when there are not exactly two arguments or slot 1 is not a ColorBlock.
		LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.UI.ColorBlock.Equals");
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		ColorBlock lhs = (ColorBlock)LuaScriptMgr.GetVarObject(L, 1);
		ColorBlock rhs = (ColorBlock)LuaScriptMgr.GetVarObject(L, 2);
		// Uses the struct's == operator rather than Equals(object), unlike the Equals binding
		// above.
		bool result = lhs == rhs;
		LuaScriptMgr.Push(L, result);
		return 1;
	}
	/// <summary>
	/// Cached Type returned to Lua by GetClassType.
	/// </summary>
	private static Type classType = typeof(ColorBlock);

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetHashCode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Reads slot 1 as the self object, passing the Lua type name for use in its error message,
		// then hashes that struct value.
		ColorBlock obj = (ColorBlock)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEngine.UI.ColorBlock");
		int hash = obj.GetHashCode();
		LuaScriptMgr.Push(L, hash);
		return 1;
	}
}
