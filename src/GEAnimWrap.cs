/*
 * Exposes the GEAnim component's animation methods to Lua scripts through LuaInterface. Register
 * builds one table of static callbacks and hands it to LuaScriptMgr under the name "GEAnim", with
 * GUIAnim as the base type, and it must run before any Lua code uses that name. Each callback
 * checks the Lua argument count, takes the GEAnim instance from stack slot 1, forwards the call,
 * and returns how many values it pushed back to Lua. The only shared state is the cached Type in
 * classType; the wrappers hold no per-call data between invocations.
 */
using System;
using LuaInterface;
using UnityEngine;

public class GEAnimWrap
{
	/// <summary>
	/// Cached once so GetClassType can push the same Type object on every call without repeating
	/// typeof.
	/// </summary>
	private static Type classType = typeof(GEAnim);

	public static void Register(IntPtr L)
	{
		// The array size must equal the entry count, currently 29: 26 instance methods plus New,
		// GetClassType and __eq; adding an entry without raising the size fails at initialization.
		LuaMethod[] array = new LuaMethod[29]
		{
			new LuaMethod("Anim_Awake", Anim_Awake),
			new LuaMethod("Anim_Start", Anim_Start),
			new LuaMethod("Anim_In_Move", Anim_In_Move),
			new LuaMethod("Anim_In_MoveComplete", Anim_In_MoveComplete),
			new LuaMethod("Anim_In_Rotate", Anim_In_Rotate),
			new LuaMethod("Anim_In_RotateComplete", Anim_In_RotateComplete),
			new LuaMethod("Anim_In_Scale", Anim_In_Scale),
			new LuaMethod("Anim_In_ScaleComplete", Anim_In_ScaleComplete),
			new LuaMethod("Anim_In_Fade", Anim_In_Fade),
			new LuaMethod("Anim_In_FadeComplete", Anim_In_FadeComplete),
			new LuaMethod("Anim_In_AllComplete", Anim_In_AllComplete),
			new LuaMethod("Anim_Out_Move", Anim_Out_Move),
			new LuaMethod("Anim_Out_MoveComplete", Anim_Out_MoveComplete),
			new LuaMethod("Anim_Out_Rotate", Anim_Out_Rotate),
			new LuaMethod("Anim_Out_RotateComplete", Anim_Out_RotateComplete),
			new LuaMethod("Anim_Out_Scale", Anim_Out_Scale),
			new LuaMethod("Anim_Out_ScaleComplete", Anim_Out_ScaleComplete),
			new LuaMethod("Anim_Out_Fade", Anim_Out_Fade),
			new LuaMethod("Anim_Out_FadeComplete", Anim_Out_FadeComplete),
			new LuaMethod("Anim_Out_AllComplete", Anim_Out_AllComplete),
			new LuaMethod("Anim_Idle_RotateLoop", Anim_Idle_RotateLoop),
			new LuaMethod("Anim_Idle_StopRotateLoop", Anim_Idle_StopRotateLoop),
			new LuaMethod("Anim_Idle_ScaleLoop", Anim_Idle_ScaleLoop),
			new LuaMethod("Anim_Idle_StopScaleLoop", Anim_Idle_StopScaleLoop),
			new LuaMethod("Anim_Idle_FadeLoop", Anim_Idle_FadeLoop),
			new LuaMethod("Anim_Idle_StopFadeLoop", Anim_Idle_StopFadeLoop),
			new LuaMethod("New", _CreateGEAnim),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq)
		};
		// No fields or properties are exposed, so an empty array is passed rather than null.
		LuaField[] fs = new LuaField[0];
		// The last argument names GUIAnim as the base type of this registration.
		LuaScriptMgr.RegisterLib(L, "GEAnim", typeof(GEAnim), array, fs, typeof(GUIAnim));
	}

	/// <summary>
	/// The attribute marks each callback so it can be handed to native Lua as a function pointer on
	/// ahead-of-time compiled platforms; every wrapper below carries it for the same reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateGEAnim(IntPtr L)
	{
		// Lua code calling GEAnim.New always gets this error, because instances come from existing
		// Unity components rather than from Lua construction.
		LuaDLL.luaL_error(L, "GEAnim class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		// One value is pushed, so the callback returns 1 to tell Lua the call has one result.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Anim_Awake(IntPtr L)
	{
		// Exactly one argument is required, the instance itself, as supplied by colon-call syntax
		// such as anim:Anim_Awake(); any other count raises a Lua error.
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Slot 1 holds self; the "GEAnim" string is the type name passed along with the lookup,
		// and the cast expects the stored object to be a GEAnim.
		GEAnim gEAnim = (GEAnim)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GEAnim");
		gEAnim.Anim_Awake();
		// Returning 0 means nothing is left on the stack for Lua, so the Lua call yields no
		// values; the other void wrappers follow the same pattern.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Anim_Start(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GEAnim gEAnim = (GEAnim)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GEAnim");
		gEAnim.Anim_Start();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Anim_In_Move(IntPtr L)
	{
		// The In, Out and Stop wrappers from here on use the same one-argument shape as Anim_Awake
		// and differ only in which GEAnim method they forward to.
		LuaScriptMgr.CheckArgsCount(L, 1);
		GEAnim gEAnim = (GEAnim)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GEAnim");
		gEAnim.Anim_In_Move();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Anim_In_MoveComplete(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GEAnim gEAnim = (GEAnim)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GEAnim");
		gEAnim.Anim_In_MoveComplete();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Anim_In_Rotate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GEAnim gEAnim = (GEAnim)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GEAnim");
		gEAnim.Anim_In_Rotate();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Anim_In_RotateComplete(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GEAnim gEAnim = (GEAnim)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GEAnim");
		gEAnim.Anim_In_RotateComplete();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Anim_In_Scale(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GEAnim gEAnim = (GEAnim)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GEAnim");
		gEAnim.Anim_In_Scale();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Anim_In_ScaleComplete(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GEAnim gEAnim = (GEAnim)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GEAnim");
		gEAnim.Anim_In_ScaleComplete();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Anim_In_Fade(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GEAnim gEAnim = (GEAnim)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GEAnim");
		gEAnim.Anim_In_Fade();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Anim_In_FadeComplete(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GEAnim gEAnim = (GEAnim)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GEAnim");
		gEAnim.Anim_In_FadeComplete();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Anim_In_AllComplete(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GEAnim gEAnim = (GEAnim)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GEAnim");
		gEAnim.Anim_In_AllComplete();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Anim_Out_Move(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GEAnim gEAnim = (GEAnim)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GEAnim");
		gEAnim.Anim_Out_Move();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Anim_Out_MoveComplete(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GEAnim gEAnim = (GEAnim)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GEAnim");
		gEAnim.Anim_Out_MoveComplete();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Anim_Out_Rotate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GEAnim gEAnim = (GEAnim)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GEAnim");
		gEAnim.Anim_Out_Rotate();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Anim_Out_RotateComplete(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GEAnim gEAnim = (GEAnim)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GEAnim");
		gEAnim.Anim_Out_RotateComplete();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Anim_Out_Scale(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GEAnim gEAnim = (GEAnim)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GEAnim");
		gEAnim.Anim_Out_Scale();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Anim_Out_ScaleComplete(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GEAnim gEAnim = (GEAnim)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GEAnim");
		gEAnim.Anim_Out_ScaleComplete();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Anim_Out_Fade(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GEAnim gEAnim = (GEAnim)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GEAnim");
		gEAnim.Anim_Out_Fade();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Anim_Out_FadeComplete(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GEAnim gEAnim = (GEAnim)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GEAnim");
		gEAnim.Anim_Out_FadeComplete();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Anim_Out_AllComplete(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GEAnim gEAnim = (GEAnim)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GEAnim");
		gEAnim.Anim_Out_AllComplete();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Anim_Idle_RotateLoop(IntPtr L)
	{
		// Two arguments are required here: self plus a speed number.
		LuaScriptMgr.CheckArgsCount(L, 2);
		GEAnim gEAnim = (GEAnim)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GEAnim");
		// Lua numbers arrive as double and are narrowed to float, so 2.5 passes through unchanged
		// while very precise values lose digits.
		float rotateLoopSpeed = (float)LuaScriptMgr.GetNumber(L, 2);
		gEAnim.Anim_Idle_RotateLoop(rotateLoopSpeed);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Anim_Idle_StopRotateLoop(IntPtr L)
	{
		// The Stop variants take only self and pass no speed.
		LuaScriptMgr.CheckArgsCount(L, 1);
		GEAnim gEAnim = (GEAnim)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GEAnim");
		gEAnim.Anim_Idle_StopRotateLoop();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Anim_Idle_ScaleLoop(IntPtr L)
	{
		// Same shape as the rotate loop: slot 1 is the instance and slot 2 the speed, narrowed to
		// float.
		LuaScriptMgr.CheckArgsCount(L, 2);
		GEAnim gEAnim = (GEAnim)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GEAnim");
		float scaleLoopSpeed = (float)LuaScriptMgr.GetNumber(L, 2);
		gEAnim.Anim_Idle_ScaleLoop(scaleLoopSpeed);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Anim_Idle_StopScaleLoop(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GEAnim gEAnim = (GEAnim)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GEAnim");
		gEAnim.Anim_Idle_StopScaleLoop();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Anim_Idle_FadeLoop(IntPtr L)
	{
		// Same two-argument shape as the other loop wrappers; the speed in slot 2 is narrowed to
		// float.
		LuaScriptMgr.CheckArgsCount(L, 2);
		GEAnim gEAnim = (GEAnim)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GEAnim");
		float fadeLoopSpeed = (float)LuaScriptMgr.GetNumber(L, 2);
		gEAnim.Anim_Idle_FadeLoop(fadeLoopSpeed);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Anim_Idle_StopFadeLoop(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GEAnim gEAnim = (GEAnim)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GEAnim");
		gEAnim.Anim_Idle_StopFadeLoop();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		// Registered as __eq, so Lua calls this for == between values using this registration,
		// always with two operands.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as-cast turns any value that is not a UnityEngine.Object into null instead of
		// throwing, so comparing against a plain Lua value does not fail here.
		UnityEngine.Object x = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object y = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Both variables are typed UnityEngine.Object, so Unity's overloaded == applies, and a
		// destroyed object compares equal to null; two non-Unity operands both become null and
		// compare true.
		bool b = x == y;
		// The boolean result is pushed as the single return value, matching the 1 returned below.
		LuaScriptMgr.Push(L, b);
		return 1;
	}
}
