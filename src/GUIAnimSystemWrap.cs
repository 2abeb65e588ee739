/*
 * Exposes the Unity component GUIAnimSystem to Lua scripts through LuaInterface. Register builds a
 * table of callable methods and a table of field accessors, and hands both to
 * LuaScriptMgr.RegisterLib under the Lua name "GUIAnimSystem". Each callback reads its arguments
 * from the Lua stack, with the component itself at index 1. Where a method has overloads, the
 * callback picks one by argument count and by CheckTypes, tried in the order written. It then
 * calls the component and returns how many values it pushed back onto the stack. Field getters and
 * setters first check the target object, and setters read the new value from stack index 3.
 */
using System;
using LuaInterface;

/// <summary>
/// Stateless static glue: the only stored value is classType, and all per-call data lives on the
/// Lua stack passed in as L.
/// </summary>
public class GUIAnimSystemWrap
{
	/// <summary>
	/// Must run once for a given Lua state before any script touches GUIAnimSystem, since it
	/// installs all the entries below into that state.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// The string in each entry is the key Lua scripts use, so renaming a C# method here does
		// not change the Lua name. "New", "GetClassType" and the "__eq" metamethod sit beside the
		// component's own methods.
		LuaMethod[] members = new LuaMethod[]
		{
			new LuaMethod("DontDestroyParticleWhenLoadNewScene", DontDestroyParticleWhenLoadNewScene),
			new LuaMethod("EnableAllButtons", EnableAllButtons),
			new LuaMethod("EnableAllGraphicRaycasters", EnableAllGraphicRaycasters),
			new LuaMethod("EnableButton", EnableButton),
			new LuaMethod("FocusOnlyThisCanvas", FocusOnlyThisCanvas),
			new LuaMethod("FocusTheseCanvas", FocusTheseCanvas),
			new LuaMethod("FocusTheseCanvases", FocusTheseCanvases),
			new LuaMethod("FocusThisCanvas", FocusThisCanvas),
			new LuaMethod("GetInstance", GetInstance),
			new LuaMethod("GetParent_Canvas", GetParent_Canvas),
			new LuaMethod("InteracableAllButtons", InteracableAllButtons),
			new LuaMethod("InteracableButton", InteracableButton),
			new LuaMethod("LoadLevel", LoadLevel),
			new LuaMethod("MoveIn", MoveIn),
			new LuaMethod("MoveInAll", MoveInAll),
			new LuaMethod("MoveOut", MoveOut),
			new LuaMethod("MoveOutAll", MoveOutAll),
			new LuaMethod("PlayParticle", PlayParticle),
			new LuaMethod("SetGraphicRaycasterEnable", SetGraphicRaycasterEnable),
			new LuaMethod("StopParticle", StopParticle),
			new LuaMethod("New", _CreateGUIAnimSystem),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each entry pairs a getter and a setter. The four m_ fields are per-instance and need a
		// component at stack index 1, while Instance reads and writes a static member and ignores
		// that slot.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("m_AnimationMode", get_m_AnimationMode, set_m_AnimationMode),
			new LuaField("m_AutoAnimation", get_m_AutoAnimation, set_m_AutoAnimation),
			new LuaField("m_GUISpeed", get_m_GUISpeed, set_m_GUISpeed),
			new LuaField("m_IdleTime", get_m_IdleTime, set_m_IdleTime),
			new LuaField("Instance", get_Instance, set_Instance),
		};

