/*
 * Exposes the EnhancedScroller TweenType enum to Lua scripts through the LuaInterface binding
 * layer. Each static getter pushes one fixed enum member onto the Lua stack. IntToEnum turns a Lua
 * number back into a TweenType. The enums table pairs each Lua-visible name with its callback, and
 * Register hands that table and the enum's type to LuaScriptMgr.RegisterLib. Register must run
 * against a Lua state before scripts can read these names.
 */
using System;
using LuaInterface;

/// <summary>
/// The class has only static members and no instance state, so all behaviour lives in the callbacks
/// and the enums table that Register passes on.
/// </summary>
public class EnhancedUI_EnhancedScroller_EnhancedScroller_TweenTypeWrap
{
	/// <summary>
	/// MonoPInvokeCallback marks the static method as callable from native Lua code, which
	/// ahead-of-time compiled Mono builds need before a managed method can be passed as a native
	/// callback; the same attribute sits on every callback below.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Getimmediate(IntPtr L)
	{
		// The argument stack is never read here, so whatever Lua passes is ignored and the result
		// is always the immediate member.
		LuaScriptMgr.Push(L, EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType.immediate);
		// A LuaCSFunction returns the number of values it pushed, and Lua takes that many values
		// from the top of the stack as results; 1 matches the single Push above.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Getlinear(IntPtr L)
	{
		// Same push-then-return-1 shape as Getimmediate; only the member pushed differs.
		LuaScriptMgr.Push(L, EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType.linear);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Getspring(IntPtr L)
	{
		// Pushes spring; like every getter here it does no work beyond selecting a constant.
		LuaScriptMgr.Push(L, EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType.spring);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GeteaseInQuad(IntPtr L)
	{
		// The ease getters from here on all repeat this pattern, one method per member. Each
		// method name matches the enum member it pushes, which keeps the pairing in the enums
		// table easy to check by eye.
		LuaScriptMgr.Push(L, EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType.easeInQuad);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GeteaseOutQuad(IntPtr L)
	{
		LuaScriptMgr.Push(L, EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType.easeOutQuad);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GeteaseInOutQuad(IntPtr L)
	{
		LuaScriptMgr.Push(L, EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType.easeInOutQuad);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GeteaseInCubic(IntPtr L)
	{
		LuaScriptMgr.Push(L, EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType.easeInCubic);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GeteaseOutCubic(IntPtr L)
	{
		LuaScriptMgr.Push(L, EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType.easeOutCubic);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GeteaseInOutCubic(IntPtr L)
	{
		LuaScriptMgr.Push(L, EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType.easeInOutCubic);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GeteaseInQuart(IntPtr L)
	{
		LuaScriptMgr.Push(L, EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType.easeInQuart);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GeteaseOutQuart(IntPtr L)
	{
		LuaScriptMgr.Push(L, EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType.easeOutQuart);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GeteaseInOutQuart(IntPtr L)
	{
		LuaScriptMgr.Push(L, EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType.easeInOutQuart);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GeteaseInQuint(IntPtr L)
	{
		LuaScriptMgr.Push(L, EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType.easeInQuint);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GeteaseOutQuint(IntPtr L)
	{
		LuaScriptMgr.Push(L, EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType.easeOutQuint);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GeteaseInOutQuint(IntPtr L)
	{
		// Each getter returns a value of the enum type itself, not its integer, so the overload of
		// LuaScriptMgr.Push chosen is the one taking that enum type or object.
		LuaScriptMgr.Push(L, EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType.easeInOutQuint);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GeteaseInSine(IntPtr L)
	{
		LuaScriptMgr.Push(L, EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType.easeInSine);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GeteaseOutSine(IntPtr L)
	{
		LuaScriptMgr.Push(L, EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType.easeOutSine);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GeteaseInOutSine(IntPtr L)
	{
		LuaScriptMgr.Push(L, EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType.easeInOutSine);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GeteaseInExpo(IntPtr L)
	{
		LuaScriptMgr.Push(L, EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType.easeInExpo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GeteaseOutExpo(IntPtr L)
	{
		LuaScriptMgr.Push(L, EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType.easeOutExpo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GeteaseInOutExpo(IntPtr L)
	{
		LuaScriptMgr.Push(L, EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType.easeInOutExpo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GeteaseInCirc(IntPtr L)
	{
		LuaScriptMgr.Push(L, EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType.easeInCirc);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GeteaseOutCirc(IntPtr L)
	{
		LuaScriptMgr.Push(L, EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType.easeOutCirc);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GeteaseInOutCirc(IntPtr L)
	{
		LuaScriptMgr.Push(L, EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType.easeInOutCirc);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GeteaseInBounce(IntPtr L)
	{
		LuaScriptMgr.Push(L, EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType.easeInBounce);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GeteaseOutBounce(IntPtr L)
	{
		LuaScriptMgr.Push(L, EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType.easeOutBounce);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GeteaseInOutBounce(IntPtr L)
	{
		LuaScriptMgr.Push(L, EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType.easeInOutBounce);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GeteaseInBack(IntPtr L)
	{
		LuaScriptMgr.Push(L, EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType.easeInBack);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GeteaseOutBack(IntPtr L)
	{
		LuaScriptMgr.Push(L, EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType.easeOutBack);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GeteaseInOutBack(IntPtr L)
	{
		LuaScriptMgr.Push(L, EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType.easeInOutBack);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GeteaseInElastic(IntPtr L)
	{
		LuaScriptMgr.Push(L, EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType.easeInElastic);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GeteaseOutElastic(IntPtr L)
	{
		LuaScriptMgr.Push(L, EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType.easeOutElastic);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GeteaseInOutElastic(IntPtr L)
	{
		// Last member getter; any member added to TweenType needs both a getter like this and an
		// entry in the enums table to be visible from Lua.
		LuaScriptMgr.Push(L, EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType.easeInOutElastic);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// Reads stack slot 1 as a double and truncates toward zero when casting to int, so 2.7
		// becomes 2 and -1.5 becomes -1; a non-numeric argument becomes whatever lua_tonumber
		// returns for it.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// The C# cast from int to an enum accepts any int, including one that matches no named
		// member, and produces a TweenType with that underlying value.
		EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType o = (EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType)arg0;
		// The converted value goes back on the stack so Lua receives a TweenType rather than the
		// number it passed in.
		LuaScriptMgr.Push(L, o);
		// One pushed value, so one result for the Lua caller.
		return 1;
	}

	/// <summary>
	/// The string in each entry is the key Lua code uses, and the delegate is the method run for
	/// it. A name paired with the wrong getter would make Lua read a different member under that
	/// key. IntToEnum shares the table with the member getters, so Lua reaches it under the same
	/// library name as the members.
	/// </summary>
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("immediate", Getimmediate),
		new LuaMethod("linear", Getlinear),
		new LuaMethod("spring", Getspring),
		new LuaMethod("easeInQuad", GeteaseInQuad),
		new LuaMethod("easeOutQuad", GeteaseOutQuad),
		new LuaMethod("easeInOutQuad", GeteaseInOutQuad),
		new LuaMethod("easeInCubic", GeteaseInCubic),
		new LuaMethod("easeOutCubic", GeteaseOutCubic),
		new LuaMethod("easeInOutCubic", GeteaseInOutCubic),
		new LuaMethod("easeInQuart", GeteaseInQuart),
		new LuaMethod("easeOutQuart", GeteaseOutQuart),
		new LuaMethod("easeInOutQuart", GeteaseInOutQuart),
		new LuaMethod("easeInQuint", GeteaseInQuint),
		new LuaMethod("easeOutQuint", GeteaseOutQuint),
		new LuaMethod("easeInOutQuint", GeteaseInOutQuint),
		new LuaMethod("easeInSine", GeteaseInSine),
		new LuaMethod("easeOutSine", GeteaseOutSine),
		new LuaMethod("easeInOutSine", GeteaseInOutSine),
		new LuaMethod("easeInExpo", GeteaseInExpo),
		new LuaMethod("easeOutExpo", GeteaseOutExpo),
		new LuaMethod("easeInOutExpo", GeteaseInOutExpo),
		new LuaMethod("easeInCirc", GeteaseInCirc),
		new LuaMethod("easeOutCirc", GeteaseOutCirc),
		new LuaMethod("easeInOutCirc", GeteaseInOutCirc),
		new LuaMethod("easeInBounce", GeteaseInBounce),
		new LuaMethod("easeOutBounce", GeteaseOutBounce),
		new LuaMethod("easeInOutBounce", GeteaseInOutBounce),
		new LuaMethod("easeInBack", GeteaseInBack),
		new LuaMethod("easeOutBack", GeteaseOutBack),
		new LuaMethod("easeInOutBack", GeteaseInOutBack),
		new LuaMethod("easeInElastic", GeteaseInElastic),
		new LuaMethod("easeOutElastic", GeteaseOutElastic),
		new LuaMethod("easeInOutElastic", GeteaseInOutElastic),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	/// <summary>
	/// Takes the Lua state pointer that every callback above later receives as L.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// The dotted string is the name passed with the table, and the typeof argument ties the
		// library to the enum type whose values the getters push.
		LuaScriptMgr.RegisterLib(L, "EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType", typeof(EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType), enums);
	}
}
