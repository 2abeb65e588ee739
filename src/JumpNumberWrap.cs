/// <summary>
/// Exposes the JumpNumber component to Lua scripts: Register hands LuaScriptMgr a table of four
/// methods and five field accessor pairs under the Lua name JumpNumber, with MonoBehaviour as its
/// base type. Every accessor follows one path: it fetches the target from stack slot 1 and raises a
/// Lua error if that is null. A getter then pushes the field's value, while a setter reads the new
/// value from slot 3 and stores it. SetNum picks one of two overloads by the Lua argument types,
/// and __eq compares its two operands as Unity objects. Register must run on a state before Lua
/// code can use any of these names.
/// </summary>
public class JumpNumberWrap
{
	/// <summary>
	/// Installs the binding on the given Lua state; each array's declared size must match its
	/// initializer's entry count or the code will not compile, so adding an entry means raising the
	/// size too.
	/// </summary>
	public static void Register(System.IntPtr L)
	{
		LuaMethod[] luaMethodArray = new LuaMethod[4]
		{
			new LuaMethod("SetNum", new LuaInterface.LuaCSFunction(SetNum)),
			new LuaMethod("New", new LuaInterface.LuaCSFunction(_CreateJumpNumber)),
			new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(GetClassType)),
			new LuaMethod("__eq", new LuaInterface.LuaCSFunction(Lua_Eq))
		};
		// Each field pairs a getter and a setter, so Lua reads and assignments of these five names
		// are routed to the matching get_ and set_ callbacks below.
		LuaField[] luaFieldArray = new LuaField[5]
		{
			new LuaField("arg1", new LuaInterface.LuaCSFunction(get_arg1), new LuaInterface.LuaCSFunction(set_arg1)),
			new LuaField("arg2", new LuaInterface.LuaCSFunction(get_arg2), new LuaInterface.LuaCSFunction(set_arg2)),
			new LuaField("argDuration", new LuaInterface.LuaCSFunction(get_argDuration), new LuaInterface.LuaCSFunction(set_argDuration)),
			new LuaField("argPos", new LuaInterface.LuaCSFunction(get_argPos), new LuaInterface.LuaCSFunction(set_argPos)),
			new LuaField("_animEndTime", new LuaInterface.LuaCSFunction(get__animEndTime), new LuaInterface.LuaCSFunction(set__animEndTime))
		};
		LuaScriptMgr.RegisterLib(L, "JumpNumber", typeof(JumpNumber), luaMethodArray, luaFieldArray, typeof(UnityEngine.MonoBehaviour));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateJumpNumber(System.IntPtr L)
	{
		// Lua calls to JumpNumber.New land here and only raise an error, so no JumpNumber can be
		// created from script through this binding.
		LuaInterface.LuaDLL.luaL_error(L, "JumpNumber class does not have a constructor function");
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(System.IntPtr L)
	{
		// Pushes the type cached in classType and reports one return value.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_arg1(System.IntPtr L)
	{
		// Slot 1 holds the object being indexed; GetLuaObject maps it to its C# object, and the
		// cast expects a JumpNumber or null.
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		JumpNumber jumpNumber = (JumpNumber)luaObject;

		if (jumpNumber == null)
		{
			LuaInterface.LuaTypes type = LuaInterface.LuaDLL.lua_type(L, 1);

			// A table in slot 1 that yielded no object gets the unknown-member message; any other
			// type, nil included, gets the nil-index message.
			if (type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name arg1");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index arg1 on a nil value");
			}
		}

		// Returns 1 because exactly one value, the field, is left on the stack for Lua.
		LuaScriptMgr.Push(L, jumpNumber.arg1);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_arg2(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		JumpNumber jumpNumber = (JumpNumber)luaObject;

		if (jumpNumber == null)
		{
			LuaInterface.LuaTypes type = LuaInterface.LuaDLL.lua_type(L, 1);

			if (type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name arg2");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index arg2 on a nil value");
			}
		}

		LuaScriptMgr.Push(L, jumpNumber.arg2);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_argDuration(System.IntPtr L)
	{
		// Same lookup and error path as get_arg1, applied to argDuration.
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		JumpNumber jumpNumber = (JumpNumber)luaObject;

		if (jumpNumber == null)
		{
			LuaInterface.LuaTypes type = LuaInterface.LuaDLL.lua_type(L, 1);

			if (type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name argDuration");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index argDuration on a nil value");
			}
		}

		LuaScriptMgr.Push(L, jumpNumber.argDuration);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_argPos(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		JumpNumber jumpNumber = (JumpNumber)luaObject;

		if (jumpNumber == null)
		{
			LuaInterface.LuaTypes type = LuaInterface.LuaDLL.lua_type(L, 1);

			if (type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name argPos");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index argPos on a nil value");
			}
		}

		// argPos is pushed as a Vector3 rather than a number.
		LuaScriptMgr.Push(L, jumpNumber.argPos);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get__animEndTime(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		JumpNumber jumpNumber = (JumpNumber)luaObject;

		if (jumpNumber == null)
		{
			LuaInterface.LuaTypes type = LuaInterface.LuaDLL.lua_type(L, 1);

			if (type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _animEndTime");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _animEndTime on a nil value");
			}
		}

		LuaScriptMgr.Push(L, jumpNumber._animEndTime);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_arg1(System.IntPtr L)
	{
		// Setters share the getters' lookup and error path, then read the assigned value from slot
		// 3 and return 0 since they push nothing.
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		JumpNumber jumpNumber = (JumpNumber)luaObject;

		if (jumpNumber == null)
		{
			LuaInterface.LuaTypes type = LuaInterface.LuaDLL.lua_type(L, 1);

			if (type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name arg1");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index arg1 on a nil value");
			}
		}

		// GetNumber yields a double and the int cast truncates toward zero, so assigning 3.7
		// stores 3 and -2.5 stores -2.
		jumpNumber.arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_arg2(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		JumpNumber jumpNumber = (JumpNumber)luaObject;

		if (jumpNumber == null)
		{
			LuaInterface.LuaTypes type = LuaInterface.LuaDLL.lua_type(L, 1);

			if (type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name arg2");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index arg2 on a nil value");
			}
		}

		// The float cast can drop precision from doubles with more significant digits than a float
		// holds.
		jumpNumber.arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_argDuration(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		JumpNumber jumpNumber = (JumpNumber)luaObject;

		if (jumpNumber == null)
		{
			LuaInterface.LuaTypes type = LuaInterface.LuaDLL.lua_type(L, 1);

			if (type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name argDuration");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index argDuration on a nil value");
			}
		}

		jumpNumber.argDuration = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_argPos(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		JumpNumber jumpNumber = (JumpNumber)luaObject;

		if (jumpNumber == null)
		{
			LuaInterface.LuaTypes type = LuaInterface.LuaDLL.lua_type(L, 1);

			if (type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name argPos");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index argPos on a nil value");
			}
		}

		// argPos is a Vector3, so slot 3 is converted with GetVector3 instead of GetNumber.
		jumpNumber.argPos = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set__animEndTime(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		JumpNumber jumpNumber = (JumpNumber)luaObject;

		if (jumpNumber == null)
		{
			LuaInterface.LuaTypes type = LuaInterface.LuaDLL.lua_type(L, 1);

			if (type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _animEndTime");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _animEndTime on a nil value");
			}
		}

		// _animEndTime is stored as a float, like arg2 and argDuration.
		jumpNumber._animEndTime = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetNum(System.IntPtr L)
	{
		// The count includes the object itself, so a call written obj:SetNum(x) gives 2.
		int count = LuaInterface.LuaDLL.lua_gettop(L);

		// The string overload is tested first, so a value that would pass both CheckTypes tests
		// goes to SetNum(string).
		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(JumpNumber), typeof(string)))
		{
			JumpNumber obj = (JumpNumber)LuaScriptMgr.GetUnityObjectSelf(L, 1, "JumpNumber");
			string arg0 = LuaScriptMgr.GetString(L, 2);
			obj.SetNum(arg0);
			return 0;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(JumpNumber), typeof(int)))
		{
			JumpNumber obj = (JumpNumber)LuaScriptMgr.GetUnityObjectSelf(L, 1, "JumpNumber");
			// lua_tonumber returns a double and the cast truncates, so passing 12.9 calls
			// SetNum(12).
			int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
			obj.SetNum(arg0);
			return 0;
		}

		// Any other argument count or type combination ends here with an error.
		LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: JumpNumber.SetNum");
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Lua_Eq(System.IntPtr L)
	{
		// __eq must receive exactly two operands.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as cast turns anything that is not a UnityEngine.Object into null, so two such
		// values compare equal.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Uses UnityEngine.Object's == operator, which compares by instance and treats a destroyed
		// object as equal to null.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Read by GetClassType; holds the same type that Register passes to RegisterLib.
	/// </summary>
	static System.Type classType = typeof(JumpNumber);

}
