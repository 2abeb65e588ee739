/// <summary>
/// Exposes the UpdatePlaneShadowPosY component to Lua. Register builds a table of callable methods
/// and a table of field accessors, then hands both to LuaScriptMgr.RegisterLib under the name
/// UpdatePlaneShadowPosY, with UnityEngine.MonoBehaviour given as the base type. Every callback
/// follows the Lua C-function convention: it reads its arguments from the Lua stack at L, pushes
/// any results, and returns how many results it pushed. Field accessors share one pattern: fetch
/// the object at stack slot 1, raise a Lua error if there is none, then copy one field across the
/// boundary. Start and PassDataToShader check the argument count, unwrap the receiver and forward
/// the call to the component.
/// </summary>
public class UpdatePlaneShadowPosYWrap
{
	public static void Register(System.IntPtr L)
	{
		// Each entry pairs the name a Lua script uses with the static callback that serves it.
		// "__eq" is Lua's equality metamethod key, and Lua_Eq answers it.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Start", Start),
			new LuaMethod("PassDataToShader", PassDataToShader),
			new LuaMethod("New", _CreateUpdatePlaneShadowPosY),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each field name maps to a getter and a setter, so every listed field is both readable
		// and writable from Lua. A component field is reachable from scripts only once it is
		// listed here with its pair of accessors.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("_rootTrans", get__rootTrans, set__rootTrans),
			new LuaField("_matList", get__matList, set__matList),
			new LuaField("shadowColor", get_shadowColor, set_shadowColor),
			new LuaField("ratio", get_ratio, set_ratio),
			new LuaField("xDir", get_xDir, set_xDir),
			new LuaField("zDir", get_zDir, set_zDir),
			new LuaField("yPos", get_yPos, set_yPos),
			new LuaField("_shadowMatrix", get__shadowMatrix, set__shadowMatrix),
			new LuaField("_translateMatrixInvers", get__translateMatrixInvers, set__translateMatrixInvers),
			new LuaField("_translateMatrix", get__translateMatrix, set__translateMatrix),
			new LuaField("_debug", get__debug, set__debug),
		};

		// RegisterLib receives the name Lua sees, the CLR type of the component, both tables and
		// MonoBehaviour as the base type. This has to run on a Lua state before scripts in that
		// state can use UpdatePlaneShadowPosY.
		LuaScriptMgr.RegisterLib(L, "UpdatePlaneShadowPosY", typeof(UpdatePlaneShadowPosY), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateUpdatePlaneShadowPosY(System.IntPtr L)
	{
		// Lua code cannot construct this type through New. luaL_error raises a Lua error and does
		// not return, so the return 0 below only satisfies the C# signature.
		LuaInterface.LuaDLL.luaL_error(L, "UpdatePlaneShadowPosY class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// Holds the System.Type of the wrapped component, not of this wrapper; GetClassType hands out
	/// this one value on every call.
	/// </summary>
	static System.Type classType = typeof(UpdatePlaneShadowPosY);

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		// The Type is the only value pushed, which is why the method returns 1.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get__rootTrans(System.IntPtr L)
	{
		// Slot 1 holds the value Lua indexed, and the getter needs nothing else from the stack.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		// This is a direct cast, so a non-null object of another type throws InvalidCastException
		// instead of taking the Lua error branch. Only a null result reaches that branch.
		UpdatePlaneShadowPosY obj = (UpdatePlaneShadowPosY)o;

		if (obj == null)
		{
			// The message depends on what was indexed. A table in slot 1 for which GetLuaObject
			// found no object reports an unknown member; anything else is reported as indexing
			// nil. For example, reading x._rootTrans when x is nil gives the second message.
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _rootTrans");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _rootTrans on a nil value");
			}
		}

		// This line is reached only with a non-null obj, because luaL_error does not return. One
		// result is pushed.
		LuaScriptMgr.Push(L, obj._rootTrans);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get__matList(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UpdatePlaneShadowPosY obj = (UpdatePlaneShadowPosY)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _matList");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _matList on a nil value");
			}
		}

