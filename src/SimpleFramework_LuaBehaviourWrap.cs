/*
 * Registers the LuaBehaviour class table with nineteen instance methods, a New that always raises
 * an error, GetClassType and a Unity-aware __eq. Every Add… wrapper except AddItemEvent goes
 * through AddEvent, which checks the argument count, reads self, the function and the optional
 * param, and then picks the path or the GameObject overload. Every Del… wrapper goes through
 * DelEvent. All nineteen wrappers push nothing and return 0, so their Lua calls yield no values.
 */
using System;
using UnityEngine;
using LuaInterface;
using SimpleFramework;

/// <summary>
/// Exposes LuaBehaviour's public methods to Lua scripts. Each Add… takes the control as a
/// GameObject or as a child path under the behaviour, the Lua function, and an optional param that
/// reaches the function as its last argument; each Del… takes the GameObject.
/// </summary>
public class SimpleFramework_LuaBehaviourWrap
{
	public static void Register(IntPtr L)
	{
		// A LuaBehaviour method becomes callable from Lua only once it has an entry here and a
		// wrapper below.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("AddClick", AddClick),
			new LuaMethod("DelClick", DelClick),
			new LuaMethod("AddToggle", AddToggle),
			new LuaMethod("DelToggle", DelToggle),
			new LuaMethod("AddTouchInAreaEvent", AddTouchInAreaEvent),
			new LuaMethod("DelTouchInAreaEvent", DelTouchInAreaEvent),
			new LuaMethod("AddScrollValueChanged", AddScrollValueChanged),
			new LuaMethod("DelScrollValueChanged", DelScrollValueChanged),
			new LuaMethod("AddSliderValueChanged", AddSliderValueChanged),
			new LuaMethod("DelSliderValueChanged", DelSliderValueChanged),
			new LuaMethod("AddInputFieldEndEdit", AddInputFieldEndEdit),
			new LuaMethod("DelInputFieldEndEdit", DelInputFieldEndEdit),
			new LuaMethod("AddDropDownValueChanged", AddDropDownValueChanged),
			new LuaMethod("DelDropDownValueChanged", DelDropDownValueChanged),
			new LuaMethod("AddItemEvent", AddItemEvent),
			new LuaMethod("DelItemEvent", DelItemEvent),
			new LuaMethod("AddInputFieldValueChanged", AddInputFieldValueChanged),
			new LuaMethod("DelInputFieldValueChanged", DelInputFieldValueChanged),
			new LuaMethod("OnGuiAnimComplete", OnGuiAnimComplete),
			new LuaMethod("New", _CreateSimpleFramework_LuaBehaviour),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Empty, so no LuaBehaviour field or property can be read or set through this table.
		LuaField[] fields = new LuaField[]
		{
		};

		// No View binding exists, so members not listed here resolve through MonoBehaviour's.
		LuaScriptMgr.RegisterLib(L, "SimpleFramework.LuaBehaviour", typeof(LuaBehaviour), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateSimpleFramework_LuaBehaviour(IntPtr L)
	{
		// Instances come from AddComponent, as PanelManager.CreatePanel does, so New always raises
		// a Lua error.
		LuaDLL.luaL_error(L, "SimpleFramework.LuaBehaviour class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Shared body of the Add… methods taking one function: (self, go or path, func[, param]).
	/// </summary>
	static int AddEvent(IntPtr L, string method, Action<LuaBehaviour, GameObject, LuaFunction, object> byObject, Action<LuaBehaviour, string, LuaFunction, object> byPath)
	{
		// Self is at 1, the control at 2, the function at 3 and an optional param at 4, so the
		// count must be 3 or 4. For example, obj:AddClick("Btn", f) gives a count of 3 and a null
		// param.
		int count = LuaDLL.lua_gettop(L);

		if (count != 3 && count != 4)
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: SimpleFramework.LuaBehaviour." + method);
			return 0;
		}

		LuaBehaviour obj = (LuaBehaviour)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SimpleFramework.LuaBehaviour");
		LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
		// With three values, param stays null and is passed on as null.
		object param = count == 4 ? LuaScriptMgr.GetVarObject(L, 4) : null;

		// A string selects the child-path overload; any other value at 2 is handed to
		// GetUnityObject as a GameObject.
		if (LuaScriptMgr.CheckTypes(L, 2, typeof(string)))
		{
			byPath(obj, LuaScriptMgr.GetString(L, 2), func, param);
		}
		else
		{
			byObject(obj, (GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(GameObject)), func, param);
		}
		return 0;
	}

	/// <summary>
	/// Shared body of the Del… methods: (self, go).
	/// </summary>
	static int DelEvent(IntPtr L, Action<LuaBehaviour, GameObject> del)
	{
		// Takes exactly self and a GameObject. There is no path form, so the caller needs the
		// GameObject itself.
		LuaScriptMgr.CheckArgsCount(L, 2);
		LuaBehaviour obj = (LuaBehaviour)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SimpleFramework.LuaBehaviour");
		GameObject go = (GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(GameObject));
		del(obj, go);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddClick(IntPtr L)
	{
		// The first lambda handles a GameObject and the second a path string; the method name is
		// used only in AddEvent's error message.
		return AddEvent(L, "AddClick", (o, go, f, p) => o.AddClick(go, f, p), (o, path, f, p) => o.AddClick(path, f, p));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DelClick(IntPtr L)
	{
		// Each Del… wrapper supplies only the matching LuaBehaviour call, and DelEvent does the
		// argument checks.
		return DelEvent(L, (o, go) => o.DelClick(go));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddToggle(IntPtr L)
	{
		return AddEvent(L, "AddToggle", (o, go, f, p) => o.AddToggle(go, f, p), (o, path, f, p) => o.AddToggle(path, f, p));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DelToggle(IntPtr L)
	{
		return DelEvent(L, (o, go) => o.DelToggle(go));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddTouchInAreaEvent(IntPtr L)
	{
		return AddEvent(L, "AddTouchInAreaEvent", (o, go, f, p) => o.AddTouchInAreaEvent(go, f, p), (o, path, f, p) => o.AddTouchInAreaEvent(path, f, p));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DelTouchInAreaEvent(IntPtr L)
	{
		return DelEvent(L, (o, go) => o.DelTouchInAreaEvent(go));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddScrollValueChanged(IntPtr L)
	{
		return AddEvent(L, "AddScrollValueChanged", (o, go, f, p) => o.AddScrollValueChanged(go, f, p), (o, path, f, p) => o.AddScrollValueChanged(path, f, p));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DelScrollValueChanged(IntPtr L)
	{
		return DelEvent(L, (o, go) => o.DelScrollValueChanged(go));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddSliderValueChanged(IntPtr L)
	{
		return AddEvent(L, "AddSliderValueChanged", (o, go, f, p) => o.AddSliderValueChanged(go, f, p), (o, path, f, p) => o.AddSliderValueChanged(path, f, p));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DelSliderValueChanged(IntPtr L)
	{
		return DelEvent(L, (o, go) => o.DelSliderValueChanged(go));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddInputFieldEndEdit(IntPtr L)
	{
		return AddEvent(L, "AddInputFieldEndEdit", (o, go, f, p) => o.AddInputFieldEndEdit(go, f, p), (o, path, f, p) => o.AddInputFieldEndEdit(path, f, p));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DelInputFieldEndEdit(IntPtr L)
	{
		return DelEvent(L, (o, go) => o.DelInputFieldEndEdit(go));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddDropDownValueChanged(IntPtr L)
	{
		return AddEvent(L, "AddDropDownValueChanged", (o, go, f, p) => o.AddDropDownValueChanged(go, f, p), (o, path, f, p) => o.AddDropDownValueChanged(path, f, p));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DelDropDownValueChanged(IntPtr L)
	{
		return DelEvent(L, (o, go) => o.DelDropDownValueChanged(go));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddInputFieldValueChanged(IntPtr L)
	{
		return AddEvent(L, "AddInputFieldValueChanged", (o, go, f, p) => o.AddInputFieldValueChanged(go, f, p), (o, path, f, p) => o.AddInputFieldValueChanged(path, f, p));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DelInputFieldValueChanged(IntPtr L)
	{
		return DelEvent(L, (o, go) => o.DelInputFieldValueChanged(go));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddItemEvent(IntPtr L)
	{
		// (self, go or path, clickfunc, longpressfunc[, param]); either function may be nil.
		int count = LuaDLL.lua_gettop(L);

		// One more value than AddEvent because two functions are read, so the count is 4 or 5. For
		// example, obj:AddItemEvent(go, onClick, nil) has a count of 4 and a null param.
		if (count != 4 && count != 5)
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: SimpleFramework.LuaBehaviour.AddItemEvent");
			return 0;
		}

		LuaBehaviour obj = (LuaBehaviour)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SimpleFramework.LuaBehaviour");
		LuaFunction clickfunc = LuaScriptMgr.GetLuaFunction(L, 3);
		LuaFunction longpressfunc = LuaScriptMgr.GetLuaFunction(L, 4);
		object param = count == 5 ? LuaScriptMgr.GetVarObject(L, 5) : null;

		// Repeats AddEvent's string-or-GameObject choice inline, because AddEvent's delegates
		// carry only one function.
		if (LuaScriptMgr.CheckTypes(L, 2, typeof(string)))
		{
			obj.AddItemEvent(LuaScriptMgr.GetString(L, 2), clickfunc, longpressfunc, param);
		}
		else
		{
			obj.AddItemEvent((GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(GameObject)), clickfunc, longpressfunc, param);
		}
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DelItemEvent(IntPtr L)
	{
		return DelEvent(L, (o, go) => o.DelItemEvent(go));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnGuiAnimComplete(IntPtr L)
	{
		// Takes exactly self and one string, which is passed straight to
		// LuaBehaviour.OnGuiAnimComplete.
		LuaScriptMgr.CheckArgsCount(L, 2);
		LuaBehaviour obj = (LuaBehaviour)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SimpleFramework.LuaBehaviour");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.OnGuiAnimComplete(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Both operands are cast to UnityEngine.Object, so a non-Unity value becomes null, and
		// Unity's == then treats a destroyed object as equal to null. For example, a destroyed
		// behaviour compared with nil gives true.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Static field initializers run before any static method is called, so GetClassType can read
	/// this field even though it is declared later.
	/// </summary>
	static Type classType = typeof(LuaBehaviour);
}