		// UnityEngine.MonoBehaviour is named as the base type of the registered class.
		// GUIAnimSystem is the C# type that RegisterLib is given for this name.
		LuaScriptMgr.RegisterLib(L, "GUIAnimSystem", typeof(GUIAnimSystem), members, fields, typeof(UnityEngine.MonoBehaviour));
	}

	/// <summary>
	/// The attribute marks each static callback for native-to-managed marshalling on ahead-of-time
	/// compiled platforms. Registered as "New", this one only raises a Lua error, so scripts reach
	/// a component through Instance or GetInstance instead of constructing one.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateGUIAnimSystem(IntPtr L)
	{
		LuaDLL.luaL_error(L, "GUIAnimSystem class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the System.Type cached in classType and reports one result to Lua.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Cached once when the class is first used, so GetClassType does not evaluate typeof on every
	/// call.
	/// </summary>
	static Type classType = typeof(GUIAnimSystem);

	/// <summary>
	/// Field getter used on index: the object comes from stack slot 1, and the pushed value is the
	/// single result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_AnimationMode(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GUIAnimSystem obj = (GUIAnimSystem)o;

		// A null object raises one of two Lua errors. If slot 1 is a Lua table with no matching C#
		// object, the error reads as an unknown member name. Otherwise it reads as indexing a nil
		// value. luaL_error raises the error, so the push below runs only with a non-null object.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name m_AnimationMode");
			else
				LuaDLL.luaL_error(L, "attempt to index m_AnimationMode on a nil value");
		}

		// LuaScriptMgr.Push converts the eAnimationMode value into its Lua form.
		LuaScriptMgr.Push(L, obj.m_AnimationMode);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_AutoAnimation(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GUIAnimSystem obj = (GUIAnimSystem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name m_AutoAnimation");
			else
				LuaDLL.luaL_error(L, "attempt to index m_AutoAnimation on a nil value");
		}

		LuaScriptMgr.Push(L, obj.m_AutoAnimation);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_GUISpeed(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GUIAnimSystem obj = (GUIAnimSystem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name m_GUISpeed");
			else
				LuaDLL.luaL_error(L, "attempt to index m_GUISpeed on a nil value");
		}

		LuaScriptMgr.Push(L, obj.m_GUISpeed);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_IdleTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GUIAnimSystem obj = (GUIAnimSystem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name m_IdleTime");
			else
				LuaDLL.luaL_error(L, "attempt to index m_IdleTime on a nil value");
		}

		LuaScriptMgr.Push(L, obj.m_IdleTime);
		return 1;
	}

	/// <summary>
	/// No null check is needed because nothing is read from the stack. If GUIAnimSystem.Instance is
	/// unset, whatever Push produces for null reaches Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		LuaScriptMgr.Push(L, GUIAnimSystem.Instance);
		return 1;
	}

	/// <summary>
	/// Field setter used on assignment. The stack holds the object, the key and the value, so the
	/// value is read from index 3 and nothing is returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_AnimationMode(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GUIAnimSystem obj = (GUIAnimSystem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name m_AnimationMode");
			else
				LuaDLL.luaL_error(L, "attempt to index m_AnimationMode on a nil value");
		}

		// GetNetObject is asked for an eAnimationMode at slot 3, and its result is cast to that
		// enum before being stored.
		obj.m_AnimationMode = (eAnimationMode)LuaScriptMgr.GetNetObject(L, 3, typeof(eAnimationMode));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_AutoAnimation(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GUIAnimSystem obj = (GUIAnimSystem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name m_AutoAnimation");
			else
				LuaDLL.luaL_error(L, "attempt to index m_AutoAnimation on a nil value");
		}

		// Unlike the CheckTypes branches further down, this reads slot 3 through
		// LuaScriptMgr.GetBoolean rather than a raw lua_toboolean.
		obj.m_AutoAnimation = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_GUISpeed(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GUIAnimSystem obj = (GUIAnimSystem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name m_GUISpeed");
			else
				LuaDLL.luaL_error(L, "attempt to index m_GUISpeed on a nil value");
		}

		// Lua numbers arrive as double and are narrowed to float here, so very precise values lose
		// digits.
		obj.m_GUISpeed = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_IdleTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GUIAnimSystem obj = (GUIAnimSystem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name m_IdleTime");
			else
				LuaDLL.luaL_error(L, "attempt to index m_IdleTime on a nil value");
		}

		obj.m_IdleTime = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Instance(IntPtr L)
	{
		// Replaces the static Instance that every Lua script reads through get_Instance. The value
		// comes from GetUnityObject at slot 3 with no object at slot 1.
		GUIAnimSystem.Instance = (GUIAnimSystem)LuaScriptMgr.GetUnityObject(L, 3, typeof(GUIAnimSystem));
		return 0;
	}

	/// <summary>
	/// Two overloads share the count of 3 (self, target, bool) and differ only in whether slot 2 is
	/// a Transform or a ParticleSystem. Any other shape falls through to the Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DontDestroyParticleWhenLoadNewScene(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// The Transform form is tried first. Once CheckTypes has matched, the raw lua_toboolean
		// read is enough for slot 3.
		if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(GUIAnimSystem), typeof(UnityEngine.Transform), typeof(bool)))
		{
			GUIAnimSystem obj = (GUIAnimSystem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GUIAnimSystem");
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetLuaObject(L, 2);
			bool arg1 = LuaDLL.lua_toboolean(L, 3);
			obj.DontDestroyParticleWhenLoadNewScene(arg0,arg1);
			return 0;
		}
		else if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(GUIAnimSystem), typeof(UnityEngine.ParticleSystem), typeof(bool)))
		{
			GUIAnimSystem obj = (GUIAnimSystem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GUIAnimSystem");
			UnityEngine.ParticleSystem arg0 = (UnityEngine.ParticleSystem)LuaScriptMgr.GetLuaObject(L, 2);
			bool arg1 = LuaDLL.lua_toboolean(L, 3);
			obj.DontDestroyParticleWhenLoadNewScene(arg0,arg1);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: GUIAnimSystem.DontDestroyParticleWhenLoadNewScene");
			return 0;
		}
	}

	/// <summary>
	/// The count of 2 covers self plus the flag, so a Lua call written as
	/// obj:EnableAllButtons(true) passes exactly two stack values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EnableAllButtons(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GUIAnimSystem obj = (GUIAnimSystem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GUIAnimSystem");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.EnableAllButtons(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EnableAllGraphicRaycasters(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GUIAnimSystem obj = (GUIAnimSystem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GUIAnimSystem");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.EnableAllGraphicRaycasters(arg0);
		return 0;
	}

	/// <summary>
	/// Three overloads: (Transform, bool), (bool, float) and (Transform, bool, float), each after
	/// self. The two 3-slot forms are told apart by CheckTypes. For example, obj:EnableButton(true,
	/// 0.5) has count 3, fails the Transform check and matches the bool/float branch.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EnableButton(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(GUIAnimSystem), typeof(UnityEngine.Transform), typeof(bool)))
		{
			GUIAnimSystem obj = (GUIAnimSystem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GUIAnimSystem");
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetLuaObject(L, 2);
			bool arg1 = LuaDLL.lua_toboolean(L, 3);
			obj.EnableButton(arg0,arg1);
			return 0;
		}
		else if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(GUIAnimSystem), typeof(bool), typeof(float)))
		{
			GUIAnimSystem obj = (GUIAnimSystem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GUIAnimSystem");
			bool arg0 = LuaDLL.lua_toboolean(L, 2);
			float arg1 = (float)LuaDLL.lua_tonumber(L, 3);
			obj.EnableButton(arg0,arg1);
			return 0;
		}
		else if (count == 4)
		{
			GUIAnimSystem obj = (GUIAnimSystem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GUIAnimSystem");
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Transform));
			bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
			float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
			obj.EnableButton(arg0,arg1,arg2);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: GUIAnimSystem.EnableButton");
			return 0;
		}
	}

	/// <summary>
	/// The array form is tested before the single-GameObject form. A call with one GameObject fails
	/// the array check and reaches the second branch.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FocusOnlyThisCanvas(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(GUIAnimSystem), typeof(UnityEngine.GameObject[])))
		{
			GUIAnimSystem obj = (GUIAnimSystem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GUIAnimSystem");
			// GetArrayObject builds a GameObject[] from the Lua value in slot 2 before the
			// component is called.
			UnityEngine.GameObject[] arg0 = LuaScriptMgr.GetArrayObject<UnityEngine.GameObject>(L, 2);
			obj.FocusOnlyThisCanvas(arg0);
			return 0;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(GUIAnimSystem), typeof(UnityEngine.GameObject)))
		{
			GUIAnimSystem obj = (GUIAnimSystem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GUIAnimSystem");
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetLuaObject(L, 2);
			obj.FocusOnlyThisCanvas(arg0);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: GUIAnimSystem.FocusOnlyThisCanvas");
			return 0;
		}
	}

	/// <summary>
	/// Takes an array of Canvas, while FocusTheseCanvases below takes GraphicRaycaster; the two Lua
	/// names differ only by their ending.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FocusTheseCanvas(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GUIAnimSystem obj = (GUIAnimSystem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GUIAnimSystem");
		UnityEngine.Canvas[] arg0 = LuaScriptMgr.GetArrayObject<UnityEngine.Canvas>(L, 2);
		obj.FocusTheseCanvas(arg0);
		return 0;
	}

	/// <summary>
	/// Slot 2 is converted to a GraphicRaycaster[] with GetArrayObject, and self plus the array
	/// must make exactly two stack values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FocusTheseCanvases(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GUIAnimSystem obj = (GUIAnimSystem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GUIAnimSystem");
		UnityEngine.UI.GraphicRaycaster[] arg0 = LuaScriptMgr.GetArrayObject<UnityEngine.UI.GraphicRaycaster>(L, 2);
		obj.FocusTheseCanvases(arg0);
		return 0;
	}

	/// <summary>
	/// GraphicRaycaster is checked before Canvas. A value matching neither raises the "invalid
	/// arguments" Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FocusThisCanvas(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(GUIAnimSystem), typeof(UnityEngine.UI.GraphicRaycaster)))
		{
			GUIAnimSystem obj = (GUIAnimSystem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GUIAnimSystem");
			UnityEngine.UI.GraphicRaycaster arg0 = (UnityEngine.UI.GraphicRaycaster)LuaScriptMgr.GetLuaObject(L, 2);
			obj.FocusThisCanvas(arg0);
			return 0;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(GUIAnimSystem), typeof(UnityEngine.Canvas)))
		{
			GUIAnimSystem obj = (GUIAnimSystem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GUIAnimSystem");
			UnityEngine.Canvas arg0 = (UnityEngine.Canvas)LuaScriptMgr.GetLuaObject(L, 2);
			obj.FocusThisCanvas(arg0);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: GUIAnimSystem.FocusThisCanvas");
			return 0;
		}
	}

	/// <summary>
	/// The one method here that both takes no argument beyond self and returns a value. The
	/// component returned by GetInstance is pushed as the one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInstance(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GUIAnimSystem obj = (GUIAnimSystem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GUIAnimSystem");
		GUIAnimSystem o = obj.GetInstance();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Slot 2 is converted with GetUnityObject to a Transform. The Canvas that GetParent_Canvas
	/// returns is pushed as the one result, whatever it is.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetParent_Canvas(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GUIAnimSystem obj = (GUIAnimSystem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GUIAnimSystem");
		UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Transform));
		UnityEngine.Canvas o = obj.GetParent_Canvas(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InteracableAllButtons(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GUIAnimSystem obj = (GUIAnimSystem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GUIAnimSystem");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.InteracableAllButtons(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InteracableButton(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(GUIAnimSystem), typeof(UnityEngine.Transform), typeof(bool)))
		{
			GUIAnimSystem obj = (GUIAnimSystem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GUIAnimSystem");
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetLuaObject(L, 2);
			bool arg1 = LuaDLL.lua_toboolean(L, 3);
			obj.InteracableButton(arg0,arg1);
			return 0;
		}
		else if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(GUIAnimSystem), typeof(bool), typeof(float)))
		{
			GUIAnimSystem obj = (GUIAnimSystem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GUIAnimSystem");
			bool arg0 = LuaDLL.lua_toboolean(L, 2);
			float arg1 = (float)LuaDLL.lua_tonumber(L, 3);
			obj.InteracableButton(arg0,arg1);
			return 0;
		}
		else if (count == 4)
		{
			GUIAnimSystem obj = (GUIAnimSystem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GUIAnimSystem");
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Transform));
			bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
			float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
			obj.InteracableButton(arg0,arg1,arg2);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: GUIAnimSystem.InteracableButton");
			return 0;
		}
	}

	/// <summary>
	/// Argument order is fixed: the string goes in slot 2 and the number in slot 3, and the number
	/// is narrowed to float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadLevel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		GUIAnimSystem obj = (GUIAnimSystem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GUIAnimSystem");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		obj.LoadLevel(arg0,arg1);
		return 0;
	}

	/// <summary>
	/// MoveIn and MoveOut share one shape: self, a Transform converted by GetUnityObject, and a
	/// bool read with GetBoolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MoveIn(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		GUIAnimSystem obj = (GUIAnimSystem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GUIAnimSystem");
		UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Transform));
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		obj.MoveIn(arg0,arg1);
		return 0;
	}

	/// <summary>
	/// Only self is accepted. Any extra Lua argument fails CheckArgsCount before MoveInAll runs.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MoveInAll(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GUIAnimSystem obj = (GUIAnimSystem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GUIAnimSystem");
		obj.MoveInAll();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MoveOut(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		GUIAnimSystem obj = (GUIAnimSystem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GUIAnimSystem");
		UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Transform));
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		obj.MoveOut(arg0,arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MoveOutAll(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GUIAnimSystem obj = (GUIAnimSystem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GUIAnimSystem");
		obj.MoveOutAll();
		return 0;
	}

	/// <summary>
	/// PlayParticle and StopParticle take the same self-plus-Transform pair and push nothing back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayParticle(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GUIAnimSystem obj = (GUIAnimSystem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GUIAnimSystem");
		UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Transform));
		obj.PlayParticle(arg0);
		return 0;
	}

	/// <summary>
	/// Three 3-slot overloads differ only in the type at slot 2: GraphicRaycaster, GameObject or
	/// Canvas. The first branch whose CheckTypes passes wins.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetGraphicRaycasterEnable(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(GUIAnimSystem), typeof(UnityEngine.UI.GraphicRaycaster), typeof(bool)))
		{
			GUIAnimSystem obj = (GUIAnimSystem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GUIAnimSystem");
			UnityEngine.UI.GraphicRaycaster arg0 = (UnityEngine.UI.GraphicRaycaster)LuaScriptMgr.GetLuaObject(L, 2);
			bool arg1 = LuaDLL.lua_toboolean(L, 3);
			obj.SetGraphicRaycasterEnable(arg0,arg1);
			return 0;
		}
		else if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(GUIAnimSystem), typeof(UnityEngine.GameObject), typeof(bool)))
		{
			GUIAnimSystem obj = (GUIAnimSystem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GUIAnimSystem");
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetLuaObject(L, 2);
			bool arg1 = LuaDLL.lua_toboolean(L, 3);
			obj.SetGraphicRaycasterEnable(arg0,arg1);
			return 0;
		}
		else if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(GUIAnimSystem), typeof(UnityEngine.Canvas), typeof(bool)))
		{
			GUIAnimSystem obj = (GUIAnimSystem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GUIAnimSystem");
			UnityEngine.Canvas arg0 = (UnityEngine.Canvas)LuaScriptMgr.GetLuaObject(L, 2);
			bool arg1 = LuaDLL.lua_toboolean(L, 3);
			obj.SetGraphicRaycasterEnable(arg0,arg1);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: GUIAnimSystem.SetGraphicRaycasterEnable");
			return 0;
		}
	}

	/// <summary>
	/// Reads the Transform from slot 2 with GetUnityObject before calling StopParticle, so the
	/// stack must hold exactly self and that Transform.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopParticle(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GUIAnimSystem obj = (GUIAnimSystem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GUIAnimSystem");
		UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Transform));
		obj.StopParticle(arg0);
		return 0;
	}

	/// <summary>
	/// Bound to the Lua "__eq" metamethod, so Lua's == on two such values lands here. Values that
	/// are not UnityEngine.Object become null through the "as" casts.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
        UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// The operands are typed as UnityEngine.Object, so Unity's overloaded == is used, not
		// plain reference comparison. Under it a destroyed object compares equal to null.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
