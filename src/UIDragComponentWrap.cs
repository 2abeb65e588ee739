/*
 * Exposes UIDragComponent to Lua scripts through a static table of named method callbacks and a
 * table of field getter/setter pairs. Register hands both tables to LuaScriptMgr.RegisterLib and
 * must run on a Lua state before scripts use the type. Each callback reads its arguments from the
 * Lua stack by position, forwards them to the component, and returns how many values it pushed
 * back. The field accessors share one null-self check, while the method wrappers resolve self
 * through GetUnityObjectSelf. Lua-side construction is refused, and __eq compares the underlying
 * Unity objects.
 */
using System;
using LuaInterface;

public class UIDragComponentWrap
{
	/// <summary>
	/// Maps each Lua-visible name to a static callback below; scripts call the string name, so
	/// changing a string breaks the scripts that use it, while renaming only the C# method does
	/// not.
	/// </summary>
	static LuaMethod[] methods = new LuaMethod[]
	{
		new LuaMethod("SetDragBeginCallback", SetDragBeginCallback),
		new LuaMethod("SetDragEndCallback", SetDragEndCallback),
		new LuaMethod("SetDragMoveCallback", SetDragMoveCallback),
		new LuaMethod("SetDragEnterCallback", SetDragEnterCallback),
		new LuaMethod("SetDragLeaveCallback", SetDragLeaveCallback),
		new LuaMethod("SetDragCallBackParam", SetDragCallBackParam),
		new LuaMethod("OnBeginDrag", OnBeginDrag),
		new LuaMethod("OnDrag", OnDrag),
		new LuaMethod("OnEndDrag", OnEndDrag),
		new LuaMethod("OnDestroy", OnDestroy),
		new LuaMethod("New", _CreateUIDragComponent),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	/// <summary>
	/// Each getter pushes one value and returns 1; each setter reads the new value from stack slot
	/// 3, pushes nothing and returns 0.
	/// </summary>
	static LuaField[] fields = new LuaField[]
	{
		new LuaField("dragOnSurfaces", get_dragOnSurfaces, set_dragOnSurfaces),
		new LuaField("dragType", get_dragType, set_dragType),
		new LuaField("dragIndex", get_dragIndex, set_dragIndex),
		new LuaField("keepSize", get_keepSize, set_keepSize),
	};

	/// <summary>
	/// Stored once, so GetClassType pushes the same Type object on every call.
	/// </summary>
	static Type classType = typeof(UIDragComponent);

	public static void Register(IntPtr L)
	{
		// The last argument passes MonoBehaviour to the registration as the parent type of
		// UIDragComponent.
		LuaScriptMgr.RegisterLib(L, "UIDragComponent", typeof(UIDragComponent), methods, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUIDragComponent(IntPtr L)
	{
		// Any Lua call to UIDragComponent.New ends here with a Lua error, so instances must
		// already exist on the C# side before Lua can reach them. luaL_error raises the error and
		// does not return, so the return 0 only satisfies the C# signature.
		LuaDLL.luaL_error(L, "UIDragComponent class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_dragOnSurfaces(IntPtr L)
	{
		// Slot 1 holds the value being indexed. A null self leads into the error branch, whose
		// message depends on the Lua type found in that slot.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIDragComponent self = (UIDragComponent)o;
		if(self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			// A table in slot 1 means a Lua-side table was indexed with this member name, which is
			// reported as an unknown member; any other type, nil included, gets the nil-index
			// message instead.
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name dragOnSurfaces");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index dragOnSurfaces on a nil value");
			}
		}
		// Reached only with a non-null self, because both error branches raise a Lua error.
		LuaScriptMgr.Push(L, self.dragOnSurfaces);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_dragType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIDragComponent self = (UIDragComponent)o;
		if(self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name dragType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index dragType on a nil value");
			}
		}
		// dragType is an int field and arrives in Lua as a number.
		LuaScriptMgr.Push(L, self.dragType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_dragIndex(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIDragComponent self = (UIDragComponent)o;
		if(self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name dragIndex");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index dragIndex on a nil value");
			}
		}
		LuaScriptMgr.Push(L, self.dragIndex);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_keepSize(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIDragComponent self = (UIDragComponent)o;
		if(self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name keepSize");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index keepSize on a nil value");
			}
		}
		LuaScriptMgr.Push(L, self.keepSize);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_dragOnSurfaces(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIDragComponent self = (UIDragComponent)o;
		if(self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name dragOnSurfaces");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index dragOnSurfaces on a nil value");
			}
		}
		// Slot 2 holds the member name and is not read; the new value comes from slot 3 and is
		// read as a boolean.
		self.dragOnSurfaces = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_dragType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIDragComponent self = (UIDragComponent)o;
		if(self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name dragType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index dragType on a nil value");
			}
		}
		// The int cast truncates toward zero, so a Lua value of 2.9 stores 2 and -1.5 stores -1.
		self.dragType = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_dragIndex(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIDragComponent self = (UIDragComponent)o;
		if(self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name dragIndex");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index dragIndex on a nil value");
			}
		}
		// This uses the same truncation as dragType, so 4.0 stores 4 and 4.7 also stores 4.
		self.dragIndex = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_keepSize(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIDragComponent self = (UIDragComponent)o;
		if(self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name keepSize");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index keepSize on a nil value");
			}
		}
		self.keepSize = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetDragBeginCallback(IntPtr L)
	{
		// Two stack values are expected, the component in slot 1 and the callback in slot 2. This
		// matches a colon call such as comp:SetDragBeginCallback(fn).
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Unlike the field accessors, self is resolved through GetUnityObjectSelf with the class
		// name passed along. The result is then cast to UIDragComponent.
		UIDragComponent obj = (UIDragComponent)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIDragComponent");
		// The Lua function in slot 2 is read as a LuaFunction and handed to the component; nothing
		// is returned to Lua.
		LuaFunction arg0 = LuaScriptMgr.GetLuaFunction(L, 2);
		obj.SetDragBeginCallback(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetDragEndCallback(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UIDragComponent obj = (UIDragComponent)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIDragComponent");
		LuaFunction arg0 = LuaScriptMgr.GetLuaFunction(L, 2);
		obj.SetDragEndCallback(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetDragMoveCallback(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UIDragComponent obj = (UIDragComponent)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIDragComponent");
		LuaFunction arg0 = LuaScriptMgr.GetLuaFunction(L, 2);
		obj.SetDragMoveCallback(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetDragEnterCallback(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UIDragComponent obj = (UIDragComponent)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIDragComponent");
		LuaFunction arg0 = LuaScriptMgr.GetLuaFunction(L, 2);
		obj.SetDragEnterCallback(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetDragLeaveCallback(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UIDragComponent obj = (UIDragComponent)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIDragComponent");
		LuaFunction arg0 = LuaScriptMgr.GetLuaFunction(L, 2);
		obj.SetDragLeaveCallback(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetDragCallBackParam(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UIDragComponent obj = (UIDragComponent)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIDragComponent");
		// The parameter is read with GetVarObject into a plain object, so it is not limited to one
		// Lua type as the callback setters are.
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		obj.SetDragCallBackParam(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnBeginDrag(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UIDragComponent obj = (UIDragComponent)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIDragComponent");
		// Slot 2 is fetched as a .NET object of type PointerEventData and cast, so Lua can invoke
		// the begin-drag handler directly with event data it already holds.
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnBeginDrag(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnDrag(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UIDragComponent obj = (UIDragComponent)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIDragComponent");
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnDrag(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnEndDrag(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UIDragComponent obj = (UIDragComponent)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIDragComponent");
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnEndDrag(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnDestroy(IntPtr L)
	{
		// Only self is expected. The component's OnDestroy runs immediately when Lua calls it.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIDragComponent obj = (UIDragComponent)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIDragComponent");
		obj.OnDestroy();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The `as` operator turns any value that is not a UnityEngine.Object into null, so two
		// such values compare equal.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// UnityEngine.Object's equality operator treats a destroyed object as equal to null. For
		// example, a destroyed component compared with nil yields true.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
