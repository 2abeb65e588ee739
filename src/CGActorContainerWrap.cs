/// <summary>
/// Exposes the Unity component CGActorContainer to Lua scripts through LuaScriptMgr. Register
/// collects three callable entries and nine field accessors and registers them as the Lua library
/// "CGActorContainer". Register must run before Lua can reach any of the callbacks below. Five
/// upper-case fields are static on CGActorContainer, so their accessors ignore the object on the
/// stack. The other four belong to an instance that each accessor reads from stack slot 1, raising
/// a Lua error when that slot gives no CGActorContainer. Setters take the new value from slot 3.
/// </summary>
public class CGActorContainerWrap 
{
	public static void Register(System.IntPtr L)
	{
		// "New" always raises an error, so Lua cannot construct this component. "__eq" gives Lua
		// equality between two wrapped objects.
		LuaMethod[] methods = new LuaMethod[3]
		{
			new LuaMethod("New", _CreateCGActorContainer),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq)
		};
		// Each entry pairs a getter with a setter. Any field left out of this table is unreachable
		// from Lua even if the C# class has it.
		LuaField[] fields = new LuaField[9]
		{
			new LuaField("LOCAL_PRO_INDEX", get_LOCAL_PRO_INDEX, set_LOCAL_PRO_INDEX),
			new LuaField("LOCAL_PRO", get_LOCAL_PRO, set_LOCAL_PRO),
			new LuaField("LOCAL_SEX", get_LOCAL_SEX, set_LOCAL_SEX),
			new LuaField("SECOND_PRO", get_SECOND_PRO, set_SECOND_PRO),
			new LuaField("SECOND_SEX", get_SECOND_SEX, set_SECOND_SEX),
			new LuaField("SecondPerson", get_SecondPerson, set_SecondPerson),
			new LuaField("common", get_common, set_common),
			new LuaField("pros", get_pros, set_pros),
			new LuaField("loadedObj", get_loadedObj, set_loadedObj)
		};
		// MonoBehaviour is passed as the base type, so the Lua library is registered with that
		// type as its parent.
		LuaScriptMgr.RegisterLib(L, "CGActorContainer", typeof(CGActorContainer), methods, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateCGActorContainer(System.IntPtr L)
	{
		// luaL_error raises a Lua error and does not return. The return below only fills the
		// delegate's int return type.
		LuaInterface.LuaDLL.luaL_error(L, "CGActorContainer class does not have a constructor function");
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(System.IntPtr L)
	{
		// Pushes the cached Type from classType at the end of the class. Returning 1 tells Lua
		// that one result is on the stack.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_LOCAL_PRO_INDEX(System.IntPtr L)
	{
		// Static getters read no arguments. The class field is pushed directly, whatever value Lua
		// indexed.
		LuaScriptMgr.Push(L, CGActorContainer.LOCAL_PRO_INDEX);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_LOCAL_PRO(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, CGActorContainer.LOCAL_PRO);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_LOCAL_SEX(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, CGActorContainer.LOCAL_SEX);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_SECOND_PRO(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, CGActorContainer.SECOND_PRO);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_SECOND_SEX(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, CGActorContainer.SECOND_SEX);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_SecondPerson(System.IntPtr L)
	{
		// Slot 1 holds the value Lua indexed. If it is a non-null object of another type, the cast
		// throws before the null check runs.
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CGActorContainer cGActorContainer = (CGActorContainer)luaObject;
		if (cGActorContainer == null)
		{
			// The error text depends on what slot 1 was. A Lua table gives "unknown member name",
			// while nil or any other type gives "attempt to index … on a nil value".
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name SecondPerson");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index SecondPerson on a nil value");
			}
		}
		// This line is reached only with a non-null instance, because luaL_error above does not
		// return.
		LuaScriptMgr.Push(L, cGActorContainer.SecondPerson);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_common(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CGActorContainer cGActorContainer = (CGActorContainer)luaObject;
		if (cGActorContainer == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name common");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index common on a nil value");
			}
		}
		// Same instance lookup and error split as get_SecondPerson, applied to common.
		LuaScriptMgr.Push(L, cGActorContainer.common);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_pros(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CGActorContainer cGActorContainer = (CGActorContainer)luaObject;
		if (cGActorContainer == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name pros");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index pros on a nil value");
			}
		}
		// PushArray is used because pros is an array. It is pushed through the array path rather
		// than as a single value.
		LuaScriptMgr.PushArray(L, cGActorContainer.pros);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_loadedObj(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CGActorContainer cGActorContainer = (CGActorContainer)luaObject;
		if (cGActorContainer == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name loadedObj");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index loadedObj on a nil value");
			}
		}
		// Same pattern as the other instance getters; loadedObj is pushed as one object.
		LuaScriptMgr.Push(L, cGActorContainer.loadedObj);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_LOCAL_PRO_INDEX(System.IntPtr L)
	{
		// In a Lua assignment, slot 1 is the target, slot 2 the key and slot 3 the new value. The
		// int cast drops any fraction, so assigning 2.7 stores 2 and -2.7 stores -2.
		CGActorContainer.LOCAL_PRO_INDEX = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_LOCAL_PRO(System.IntPtr L)
	{
		// Static setter, like set_LOCAL_PRO_INDEX. It is written on the class, so every instance
		// sees the change.
		CGActorContainer.LOCAL_PRO = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_LOCAL_SEX(System.IntPtr L)
	{
		CGActorContainer.LOCAL_SEX = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_SECOND_PRO(System.IntPtr L)
	{
		// Same slot-3 read and int truncation as the other static setters.
		CGActorContainer.SECOND_PRO = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_SECOND_SEX(System.IntPtr L)
	{
		CGActorContainer.SECOND_SEX = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_SecondPerson(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CGActorContainer cGActorContainer = (CGActorContainer)luaObject;
		if (cGActorContainer == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name SecondPerson");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index SecondPerson on a nil value");
			}
		}
		// The instance has passed the same null check as the getters. Slot 3 is read as a boolean.
		cGActorContainer.SecondPerson = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_common(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CGActorContainer cGActorContainer = (CGActorContainer)luaObject;
		if (cGActorContainer == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name common");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index common on a nil value");
			}
		}
		// GetUnityObject is asked for a GameObject, and the result is then cast to GameObject
		// before it is stored.
		cGActorContainer.common = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_pros(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CGActorContainer cGActorContainer = (CGActorContainer)luaObject;
		if (cGActorContainer == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name pros");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index pros on a nil value");
			}
		}
		// Replaces the whole pros array with one built from the Lua value in slot 3. Elements are
		// not merged into the old array.
		cGActorContainer.pros = LuaScriptMgr.GetArrayObject<UnityEngine.GameObject>(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_loadedObj(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CGActorContainer cGActorContainer = (CGActorContainer)luaObject;
		if (cGActorContainer == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name loadedObj");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index loadedObj on a nil value");
			}
		}
		cGActorContainer.loadedObj = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Lua_Eq(System.IntPtr L)
	{
		// __eq must receive exactly two operands.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object x = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Any operand that is not a UnityEngine.Object becomes null through "as", and Unity's
		// overloaded == then compares the two. So two non-Unity values compare as equal, since
		// null == null is true.
		bool o = obj == x;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Built once. GetClassType pushes it, so Lua does not rebuild the Type on each call.
	/// </summary>
	private static System.Type classType = typeof(CGActorContainer);
}