		// The Material list goes out through PushArray rather than Push, but it still counts as a
		// single result.
		LuaScriptMgr.PushArray(L, obj._matList);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_shadowColor(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UpdatePlaneShadowPosY obj = (UpdatePlaneShadowPosY)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name shadowColor");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index shadowColor on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.shadowColor);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_ratio(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UpdatePlaneShadowPosY obj = (UpdatePlaneShadowPosY)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name ratio");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index ratio on a nil value");
			}
		}

		// ratio, xDir, zDir and yPos are floats. Their setters narrow the Lua number back to
		// System.Single, so a value written and then read back can differ slightly from the number
		// Lua held.
		LuaScriptMgr.Push(L, obj.ratio);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_xDir(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UpdatePlaneShadowPosY obj = (UpdatePlaneShadowPosY)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name xDir");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index xDir on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.xDir);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_zDir(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UpdatePlaneShadowPosY obj = (UpdatePlaneShadowPosY)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name zDir");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index zDir on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.zDir);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_yPos(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UpdatePlaneShadowPosY obj = (UpdatePlaneShadowPosY)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name yPos");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index yPos on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.yPos);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get__shadowMatrix(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UpdatePlaneShadowPosY obj = (UpdatePlaneShadowPosY)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _shadowMatrix");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _shadowMatrix on a nil value");
			}
		}

		// Matrix4x4 is a struct, so PushValue receives a copy of the field. Changing that copy in
		// Lua leaves the component untouched until a script assigns the matrix back through the
		// setter.
		LuaScriptMgr.PushValue(L, obj._shadowMatrix);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get__translateMatrixInvers(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UpdatePlaneShadowPosY obj = (UpdatePlaneShadowPosY)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _translateMatrixInvers");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _translateMatrixInvers on a nil value");
			}
		}

		LuaScriptMgr.PushValue(L, obj._translateMatrixInvers);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get__translateMatrix(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UpdatePlaneShadowPosY obj = (UpdatePlaneShadowPosY)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _translateMatrix");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _translateMatrix on a nil value");
			}
		}

		LuaScriptMgr.PushValue(L, obj._translateMatrix);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get__debug(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UpdatePlaneShadowPosY obj = (UpdatePlaneShadowPosY)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _debug");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _debug on a nil value");
			}
		}

		// _debug is pushed the same way as the matrices, and its setter stores it as a Matrix4x4.
		LuaScriptMgr.PushValue(L, obj._debug);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set__rootTrans(System.IntPtr L)
	{
		// Setters use the same lookup and the same two error messages as the getters, so a failed
		// write names the member just as a failed read does.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UpdatePlaneShadowPosY obj = (UpdatePlaneShadowPosY)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _rootTrans");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _rootTrans on a nil value");
			}
		}

		// The new value is read from slot 3. A setter returns 0 because it pushes nothing back to
		// Lua.
		obj._rootTrans = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Transform));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set__matList(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UpdatePlaneShadowPosY obj = (UpdatePlaneShadowPosY)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _matList");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _matList on a nil value");
			}
		}

		// GetArrayObject converts the value at slot 3 into a Material array, which replaces the
		// whole _matList field instead of editing its elements.
		obj._matList = LuaScriptMgr.GetArrayObject<UnityEngine.Material>(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_shadowColor(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UpdatePlaneShadowPosY obj = (UpdatePlaneShadowPosY)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name shadowColor");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index shadowColor on a nil value");
			}
		}

		// GetColor builds the color from the Lua value at slot 3 and overwrites the field as a
		// whole.
		obj.shadowColor = LuaScriptMgr.GetColor(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_ratio(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UpdatePlaneShadowPosY obj = (UpdatePlaneShadowPosY)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name ratio");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index ratio on a nil value");
			}
		}

		// GetNumber yields a double and the cast narrows it to float. For example, 0.1 is stored
		// as 0.100000001490116.
		obj.ratio = (System.Single)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_xDir(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UpdatePlaneShadowPosY obj = (UpdatePlaneShadowPosY)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name xDir");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index xDir on a nil value");
			}
		}

		// Same narrowing as ratio: the double from Lua becomes the nearest float before it is
		// stored.
		obj.xDir = (System.Single)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_zDir(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UpdatePlaneShadowPosY obj = (UpdatePlaneShadowPosY)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name zDir");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index zDir on a nil value");
			}
		}

		obj.zDir = (System.Single)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_yPos(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UpdatePlaneShadowPosY obj = (UpdatePlaneShadowPosY)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name yPos");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index yPos on a nil value");
			}
		}

		obj.yPos = (System.Single)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set__shadowMatrix(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UpdatePlaneShadowPosY obj = (UpdatePlaneShadowPosY)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _shadowMatrix");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _shadowMatrix on a nil value");
			}
		}

		// GetNetObject returns an object, and the unboxing cast to Matrix4x4 throws if that object
		// is null or of another type. A script therefore cannot clear this field by assigning nil.
		obj._shadowMatrix = (UnityEngine.Matrix4x4)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.Matrix4x4));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set__translateMatrixInvers(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UpdatePlaneShadowPosY obj = (UpdatePlaneShadowPosY)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _translateMatrixInvers");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _translateMatrixInvers on a nil value");
			}
		}

		// Same unboxing rule as _shadowMatrix: the value at slot 3 must be a boxed Matrix4x4.
		obj._translateMatrixInvers = (UnityEngine.Matrix4x4)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.Matrix4x4));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set__translateMatrix(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UpdatePlaneShadowPosY obj = (UpdatePlaneShadowPosY)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _translateMatrix");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _translateMatrix on a nil value");
			}
		}

		// Same unboxing rule as the other matrix setters. The whole 4x4 value is replaced at once.
		obj._translateMatrix = (UnityEngine.Matrix4x4)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.Matrix4x4));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set__debug(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UpdatePlaneShadowPosY obj = (UpdatePlaneShadowPosY)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _debug");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _debug on a nil value");
			}
		}

		// _debug is also stored as a Matrix4x4, so the same unboxing rule applies to it.
		obj._debug = (UnityEngine.Matrix4x4)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.Matrix4x4));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Start(System.IntPtr L)
	{
		// Start takes only the receiver, so exactly one argument is required. CheckArgsCount
		// rejects any other count before the component is touched.
		LuaScriptMgr.CheckArgsCount(L, 1);
		// GetUnityObjectSelf unwraps the receiver at slot 1 as the component.
		UpdatePlaneShadowPosY obj = (UpdatePlaneShadowPosY)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UpdatePlaneShadowPosY");
		// Forwards the call to the component's own Start. Nothing is returned to Lua.
		obj.Start();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int PassDataToShader(System.IntPtr L)
	{
		// Two arguments are expected: the receiver at slot 1 and the Material at slot 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UpdatePlaneShadowPosY obj = (UpdatePlaneShadowPosY)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UpdatePlaneShadowPosY");
		// The Material at slot 2 is fetched as a UnityEngine.Object of type Material and cast
		// before the call.
		UnityEngine.Material arg0 = (UnityEngine.Material)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Material));
		obj.PassDataToShader(arg0);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Lua_Eq(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as casts turn anything that is not a UnityEngine.Object into null. Two such values
		// therefore compare equal, and such a value equals a Unity object only when that object
		// compares equal to null.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Uses UnityEngine.Object's == operator, which compares engine objects by reference and
		// treats a destroyed object as equal to null.
		bool o = obj1 == obj2;
		// The bool is the single result that Lua's == receives.
		LuaScriptMgr.Push(L, o);
		return 1;
	}

}
