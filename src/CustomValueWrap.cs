/// <summary>
/// Exposes the CustomValue component to Lua as a library named CustomValue. Register builds tables
/// of callbacks and hands them to LuaScriptMgr.RegisterLib; from then on, Lua calls reach the
/// static functions here with the native Lua state pointer L. Each callback reads its arguments
/// from the Lua stack and forwards them to a CustomValue instance, either to its keyed Get/Set
/// methods or directly to one of its six typed dictionaries. It then pushes any result back and
/// returns how many values it pushed. Lua cannot construct instances, and equality goes through
/// Unity's object comparison.
/// </summary>
public class CustomValueWrap
{
	/// <summary>
	/// Holds no state; every other member is static, so no instance is needed for registration or
	/// for any callback.
	/// </summary>
	public CustomValueWrap()
	{
	}

	/// <summary>
	/// Must run against a live Lua state before Lua code uses CustomValue. The name strings are the
	/// keys Lua code sees, so pairing a name with the wrong callback rewires the Lua API.
	/// MonoBehaviour is passed to RegisterLib as the base type.
	/// </summary>
	public static void Register(System.IntPtr L)
	{
		// Sized for exactly the 15 entries filled below, indices 0 through 14; adding a method
		// means growing this count too, or a slot stays null or the index overflows.
		LuaMethod[] methods = new LuaMethod[15];
		methods[0] = new LuaMethod("SetFloat", new LuaInterface.LuaCSFunction(CustomValueWrap.SetFloat));
		methods[1] = new LuaMethod("GetFloat", new LuaInterface.LuaCSFunction(CustomValueWrap.GetFloat));
		methods[2] = new LuaMethod("SetLong", new LuaInterface.LuaCSFunction(CustomValueWrap.SetLong));
		methods[3] = new LuaMethod("GetLong", new LuaInterface.LuaCSFunction(CustomValueWrap.GetLong));
		methods[4] = new LuaMethod("SetInt", new LuaInterface.LuaCSFunction(CustomValueWrap.SetInt));
		methods[5] = new LuaMethod("GetInt", new LuaInterface.LuaCSFunction(CustomValueWrap.GetInt));
		methods[6] = new LuaMethod("SetBool", new LuaInterface.LuaCSFunction(CustomValueWrap.SetBool));
		methods[7] = new LuaMethod("GetBool", new LuaInterface.LuaCSFunction(CustomValueWrap.GetBool));
		methods[8] = new LuaMethod("SetString", new LuaInterface.LuaCSFunction(CustomValueWrap.SetString));
		methods[9] = new LuaMethod("GetString", new LuaInterface.LuaCSFunction(CustomValueWrap.GetString));
		methods[10] = new LuaMethod("SetObject", new LuaInterface.LuaCSFunction(CustomValueWrap.SetObject));
		methods[11] = new LuaMethod("GetObject", new LuaInterface.LuaCSFunction(CustomValueWrap.GetObject));
		// Lua's New is bound to a function that always raises an error, so Lua cannot construct a
		// CustomValue through this table.
		methods[12] = new LuaMethod("New", new LuaInterface.LuaCSFunction(CustomValueWrap._CreateCustomValue));
		methods[13] = new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(CustomValueWrap.GetClassType));
		// __eq is Lua's equality metamethod key; Lua_Eq supplies the comparison registered under
		// it.
		methods[14] = new LuaMethod("__eq", new LuaInterface.LuaCSFunction(CustomValueWrap.Lua_Eq));
		// Six field entries, each pairing a getter and a setter. Each name must match the
		// CustomValue member that both of its callbacks read or assign.
		LuaField[] fields = new LuaField[6];
		fields[0] = new LuaField("_FloatDic", new LuaInterface.LuaCSFunction(CustomValueWrap.get__FloatDic), new LuaInterface.LuaCSFunction(CustomValueWrap.set__FloatDic));
		fields[1] = new LuaField("_LongDic", new LuaInterface.LuaCSFunction(CustomValueWrap.get__LongDic), new LuaInterface.LuaCSFunction(CustomValueWrap.set__LongDic));
		fields[2] = new LuaField("_IntDic", new LuaInterface.LuaCSFunction(CustomValueWrap.get__IntDic), new LuaInterface.LuaCSFunction(CustomValueWrap.set__IntDic));
		fields[3] = new LuaField("_BoolDic", new LuaInterface.LuaCSFunction(CustomValueWrap.get__BoolDic), new LuaInterface.LuaCSFunction(CustomValueWrap.set__BoolDic));
		fields[4] = new LuaField("_StrDic", new LuaInterface.LuaCSFunction(CustomValueWrap.get__StrDic), new LuaInterface.LuaCSFunction(CustomValueWrap.set__StrDic));
		fields[5] = new LuaField("_ObjDic", new LuaInterface.LuaCSFunction(CustomValueWrap.get__ObjDic), new LuaInterface.LuaCSFunction(CustomValueWrap.set__ObjDic));
		LuaScriptMgr.RegisterLib(L, "CustomValue", typeof(CustomValue), methods, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateCustomValue(System.IntPtr L)
	{
		// luaL_error raises a Lua error carrying this message; the return of 0 would report no
		// results if control came back.
		LuaInterface.LuaDLL.luaL_error(L, "CustomValue class does not have a constructor function");
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(System.IntPtr L)
	{
		// Pushes the cached System.Type from classType as the single result.
		LuaScriptMgr.Push(L, CustomValueWrap.classType);
		return 1;
	}

	/// <summary>
	/// Reads the receiver from stack slot 1 and pushes its _FloatDic dictionary as one C# object
	/// result. If slot 1 does not resolve to a CustomValue, the error text depends on the Lua type
	/// there. A non-table receiver is reported as indexing nil. A table that is not a wrapped
	/// CustomValue is reported as an unknown member.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get__FloatDic(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CustomValue customValue = (CustomValue)luaObject;
		if (customValue == null)
		{
			// Only consulted on failure, to choose between the two error messages.
			LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaType != LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _FloatDic on a nil value");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _FloatDic");
			}
		}
		// Returns the dictionary as one object, not its entries; Lua receives it through
		// PushObject.
		LuaScriptMgr.PushObject(L, customValue._FloatDic);
		return 1;
	}

	/// <summary>
	/// Same receiver check and error selection as get__FloatDic, pushing _LongDic instead.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get__LongDic(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CustomValue customValue = (CustomValue)luaObject;
		if (customValue == null)
		{
			LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaType != LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _LongDic on a nil value");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _LongDic");
			}
		}
		LuaScriptMgr.PushObject(L, customValue._LongDic);
		return 1;
	}

	/// <summary>
	/// Same pattern as get__FloatDic, pushing _IntDic.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get__IntDic(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CustomValue customValue = (CustomValue)luaObject;
		if (customValue == null)
		{
			LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaType != LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _IntDic on a nil value");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _IntDic");
			}
		}
		LuaScriptMgr.PushObject(L, customValue._IntDic);
		return 1;
	}

	/// <summary>
	/// Same pattern as get__FloatDic, pushing _BoolDic.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get__BoolDic(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CustomValue customValue = (CustomValue)luaObject;
		if (customValue == null)
		{
			LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaType != LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _BoolDic on a nil value");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _BoolDic");
			}
		}
		LuaScriptMgr.PushObject(L, customValue._BoolDic);
		return 1;
	}

	/// <summary>
	/// Same pattern as get__FloatDic, pushing _StrDic.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get__StrDic(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CustomValue customValue = (CustomValue)luaObject;
		if (customValue == null)
		{
			LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaType != LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _StrDic on a nil value");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _StrDic");
			}
		}
		LuaScriptMgr.PushObject(L, customValue._StrDic);
		return 1;
	}

	/// <summary>
	/// Same pattern as get__FloatDic, pushing _ObjDic.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get__ObjDic(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CustomValue customValue = (CustomValue)luaObject;
		if (customValue == null)
		{
			LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaType != LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _ObjDic on a nil value");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _ObjDic");
			}
		}
		LuaScriptMgr.PushObject(L, customValue._ObjDic);
		return 1;
	}

	/// <summary>
	/// Assigns a whole new _FloatDic rather than editing entries. The receiver comes from slot 1
	/// with the same error selection as the getters. The new value comes from slot 3, and slot 2 is
	/// never read. Returns 0 because a setter pushes nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set__FloatDic(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CustomValue customValue = (CustomValue)luaObject;
		if (customValue == null)
		{
			LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaType != LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _FloatDic on a nil value");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _FloatDic");
			}
		}
		// GetNetObject is asked for a Dictionary<string, float>, and the result is cast to that
		// type before replacing the field's reference.
		customValue._FloatDic = (System.Collections.Generic.Dictionary<string, float>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<string, float>));
		return 0;
	}

	/// <summary>
	/// Same pattern as set__FloatDic, converting slot 3 to Dictionary&lt;string, long&gt; for
	/// _LongDic.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set__LongDic(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CustomValue customValue = (CustomValue)luaObject;
		if (customValue == null)
		{
			LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaType != LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _LongDic on a nil value");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _LongDic");
			}
		}
		customValue._LongDic = (System.Collections.Generic.Dictionary<string, long>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<string, long>));
		return 0;
	}

	/// <summary>
	/// Same pattern as set__FloatDic, converting slot 3 to Dictionary&lt;string, int&gt; for
	/// _IntDic.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set__IntDic(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CustomValue customValue = (CustomValue)luaObject;
		if (customValue == null)
		{
			LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaType != LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _IntDic on a nil value");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _IntDic");
			}
		}
		customValue._IntDic = (System.Collections.Generic.Dictionary<string, int>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<string, int>));
		return 0;
	}

	/// <summary>
	/// Same pattern as set__FloatDic, converting slot 3 to Dictionary&lt;string, bool&gt; for
	/// _BoolDic.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set__BoolDic(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CustomValue customValue = (CustomValue)luaObject;
		if (customValue == null)
		{
			LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaType != LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _BoolDic on a nil value");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _BoolDic");
			}
		}
		customValue._BoolDic = (System.Collections.Generic.Dictionary<string, bool>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<string, bool>));
		return 0;
	}

	/// <summary>
	/// Same pattern as set__FloatDic, converting slot 3 to Dictionary&lt;string, string&gt; for
	/// _StrDic.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set__StrDic(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CustomValue customValue = (CustomValue)luaObject;
		if (customValue == null)
		{
			LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaType != LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _StrDic on a nil value");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _StrDic");
			}
		}
		customValue._StrDic = (System.Collections.Generic.Dictionary<string, string>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<string, string>));
		return 0;
	}

	/// <summary>
	/// Same pattern as set__FloatDic, converting slot 3 to Dictionary&lt;string, object&gt; for
	/// _ObjDic.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set__ObjDic(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CustomValue customValue = (CustomValue)luaObject;
		if (customValue == null)
		{
			LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaType != LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _ObjDic on a nil value");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _ObjDic");
			}
		}
		customValue._ObjDic = (System.Collections.Generic.Dictionary<string, object>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<string, object>));
		return 0;
	}

	/// <summary>
	/// Expects the Lua call obj:SetFloat(key, value), which places obj, key and value in slots 1, 2
	/// and 3. CheckArgsCount enforces exactly three arguments before anything is read.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetFloat(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		// GetUnityObjectSelf resolves slot 1 to the component, and the result is cast to
		// CustomValue. The label "CustomValue" is passed along with it.
		CustomValue customValue = (CustomValue)LuaScriptMgr.GetUnityObjectSelf(L, 1, "CustomValue");
		string luaString = LuaScriptMgr.GetLuaString(L, 2);
		// Lua numbers are doubles, so this cast narrows. Storing 0.1 keeps the nearest float,
		// about 0.100000001, and GetFloat returns that value, not the exact 0.1.
		float number = (float)LuaScriptMgr.GetNumber(L, 3);
		customValue.SetFloat(luaString, number);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetFloat(System.IntPtr L)
	{
		// Two arguments, receiver and key; exactly one value is pushed back.
		LuaScriptMgr.CheckArgsCount(L, 2);
		CustomValue customValue = (CustomValue)LuaScriptMgr.GetUnityObjectSelf(L, 1, "CustomValue");
		string luaString = LuaScriptMgr.GetLuaString(L, 2);
		float objFloat = customValue.GetFloat(luaString);
		LuaScriptMgr.Push(L, objFloat);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetLong(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		CustomValue customValue = (CustomValue)LuaScriptMgr.GetUnityObjectSelf(L, 1, "CustomValue");
		string luaString = LuaScriptMgr.GetLuaString(L, 2);
		// The cast truncates toward zero: 2.9 from Lua is stored as 2, and -2.9 as -2.
		long number = (long)LuaScriptMgr.GetNumber(L, 3);
		customValue.SetLong(luaString, number);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetLong(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CustomValue customValue = (CustomValue)LuaScriptMgr.GetUnityObjectSelf(L, 1, "CustomValue");
		string luaString = LuaScriptMgr.GetLuaString(L, 2);
		// Whatever CustomValue.GetLong returns for the key, including its result for an absent
		// key, is pushed unchanged.
		long objLong = customValue.GetLong(luaString);
		LuaScriptMgr.Push(L, objLong);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetInt(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		CustomValue customValue = (CustomValue)LuaScriptMgr.GetUnityObjectSelf(L, 1, "CustomValue");
		string luaString = LuaScriptMgr.GetLuaString(L, 2);
		// Truncates like SetLong: 7.5 becomes 7 before reaching CustomValue.SetInt.
		int number = (int)LuaScriptMgr.GetNumber(L, 3);
		customValue.SetInt(luaString, number);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetInt(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CustomValue customValue = (CustomValue)LuaScriptMgr.GetUnityObjectSelf(L, 1, "CustomValue");
		string luaString = LuaScriptMgr.GetLuaString(L, 2);
		// The @ prefix only lets the keyword int serve as a variable name.
		int @int = customValue.GetInt(luaString);
		LuaScriptMgr.Push(L, @int);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetBool(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		CustomValue customValue = (CustomValue)LuaScriptMgr.GetUnityObjectSelf(L, 1, "CustomValue");
		string luaString = LuaScriptMgr.GetLuaString(L, 2);
		// Slot 3 is read with GetBoolean rather than as a number, so the Lua value goes through
		// the bool conversion of LuaScriptMgr.
		bool @boolean = LuaScriptMgr.GetBoolean(L, 3);
		customValue.SetBool(luaString, @boolean);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetBool(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CustomValue customValue = (CustomValue)LuaScriptMgr.GetUnityObjectSelf(L, 1, "CustomValue");
		string luaString = LuaScriptMgr.GetLuaString(L, 2);
		// Pushed as a Lua boolean through the bool overload of Push.
		bool obj = customValue.GetBool(luaString);
		LuaScriptMgr.Push(L, obj);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetString(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		CustomValue customValue = (CustomValue)LuaScriptMgr.GetUnityObjectSelf(L, 1, "CustomValue");
		string luaString = LuaScriptMgr.GetLuaString(L, 2);
		// Both the key in slot 2 and the value in slot 3 are read as Lua strings.
		string luaString2 = LuaScriptMgr.GetLuaString(L, 3);
		customValue.SetString(luaString, luaString2);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetString(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CustomValue customValue = (CustomValue)LuaScriptMgr.GetUnityObjectSelf(L, 1, "CustomValue");
		string luaString = LuaScriptMgr.GetLuaString(L, 2);
		// The string from CustomValue.GetString is pushed as is, with no extra handling for null.
		string str = customValue.GetString(luaString);
		LuaScriptMgr.Push(L, str);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetObject(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		CustomValue customValue = (CustomValue)LuaScriptMgr.GetUnityObjectSelf(L, 1, "CustomValue");
		string luaString = LuaScriptMgr.GetLuaString(L, 2);
		// GetVarObject chooses the C# representation from whatever Lua value is in slot 3.
		// GetObject later returns it through PushVarObject, the matching push call.
		object varObject = LuaScriptMgr.GetVarObject(L, 3);
		customValue.SetObject(luaString, varObject);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetObject(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CustomValue customValue = (CustomValue)LuaScriptMgr.GetUnityObjectSelf(L, 1, "CustomValue");
		string luaString = LuaScriptMgr.GetLuaString(L, 2);
		object @object = customValue.GetObject(luaString);
		// PushVarObject picks the Lua representation from the runtime type of the stored object.
		LuaScriptMgr.PushVarObject(L, @object);
		return 1;
	}

	/// <summary>
	/// Compares two Lua operands and pushes a single boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int Lua_Eq(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// as yields null for any value that is not a UnityEngine.Object. Two such values therefore
		// become null == null and compare equal.
		UnityEngine.Object x = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object x2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Unity's overloaded == also treats a destroyed object as equal to null. A destroyed
		// CustomValue thus equals any operand that converted to null above.
		bool lhs = x == x2;
		LuaScriptMgr.Push(L, lhs);
		return 1;
	}

	/// <summary>
	/// Initialised when the class is first used; GetClassType pushes this value.
	/// </summary>
	private static System.Type classType = typeof(CustomValue);
}
