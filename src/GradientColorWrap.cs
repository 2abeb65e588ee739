/*
 * Exposes the GradientColor mesh effect to Lua. Register builds a table of callable methods and a
 * table of property accessors, then hands both to LuaScriptMgr.RegisterLib under the name
 * "GradientColor". Each callback reads its arguments from the Lua stack L, calls the C# member,
 * pushes any result and returns how many values it pushed. The TopColor and BottomColor accessors
 * share the same null check, which turns a missing instance into a Lua error. New always raises an
 * error, so scripts can only work with instances they got some other way.
 */
using UnityEngine;
using LuaInterface;

public class GradientColorWrap
{
	public static void Register(System.IntPtr L)
	{
		// Each entry pairs a Lua-visible name with its callback; "__eq" is the Lua metamethod used
		// when a script compares two values with ==.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("ModifyMesh", ModifyMesh),
			new LuaMethod("ModifyVertices", ModifyVertices),
			new LuaMethod("New", _CreateGradientColor),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each field gets both a getter and a setter, so both colors are readable and writable
		// from Lua.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("TopColor", get_TopColor, set_TopColor),
			new LuaField("BottomColor", get_BottomColor, set_BottomColor),
		};

		// The last argument passes UnityEngine.UI.BaseMeshEffect as the base type of the
		// registered class.
		LuaScriptMgr.RegisterLib(L, "GradientColor", typeof(GradientColor), regs, fields, typeof(UnityEngine.UI.BaseMeshEffect));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateGradientColor(System.IntPtr L)
	{
		// luaL_error raises a Lua error rather than returning, so the return below is not reached
		// in normal use.
		LuaDLL.luaL_error(L, "GradientColor class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// Computed once, so GetClassType pushes the same Type object on every call.
	/// </summary>
	static System.Type classType = typeof(GradientColor);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TopColor(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GradientColor obj_UnityEngine_UI_GradientColor = (GradientColor)obj;

		// Null means stack slot 1 did not map to a GradientColor instance. The error text
		// separates a Lua table indexed by an unknown name from a nil or other receiver.
		if (obj_UnityEngine_UI_GradientColor == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TopColor");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TopColor on a nil value");
			}
		}

		// Only reached with a non-null instance, because luaL_error does not return.
		LuaScriptMgr.Push(L, obj_UnityEngine_UI_GradientColor.TopColor);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BottomColor(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GradientColor obj_UnityEngine_UI_GradientColor = (GradientColor)obj;

		if (obj_UnityEngine_UI_GradientColor == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name BottomColor");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index BottomColor on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj_UnityEngine_UI_GradientColor.BottomColor);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TopColor(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GradientColor obj_UnityEngine_UI_GradientColor = (GradientColor)obj;

		if (obj_UnityEngine_UI_GradientColor == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TopColor");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TopColor on a nil value");
			}
		}

		// The value comes from slot 3 because an assignment such as obj.TopColor = c arrives as
		// object, key, value, with the field name in slot 2.
		obj_UnityEngine_UI_GradientColor.TopColor = LuaScriptMgr.GetColor(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_BottomColor(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GradientColor obj_UnityEngine_UI_GradientColor = (GradientColor)obj;

		if (obj_UnityEngine_UI_GradientColor == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name BottomColor");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index BottomColor on a nil value");
			}
		}

		// Same order as set_TopColor: the receiver is in slot 1 and the new color is in slot 3.
		obj_UnityEngine_UI_GradientColor.BottomColor = LuaScriptMgr.GetColor(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ModifyMesh(System.IntPtr L)
	{
		// Two arguments means self plus the VertexHelper, as in effect:ModifyMesh(vh) called with
		// colon syntax; any other count fails here.
		LuaScriptMgr.CheckArgsCount(L, 2);
		GradientColor obj_UnityEngine_UI_GradientColor = (GradientColor)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GradientColor");
		UnityEngine.UI.VertexHelper arg0 = (UnityEngine.UI.VertexHelper)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.UI.VertexHelper));
		obj_UnityEngine_UI_GradientColor.ModifyMesh(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ModifyVertices(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Fetches the receiver by Unity object type rather than with the plain cast the accessors
		// use.
		GradientColor obj_UnityEngine_UI_GradientColor = (GradientColor)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GradientColor");
		System.Collections.Generic.List<UnityEngine.UIVertex> arg0 = (System.Collections.Generic.List<UnityEngine.UIVertex>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Collections.Generic.List<UnityEngine.UIVertex>));
		obj_UnityEngine_UI_GradientColor.ModifyVertices(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as cast gives null for any value that isn't a UnityEngine.Object, and Unity's
		// overloaded == treats a destroyed object as equal to null. So two such values compare as
		// true.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
