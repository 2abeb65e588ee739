/// <summary>
/// Exposes a camera controller component to Lua by registering static callbacks that Lua invokes
/// with a raw state pointer. Register builds two tables, one of named methods and one of named
/// fields with a getter and setter each, and hands both to LuaScriptMgr.RegisterLib under the Lua
/// name "MainCameraController". Every callback reads its inputs from fixed Lua stack slots,
/// forwards them to the controller instance found in slot 1, pushes any result and returns how many
/// values it pushed. The field accessors turn a missing instance into a Lua error whose text
/// depends on whether slot 1 holds a table or something else. The method wrappers check the
/// argument count first, with the instance counted as one argument. Lua cannot construct a
/// controller: "New" always raises an error, and the only shared state is the cached type object
/// that GetClassType returns.
/// </summary>
public class MainCameraControllerWrap
{
	/// <summary>
	/// Must run against a Lua state before any script refers to "MainCameraController", because the
	/// methods and fields below exist in that state only once RegisterLib has received them. The
	/// two tables are built fresh on each call and passed along together with the C# type and
	/// MonoBehaviour, which is given as the base type of the Lua binding.
	/// </summary>
	public static void Register(System.IntPtr L)
	{
		// Each entry pairs the name Lua code uses with the static callback that serves it. Lua
		// scripts call these with colon syntax, e.g. cam:SetMoveSpeed(5), so the controller
		// arrives as argument 1 and the listed parameters follow from argument 2. "New",
		// "GetClassType" and "__eq" apply to the type rather than to one camera state. "__eq" is
		// the Lua metamethod name that Lua consults when == compares two such values.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("SetFreeControl", MainCameraControllerWrap.SetFreeControl),
			new LuaMethod("IsFreeControl", MainCameraControllerWrap.IsFreeControl),
			new LuaMethod("SetAutoFocusTarget", MainCameraControllerWrap.SetAutoFocusTarget),
			new LuaMethod("IsAutoFocusTarget", MainCameraControllerWrap.IsAutoFocusTarget),
			new LuaMethod("SetAutoMove", MainCameraControllerWrap.SetAutoMove),
			new LuaMethod("IsAutoMove", MainCameraControllerWrap.IsAutoMove),
			new LuaMethod("SetAutoRotate", MainCameraControllerWrap.SetAutoRotate),
			new LuaMethod("IsAutoRotate", MainCameraControllerWrap.IsAutoRotate),
			new LuaMethod("SetSmoothMove", MainCameraControllerWrap.SetSmoothMove),
			new LuaMethod("IsSmoothMove", MainCameraControllerWrap.IsSmoothMove),
			new LuaMethod("SetSmoothRotate", MainCameraControllerWrap.SetSmoothRotate),
			new LuaMethod("IsSmoothRotate", MainCameraControllerWrap.IsSmoothRotate),
			new LuaMethod("SetMoveSpeed", MainCameraControllerWrap.SetMoveSpeed),
			new LuaMethod("GetMoveSpeed", MainCameraControllerWrap.GetMoveSpeed),
			new LuaMethod("IsLerpMove", MainCameraControllerWrap.IsLerpMove),
			new LuaMethod("SetLerpMove", MainCameraControllerWrap.SetLerpMove),
			new LuaMethod("SetRotateSpeed", MainCameraControllerWrap.SetRotateSpeed),
			new LuaMethod("GetRotateSpeed", MainCameraControllerWrap.GetRotateSpeed),
			new LuaMethod("SetFocusTarget", MainCameraControllerWrap.SetFocusTarget),
			new LuaMethod("GetFocusTarget", MainCameraControllerWrap.GetFocusTarget),
			new LuaMethod("GetDistanceScale", MainCameraControllerWrap.GetDistanceScale),
			new LuaMethod("SetDistanceScale", MainCameraControllerWrap.SetDistanceScale),
			new LuaMethod("SetFocusPosition", MainCameraControllerWrap.SetFocusPosition),
			new LuaMethod("GetFocusPosition", MainCameraControllerWrap.GetFocusPosition),
			new LuaMethod("SetTargetPosition", MainCameraControllerWrap.SetTargetPosition),
			new LuaMethod("GetTargetPosition", MainCameraControllerWrap.GetTargetPosition),
			new LuaMethod("SetFocusDistance", MainCameraControllerWrap.SetFocusDistance),
			new LuaMethod("GetFocusDistance", MainCameraControllerWrap.GetFocusDistance),
			new LuaMethod("SetFocusOffset", MainCameraControllerWrap.SetFocusOffset),
			new LuaMethod("GetFocusOffset", MainCameraControllerWrap.GetFocusOffset),
			new LuaMethod("SetFieldOfView", MainCameraControllerWrap.SetFieldOfView),
			new LuaMethod("GetFieldOfView", MainCameraControllerWrap.GetFieldOfView),
			new LuaMethod("BeginPunch", MainCameraControllerWrap.BeginPunch),
			new LuaMethod("BeginShake", MainCameraControllerWrap.BeginShake),
			new LuaMethod("EndShake", MainCameraControllerWrap.EndShake),
			new LuaMethod("ScreenShot", MainCameraControllerWrap.ScreenShot),
			new LuaMethod("New", MainCameraControllerWrap._CreateMainCameraController),
			new LuaMethod("GetClassType", MainCameraControllerWrap.GetClassType),
			new LuaMethod("__eq", MainCameraControllerWrap.Lua_Eq)
		};
		// Each entry gives the Lua-visible name, spelled exactly like the C# field, with its
		// getter and setter, so reading cam._moveSpeed runs get__moveSpeed and assigning
		// cam._moveSpeed = 3 runs set__moveSpeed. A setter writes the field directly and does not
		// go through the matching Set method in the method table. Any extra work such a method
		// does is therefore skipped when a script assigns the field.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("_freeControl", MainCameraControllerWrap.get__freeControl, MainCameraControllerWrap.set__freeControl),
			new LuaField("_autoFocusTarget", MainCameraControllerWrap.get__autoFocusTarget, MainCameraControllerWrap.set__autoFocusTarget),
			new LuaField("_autoMove", MainCameraControllerWrap.get__autoMove, MainCameraControllerWrap.set__autoMove),
			new LuaField("_autoRotate", MainCameraControllerWrap.get__autoRotate, MainCameraControllerWrap.set__autoRotate),
			new LuaField("_smoothMove", MainCameraControllerWrap.get__smoothMove, MainCameraControllerWrap.set__smoothMove),
			new LuaField("_smoothRotate", MainCameraControllerWrap.get__smoothRotate, MainCameraControllerWrap.set__smoothRotate),
			new LuaField("_lerpMove", MainCameraControllerWrap.get__lerpMove, MainCameraControllerWrap.set__lerpMove),
			new LuaField("_moveSpeed", MainCameraControllerWrap.get__moveSpeed, MainCameraControllerWrap.set__moveSpeed),
			new LuaField("_rotateSpeed", MainCameraControllerWrap.get__rotateSpeed, MainCameraControllerWrap.set__rotateSpeed),
			new LuaField("_distanceScale", MainCameraControllerWrap.get__distanceScale, MainCameraControllerWrap.set__distanceScale),
			new LuaField("_curDistanceLen", MainCameraControllerWrap.get__curDistanceLen, MainCameraControllerWrap.set__curDistanceLen),
			new LuaField("_focusPosition", MainCameraControllerWrap.get__focusPosition, MainCameraControllerWrap.set__focusPosition),
			new LuaField("_focusDistance", MainCameraControllerWrap.get__focusDistance, MainCameraControllerWrap.set__focusDistance),
			new LuaField("_focusOffset", MainCameraControllerWrap.get__focusOffset, MainCameraControllerWrap.set__focusOffset),
			new LuaField("_curDistance", MainCameraControllerWrap.get__curDistance, MainCameraControllerWrap.set__curDistance),
			new LuaField("_targetPosition", MainCameraControllerWrap.get__targetPosition, MainCameraControllerWrap.set__targetPosition),
			new LuaField("_cameraInnerOffset", MainCameraControllerWrap.get__cameraInnerOffset, MainCameraControllerWrap.set__cameraInnerOffset),
			new LuaField("_cameraInnerAngle", MainCameraControllerWrap.get__cameraInnerAngle, MainCameraControllerWrap.set__cameraInnerAngle),
			new LuaField("_mainCamera", MainCameraControllerWrap.get__mainCamera, MainCameraControllerWrap.set__mainCamera),
			new LuaField("_focusTransform", MainCameraControllerWrap.get__focusTransform, MainCameraControllerWrap.set__focusTransform),
			new LuaField("_bottomTrans", MainCameraControllerWrap.get__bottomTrans, MainCameraControllerWrap.set__bottomTrans),
			new LuaField("_bottomOffsetY", MainCameraControllerWrap.get__bottomOffsetY, MainCameraControllerWrap.set__bottomOffsetY),
			new LuaField("_needAdjustCameraPos", MainCameraControllerWrap.get__needAdjustCameraPos, MainCameraControllerWrap.set__needAdjustCameraPos)
		};
		// The string passed here is the global name Lua scripts use, and the type passed with it
		// ties that name to MainCameraController objects.
		LuaScriptMgr.RegisterLib(L, "MainCameraController", typeof(MainCameraController), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	/// <summary>
	/// Bound to "New". It refuses construction, so a Lua script can work only with controller
	/// instances that are handed to it. luaL_error raises a Lua error and unwinds out of the
	/// callback, so under normal Lua semantics the return below is not reached. The return exists
	/// only because the callback signature requires an int.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateMainCameraController(System.IntPtr L)
	{
		LuaInterface.LuaDLL.luaL_error(L, "MainCameraController class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// Lets Lua code get the System.Type of the wrapped class, for example to pass it to APIs that
	/// look components up by type.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(System.IntPtr L)
	{
		// Pushes the cached classType field instead of calling typeof on each request; one value
		// goes back to Lua, hence the return of 1.
		LuaScriptMgr.Push(L, MainCameraControllerWrap.classType);
		return 1;
	}

	/// <summary>
	/// Serves reads of _freeControl. Like every field getter here, it is reached through indexing,
	/// so slot 1 holds the value being indexed and slot 2 the key. A getter needs only slot 1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get__freeControl(System.IntPtr L)
	{
		// Fetches the C# object behind whatever Lua value sits in slot 1, which can be a wrapped
		// controller, a table or nil.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		// The cast is done before the null test. A null stays null and falls into the error branch
		// below. A non-null object of some other type throws InvalidCastException here instead.
		MainCameraController mainCameraController = (MainCameraController)obj;
		// A null result means slot 1 was not a controller, so the getter chooses between two error
		// messages rather than reading a field.
		if (mainCameraController == null)
		{
			LuaInterface.LuaTypes lua_type = LuaInterface.LuaDLL.lua_type(L, 1);
			// A table in slot 1 means the lookup fell through to this accessor from a Lua table.
			// The error then reports an unknown member rather than a nil index, which is the
			// message Lua code indexing nil would expect.
			if (lua_type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _freeControl");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _freeControl on a nil value");
			}
		}
		// Reached only with a real instance, because both error branches raise a Lua error. The
		// bool becomes a Lua boolean, and the return value 1 tells Lua that one result was pushed.
		LuaScriptMgr.Push(L, mainCameraController._freeControl);
		return 1;
	}

	/// <summary>
	/// Same lookup and error pattern as get__freeControl, for the _autoFocusTarget flag.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get__autoFocusTarget(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MainCameraController mainCameraController = (MainCameraController)obj;
		if (mainCameraController == null)
		{
			LuaInterface.LuaTypes lua_type = LuaInterface.LuaDLL.lua_type(L, 1);
			if (lua_type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _autoFocusTarget");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _autoFocusTarget on a nil value");
			}
		}
		// Pushes the flag as a Lua boolean; one result.
		LuaScriptMgr.Push(L, mainCameraController._autoFocusTarget);
		return 1;
	}

	/// <summary>
	/// Reads _autoMove, with the same slot 1 check and two-way error message as the other getters.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get__autoMove(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MainCameraController mainCameraController = (MainCameraController)obj;
		if (mainCameraController == null)
		{
			LuaInterface.LuaTypes lua_type = LuaInterface.LuaDLL.lua_type(L, 1);
			if (lua_type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _autoMove");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _autoMove on a nil value");
			}
		}
		// Pushes the current _autoMove value; it returns 1 because exactly one value is left on
		// the stack.
		LuaScriptMgr.Push(L, mainCameraController._autoMove);
		return 1;
	}

	/// <summary>
	/// Getter for _autoRotate, using the same instance lookup and nil-or-table error choice.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get__autoRotate(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MainCameraController mainCameraController = (MainCameraController)obj;
		if (mainCameraController == null)
		{
			LuaInterface.LuaTypes lua_type = LuaInterface.LuaDLL.lua_type(L, 1);
			if (lua_type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _autoRotate");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _autoRotate on a nil value");
			}
		}
		LuaScriptMgr.Push(L, mainCameraController._autoRotate);
		return 1;
	}

	/// <summary>
	/// Getter for _smoothMove. Only the member name in the error text differs from the getters
	/// above.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get__smoothMove(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MainCameraController mainCameraController = (MainCameraController)obj;
		if (mainCameraController == null)
		{
			LuaInterface.LuaTypes lua_type = LuaInterface.LuaDLL.lua_type(L, 1);
			if (lua_type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _smoothMove");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _smoothMove on a nil value");
			}
		}
		LuaScriptMgr.Push(L, mainCameraController._smoothMove);
		return 1;
	}

	/// <summary>
	/// Getter for _smoothRotate, following the shared pattern of fetching slot 1, casting and
	/// reporting an error on null.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get__smoothRotate(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MainCameraController mainCameraController = (MainCameraController)obj;
		if (mainCameraController == null)
		{
			LuaInterface.LuaTypes lua_type = LuaInterface.LuaDLL.lua_type(L, 1);
			if (lua_type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _smoothRotate");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _smoothRotate on a nil value");
			}
		}
		LuaScriptMgr.Push(L, mainCameraController._smoothRotate);
		return 1;
	}

	/// <summary>
	/// Getter for _lerpMove. Lua code can also reach the same state through the IsLerpMove method
	/// wrapper.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get__lerpMove(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MainCameraController mainCameraController = (MainCameraController)obj;
		if (mainCameraController == null)
		{
			LuaInterface.LuaTypes lua_type = LuaInterface.LuaDLL.lua_type(L, 1);
			if (lua_type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _lerpMove");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _lerpMove on a nil value");
			}
		}
		LuaScriptMgr.Push(L, mainCameraController._lerpMove);
		return 1;
	}

	/// <summary>
	/// Getter for _moveSpeed. Unlike the flag getters it pushes a float, which reaches Lua as an
	/// ordinary number.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get__moveSpeed(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MainCameraController mainCameraController = (MainCameraController)obj;
		if (mainCameraController == null)
		{
			LuaInterface.LuaTypes lua_type = LuaInterface.LuaDLL.lua_type(L, 1);
			if (lua_type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _moveSpeed");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _moveSpeed on a nil value");
			}
		}
		// The float widens to a Lua number without loss, e.g. 2.5f arrives as 2.5.
		LuaScriptMgr.Push(L, mainCameraController._moveSpeed);
		return 1;
	}

	/// <summary>
	/// Getter for _rotateSpeed, a float pushed as a Lua number after the usual null handling.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get__rotateSpeed(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MainCameraController mainCameraController = (MainCameraController)obj;
		if (mainCameraController == null)
		{
			LuaInterface.LuaTypes lua_type = LuaInterface.LuaDLL.lua_type(L, 1);
			if (lua_type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _rotateSpeed");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _rotateSpeed on a nil value");
			}
		}
		LuaScriptMgr.Push(L, mainCameraController._rotateSpeed);
		return 1;
	}

	/// <summary>
	/// Getter for _distanceScale. GetDistanceScale in the method table reaches the value through
	/// the controller's method, while this accessor reads the raw field.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get__distanceScale(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MainCameraController mainCameraController = (MainCameraController)obj;
		if (mainCameraController == null)
		{
			LuaInterface.LuaTypes lua_type = LuaInterface.LuaDLL.lua_type(L, 1);
			if (lua_type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _distanceScale");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _distanceScale on a nil value");
			}
		}
		LuaScriptMgr.Push(L, mainCameraController._distanceScale);
		return 1;
	}

	/// <summary>
	/// Getter for _curDistanceLen, a float field; same instance lookup and error wording as the
	/// others.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get__curDistanceLen(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MainCameraController mainCameraController = (MainCameraController)obj;
		if (mainCameraController == null)
		{
			LuaInterface.LuaTypes lua_type = LuaInterface.LuaDLL.lua_type(L, 1);
			if (lua_type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _curDistanceLen");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _curDistanceLen on a nil value");
			}
		}
		LuaScriptMgr.Push(L, mainCameraController._curDistanceLen);
		return 1;
	}

	/// <summary>
	/// Getter for _focusPosition. The Vector3 is pushed through LuaScriptMgr's Vector3 overload, so
	/// Lua receives a vector value rather than a wrapped object.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get__focusPosition(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MainCameraController mainCameraController = (MainCameraController)obj;
		if (mainCameraController == null)
		{
			LuaInterface.LuaTypes lua_type = LuaInterface.LuaDLL.lua_type(L, 1);
			if (lua_type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _focusPosition");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _focusPosition on a nil value");
			}
		}
		LuaScriptMgr.Push(L, mainCameraController._focusPosition);
		return 1;
	}

	/// <summary>
	/// Getter for _focusDistance. It is a Vector3 here even though its name reads like a length,
	/// and it is pushed like the other vectors.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get__focusDistance(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MainCameraController mainCameraController = (MainCameraController)obj;
		if (mainCameraController == null)
		{
			LuaInterface.LuaTypes lua_type = LuaInterface.LuaDLL.lua_type(L, 1);
			if (lua_type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _focusDistance");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _focusDistance on a nil value");
			}
		}
		LuaScriptMgr.Push(L, mainCameraController._focusDistance);
		return 1;
	}

	/// <summary>
	/// Getter for _focusOffset, pushed as a Vector3 after the shared null check.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get__focusOffset(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MainCameraController mainCameraController = (MainCameraController)obj;
		if (mainCameraController == null)
		{
			LuaInterface.LuaTypes lua_type = LuaInterface.LuaDLL.lua_type(L, 1);
			if (lua_type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _focusOffset");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _focusOffset on a nil value");
			}
		}
		LuaScriptMgr.Push(L, mainCameraController._focusOffset);
		return 1;
	}

	/// <summary>
	/// Getter for _curDistance. Its type is Vector3, unlike the float _curDistanceLen registered
	/// next to it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get__curDistance(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MainCameraController mainCameraController = (MainCameraController)obj;
		if (mainCameraController == null)
		{
			LuaInterface.LuaTypes lua_type = LuaInterface.LuaDLL.lua_type(L, 1);
			if (lua_type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _curDistance");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _curDistance on a nil value");
			}
		}
		LuaScriptMgr.Push(L, mainCameraController._curDistance);
		return 1;
	}

	/// <summary>
	/// Getter for _targetPosition; vector push, one result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get__targetPosition(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MainCameraController mainCameraController = (MainCameraController)obj;
		if (mainCameraController == null)
		{
			LuaInterface.LuaTypes lua_type = LuaInterface.LuaDLL.lua_type(L, 1);
			if (lua_type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _targetPosition");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _targetPosition on a nil value");
			}
		}
		LuaScriptMgr.Push(L, mainCameraController._targetPosition);
		return 1;
	}

	/// <summary>
	/// Getter for _cameraInnerOffset, a Vector3 field; same error text pattern with this member's
	/// name.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get__cameraInnerOffset(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MainCameraController mainCameraController = (MainCameraController)obj;
		if (mainCameraController == null)
		{
			LuaInterface.LuaTypes lua_type = LuaInterface.LuaDLL.lua_type(L, 1);
			if (lua_type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _cameraInnerOffset");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _cameraInnerOffset on a nil value");
			}
		}
		LuaScriptMgr.Push(L, mainCameraController._cameraInnerOffset);
		return 1;
	}

	/// <summary>
	/// Getter for _cameraInnerAngle. It is stored and pushed as a Vector3, as are the other vector
	/// fields.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get__cameraInnerAngle(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MainCameraController mainCameraController = (MainCameraController)obj;
		if (mainCameraController == null)
		{
			LuaInterface.LuaTypes lua_type = LuaInterface.LuaDLL.lua_type(L, 1);
			if (lua_type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _cameraInnerAngle");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _cameraInnerAngle on a nil value");
			}
		}
		LuaScriptMgr.Push(L, mainCameraController._cameraInnerAngle);
		return 1;
	}

	/// <summary>
	/// Getter for _mainCamera. It returns a component reference rather than a value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get__mainCamera(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MainCameraController mainCameraController = (MainCameraController)obj;
		if (mainCameraController == null)
		{
			LuaInterface.LuaTypes lua_type = LuaInterface.LuaDLL.lua_type(L, 1);
			if (lua_type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _mainCamera");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _mainCamera on a nil value");
			}
		}
		// The cast to UnityEngine.Object selects the Push overload for Unity objects instead of a
		// more general one. C# picks the overload from the static type of the argument.
		LuaScriptMgr.Push(L, (UnityEngine.Object)mainCameraController._mainCamera);
		return 1;
	}

	/// <summary>
	/// Getter for _focusTransform, a Transform reference pushed through the Unity object overload.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get__focusTransform(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MainCameraController mainCameraController = (MainCameraController)obj;
		if (mainCameraController == null)
		{
			LuaInterface.LuaTypes lua_type = LuaInterface.LuaDLL.lua_type(L, 1);
			if (lua_type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _focusTransform");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _focusTransform on a nil value");
			}
		}
		// Same explicit cast as in get__mainCamera, so the Transform goes through the
		// UnityEngine.Object push path.
		LuaScriptMgr.Push(L, (UnityEngine.Object)mainCameraController._focusTransform);
		return 1;
	}

	/// <summary>
	/// Getter for _bottomTrans, another Transform reference, with the same casting reason.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get__bottomTrans(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MainCameraController mainCameraController = (MainCameraController)obj;
		if (mainCameraController == null)
		{
			LuaInterface.LuaTypes lua_type = LuaInterface.LuaDLL.lua_type(L, 1);
			if (lua_type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _bottomTrans");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _bottomTrans on a nil value");
			}
		}
		LuaScriptMgr.Push(L, (UnityEngine.Object)mainCameraController._bottomTrans);
		return 1;
	}

	/// <summary>
	/// Getter for _bottomOffsetY, a float pushed as a Lua number.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get__bottomOffsetY(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MainCameraController mainCameraController = (MainCameraController)obj;
		if (mainCameraController == null)
		{
			LuaInterface.LuaTypes lua_type = LuaInterface.LuaDLL.lua_type(L, 1);
			if (lua_type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _bottomOffsetY");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _bottomOffsetY on a nil value");
			}
		}
		LuaScriptMgr.Push(L, mainCameraController._bottomOffsetY);
		return 1;
	}

	/// <summary>
	/// Getter for _needAdjustCameraPos, the last registered field, pushed as a Lua boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get__needAdjustCameraPos(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MainCameraController mainCameraController = (MainCameraController)obj;
		if (mainCameraController == null)
		{
			LuaInterface.LuaTypes lua_type = LuaInterface.LuaDLL.lua_type(L, 1);
			if (lua_type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _needAdjustCameraPos");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _needAdjustCameraPos on a nil value");
			}
		}
		LuaScriptMgr.Push(L, mainCameraController._needAdjustCameraPos);
		return 1;
	}

	/// <summary>
	/// Serves assignments to _freeControl. Field assignment goes through Lua's new-index path,
	/// which passes the object, the key and the new value, so the value sits in slot 3 and the key
	/// occupies slot 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set__freeControl(System.IntPtr L)
	{
		// Slot 1 is resolved and checked exactly as in the getters, so writing to nil or to an
		// unrelated table fails with the same messages.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MainCameraController mainCameraController = (MainCameraController)obj;
		if (mainCameraController == null)
		{
			LuaInterface.LuaTypes lua_type = LuaInterface.LuaDLL.lua_type(L, 1);
			if (lua_type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _freeControl");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _freeControl on a nil value");
			}
		}
		// GetBoolean reads slot 3. The setter pushes nothing, so it returns 0 results to Lua.
		mainCameraController._freeControl = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for _autoFocusTarget; the new flag comes from slot 3 after the shared instance check.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set__autoFocusTarget(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MainCameraController mainCameraController = (MainCameraController)obj;
		if (mainCameraController == null)
		{
			LuaInterface.LuaTypes lua_type = LuaInterface.LuaDLL.lua_type(L, 1);
			if (lua_type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _autoFocusTarget");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _autoFocusTarget on a nil value");
			}
		}
		// Direct field write; SetAutoFocusTarget is not called.
		mainCameraController._autoFocusTarget = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for _autoMove. The value is read from slot 3 because slot 2 holds the key string.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set__autoMove(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MainCameraController mainCameraController = (MainCameraController)obj;
		if (mainCameraController == null)
		{
			LuaInterface.LuaTypes lua_type = LuaInterface.LuaDLL.lua_type(L, 1);
			if (lua_type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _autoMove");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _autoMove on a nil value");
			}
		}
		mainCameraController._autoMove = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for _autoRotate, same shape: the instance from slot 1 and a boolean from slot 3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set__autoRotate(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MainCameraController mainCameraController = (MainCameraController)obj;
		if (mainCameraController == null)
		{
			LuaInterface.LuaTypes lua_type = LuaInterface.LuaDLL.lua_type(L, 1);
			if (lua_type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _autoRotate");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _autoRotate on a nil value");
			}
		}
		mainCameraController._autoRotate = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for _smoothMove; the error wording matches the getter for the same name.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set__smoothMove(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MainCameraController mainCameraController = (MainCameraController)obj;
		if (mainCameraController == null)
		{
			LuaInterface.LuaTypes lua_type = LuaInterface.LuaDLL.lua_type(L, 1);
			if (lua_type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _smoothMove");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _smoothMove on a nil value");
			}
		}
		mainCameraController._smoothMove = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for _smoothRotate; it writes the field and returns no values.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set__smoothRotate(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MainCameraController mainCameraController = (MainCameraController)obj;
		if (mainCameraController == null)
		{
			LuaInterface.LuaTypes lua_type = LuaInterface.LuaDLL.lua_type(L, 1);
			if (lua_type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _smoothRotate");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _smoothRotate on a nil value");
			}
		}
		mainCameraController._smoothRotate = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for _lerpMove. Assigning here and calling SetLerpMove are two separate routes to the
	/// same state.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set__lerpMove(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MainCameraController mainCameraController = (MainCameraController)obj;
		if (mainCameraController == null)
		{
			LuaInterface.LuaTypes lua_type = LuaInterface.LuaDLL.lua_type(L, 1);
			if (lua_type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _lerpMove");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _lerpMove on a nil value");
			}
		}
		mainCameraController._lerpMove = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for _moveSpeed, read as a number from slot 3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set__moveSpeed(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MainCameraController mainCameraController = (MainCameraController)obj;
		if (mainCameraController == null)
		{
			LuaInterface.LuaTypes lua_type = LuaInterface.LuaDLL.lua_type(L, 1);
			if (lua_type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _moveSpeed");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _moveSpeed on a nil value");
			}
		}
		// GetNumber yields a double that is narrowed to float. For example, 0.1 from Lua is stored
		// as about 0.100000001, and magnitudes beyond the float range become infinity.
		mainCameraController._moveSpeed = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for _rotateSpeed, with the same double-to-float narrowing as _moveSpeed.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set__rotateSpeed(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MainCameraController mainCameraController = (MainCameraController)obj;
		if (mainCameraController == null)
		{
			LuaInterface.LuaTypes lua_type = LuaInterface.LuaDLL.lua_type(L, 1);
			if (lua_type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _rotateSpeed");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _rotateSpeed on a nil value");
			}
		}
		mainCameraController._rotateSpeed = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for _distanceScale. It stores the narrowed number directly instead of going through
	/// SetDistanceScale.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set__distanceScale(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MainCameraController mainCameraController = (MainCameraController)obj;
		if (mainCameraController == null)
		{
			LuaInterface.LuaTypes lua_type = LuaInterface.LuaDLL.lua_type(L, 1);
			if (lua_type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _distanceScale");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _distanceScale on a nil value");
			}
		}
		mainCameraController._distanceScale = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for _curDistanceLen, a float field assigned from slot 3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set__curDistanceLen(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MainCameraController mainCameraController = (MainCameraController)obj;
		if (mainCameraController == null)
		{
			LuaInterface.LuaTypes lua_type = LuaInterface.LuaDLL.lua_type(L, 1);
			if (lua_type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _curDistanceLen");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _curDistanceLen on a nil value");
			}
		}
		mainCameraController._curDistanceLen = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for _focusPosition. GetVector3 converts the Lua vector in slot 3 into a
	/// UnityEngine.Vector3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set__focusPosition(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MainCameraController mainCameraController = (MainCameraController)obj;
		if (mainCameraController == null)
		{
			LuaInterface.LuaTypes lua_type = LuaInterface.LuaDLL.lua_type(L, 1);
			if (lua_type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _focusPosition");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _focusPosition on a nil value");
			}
		}
		mainCameraController._focusPosition = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for _focusDistance; slot 3 must hold a vector, because the field is a Vector3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set__focusDistance(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MainCameraController mainCameraController = (MainCameraController)obj;
		if (mainCameraController == null)
		{
			LuaInterface.LuaTypes lua_type = LuaInterface.LuaDLL.lua_type(L, 1);
			if (lua_type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _focusDistance");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _focusDistance on a nil value");
			}
		}
		mainCameraController._focusDistance = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for _focusOffset, assigned from the vector in slot 3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set__focusOffset(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MainCameraController mainCameraController = (MainCameraController)obj;
		if (mainCameraController == null)
		{
			LuaInterface.LuaTypes lua_type = LuaInterface.LuaDLL.lua_type(L, 1);
			if (lua_type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _focusOffset");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _focusOffset on a nil value");
			}
		}
		mainCameraController._focusOffset = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for _curDistance, a Vector3 field, not to be confused with the float _curDistanceLen.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set__curDistance(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MainCameraController mainCameraController = (MainCameraController)obj;
		if (mainCameraController == null)
		{
			LuaInterface.LuaTypes lua_type = LuaInterface.LuaDLL.lua_type(L, 1);
			if (lua_type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _curDistance");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _curDistance on a nil value");
			}
		}
		mainCameraController._curDistance = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for _targetPosition. It writes the raw field, while SetTargetPosition in the method
	/// table goes through the controller.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set__targetPosition(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MainCameraController mainCameraController = (MainCameraController)obj;
		if (mainCameraController == null)
		{
			LuaInterface.LuaTypes lua_type = LuaInterface.LuaDLL.lua_type(L, 1);
			if (lua_type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _targetPosition");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _targetPosition on a nil value");
			}
		}
		mainCameraController._targetPosition = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for _cameraInnerOffset, taking a vector from slot 3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set__cameraInnerOffset(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MainCameraController mainCameraController = (MainCameraController)obj;
		if (mainCameraController == null)
		{
			LuaInterface.LuaTypes lua_type = LuaInterface.LuaDLL.lua_type(L, 1);
			if (lua_type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _cameraInnerOffset");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _cameraInnerOffset on a nil value");
			}
		}
		mainCameraController._cameraInnerOffset = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for _cameraInnerAngle, also converted with GetVector3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set__cameraInnerAngle(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MainCameraController mainCameraController = (MainCameraController)obj;
		if (mainCameraController == null)
		{
			LuaInterface.LuaTypes lua_type = LuaInterface.LuaDLL.lua_type(L, 1);
			if (lua_type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _cameraInnerAngle");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _cameraInnerAngle on a nil value");
			}
		}
		mainCameraController._cameraInnerAngle = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for _mainCamera. The value in slot 3 must be a Unity object of the requested type.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set__mainCamera(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MainCameraController mainCameraController = (MainCameraController)obj;
		if (mainCameraController == null)
		{
			LuaInterface.LuaTypes lua_type = LuaInterface.LuaDLL.lua_type(L, 1);
			if (lua_type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _mainCamera");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _mainCamera on a nil value");
			}
		}
		// The Type argument tells GetUnityObject what to expect in slot 3; the result is then cast
		// to Camera for the field.
		mainCameraController._mainCamera = (UnityEngine.Camera)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Camera));
		return 0;
	}

	/// <summary>
	/// Setter for _focusTransform. The type is checked against Transform, and the field is written
	/// without calling SetFocusTarget.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set__focusTransform(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MainCameraController mainCameraController = (MainCameraController)obj;
		if (mainCameraController == null)
		{
			LuaInterface.LuaTypes lua_type = LuaInterface.LuaDLL.lua_type(L, 1);
			if (lua_type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _focusTransform");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _focusTransform on a nil value");
			}
		}
		mainCameraController._focusTransform = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Transform));
		return 0;
	}

	/// <summary>
	/// Setter for _bottomTrans, resolved as a Transform from slot 3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set__bottomTrans(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MainCameraController mainCameraController = (MainCameraController)obj;
		if (mainCameraController == null)
		{
			LuaInterface.LuaTypes lua_type = LuaInterface.LuaDLL.lua_type(L, 1);
			if (lua_type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _bottomTrans");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _bottomTrans on a nil value");
			}
		}
		mainCameraController._bottomTrans = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Transform));
		return 0;
	}

	/// <summary>
	/// Setter for _bottomOffsetY, narrowed from a Lua number to float.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set__bottomOffsetY(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MainCameraController mainCameraController = (MainCameraController)obj;
		if (mainCameraController == null)
		{
			LuaInterface.LuaTypes lua_type = LuaInterface.LuaDLL.lua_type(L, 1);
			if (lua_type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _bottomOffsetY");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _bottomOffsetY on a nil value");
			}
		}
		mainCameraController._bottomOffsetY = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for _needAdjustCameraPos, a boolean taken from slot 3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set__needAdjustCameraPos(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MainCameraController mainCameraController = (MainCameraController)obj;
		if (mainCameraController == null)
		{
			LuaInterface.LuaTypes lua_type = LuaInterface.LuaDLL.lua_type(L, 1);
			if (lua_type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _needAdjustCameraPos");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _needAdjustCameraPos on a nil value");
			}
		}
		mainCameraController._needAdjustCameraPos = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Method wrapper for cam:SetFreeControl(flag). The expected count of 2 covers the implicit
	/// self plus the flag, so calling with dot syntax and no self would fail the count check.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetFreeControl(System.IntPtr L)
	{
		// The count check comes first, so a call with too few or too many arguments fails before
		// any slot is read.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// GetUnityObjectSelf resolves the instance from slot 1. The class name string is passed
		// along for use when slot 1 is not a valid controller.
		MainCameraController mainCameraController = (MainCameraController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MainCameraController");
		bool boolean = LuaScriptMgr.GetBoolean(L, 2);
		// Only the controller method runs; no value is pushed, so the wrapper reports 0 results.
		mainCameraController.SetFreeControl(boolean);
		return 0;
	}

	/// <summary>
	/// Wrapper for cam:IsFreeControl(). It takes only self, hence a count of 1, and it returns one
	/// boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int IsFreeControl(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MainCameraController mainCameraController = (MainCameraController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MainCameraController");
		bool b = mainCameraController.IsFreeControl();
		LuaScriptMgr.Push(L, b);
		return 1;
	}

	/// <summary>
	/// Wrapper for cam:SetAutoFocusTarget(flag): self plus one boolean, which makes two arguments.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetAutoFocusTarget(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCameraController mainCameraController = (MainCameraController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MainCameraController");
		bool boolean = LuaScriptMgr.GetBoolean(L, 2);
		mainCameraController.SetAutoFocusTarget(boolean);
		return 0;
	}

	/// <summary>
	/// Wrapper for cam:IsAutoFocusTarget(); it pushes the method's answer as one boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int IsAutoFocusTarget(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MainCameraController mainCameraController = (MainCameraController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MainCameraController");
		bool b = mainCameraController.IsAutoFocusTarget();
		LuaScriptMgr.Push(L, b);
		return 1;
	}

	/// <summary>
	/// Wrapper for cam:SetAutoMove(flag). The flag is read from slot 2, because method calls carry
	/// no key slot, unlike the field setters.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetAutoMove(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCameraController mainCameraController = (MainCameraController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MainCameraController");
		bool boolean = LuaScriptMgr.GetBoolean(L, 2);
		mainCameraController.SetAutoMove(boolean);
		return 0;
	}

	/// <summary>
	/// Wrapper for cam:IsAutoMove(), which returns one boolean result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int IsAutoMove(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MainCameraController mainCameraController = (MainCameraController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MainCameraController");
		bool b = mainCameraController.IsAutoMove();
		LuaScriptMgr.Push(L, b);
		return 1;
	}

	/// <summary>
	/// Wrapper for cam:SetAutoRotate(flag), taking exactly two arguments.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetAutoRotate(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCameraController mainCameraController = (MainCameraController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MainCameraController");
		bool boolean = LuaScriptMgr.GetBoolean(L, 2);
		mainCameraController.SetAutoRotate(boolean);
		return 0;
	}

	/// <summary>
	/// Wrapper for cam:IsAutoRotate(); one argument in, one boolean out.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int IsAutoRotate(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MainCameraController mainCameraController = (MainCameraController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MainCameraController");
		bool b = mainCameraController.IsAutoRotate();
		LuaScriptMgr.Push(L, b);
		return 1;
	}

	/// <summary>
	/// Wrapper for cam:SetSmoothMove(flag), which forwards the boolean from slot 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetSmoothMove(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCameraController mainCameraController = (MainCameraController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MainCameraController");
		bool boolean = LuaScriptMgr.GetBoolean(L, 2);
		mainCameraController.SetSmoothMove(boolean);
		return 0;
	}

	/// <summary>
	/// Wrapper for cam:IsSmoothMove(), which pushes the result of the controller query.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int IsSmoothMove(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MainCameraController mainCameraController = (MainCameraController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MainCameraController");
		bool b = mainCameraController.IsSmoothMove();
		LuaScriptMgr.Push(L, b);
		return 1;
	}

	/// <summary>
	/// Wrapper for cam:SetSmoothRotate(flag), a two-argument call with no results.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetSmoothRotate(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCameraController mainCameraController = (MainCameraController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MainCameraController");
		bool boolean = LuaScriptMgr.GetBoolean(L, 2);
		mainCameraController.SetSmoothRotate(boolean);
		return 0;
	}

	/// <summary>
	/// Wrapper for cam:IsSmoothRotate(), which returns one boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int IsSmoothRotate(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MainCameraController mainCameraController = (MainCameraController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MainCameraController");
		bool b = mainCameraController.IsSmoothRotate();
		LuaScriptMgr.Push(L, b);
		return 1;
	}

	/// <summary>
	/// Wrapper for cam:SetMoveSpeed(speed). The speed goes through the controller method, unlike a
	/// direct write to _moveSpeed.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetMoveSpeed(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCameraController mainCameraController = (MainCameraController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MainCameraController");
		// The double from Lua is narrowed to float here, just as the field setters narrow their
		// numbers.
		float moveSpeed = (float)LuaScriptMgr.GetNumber(L, 2);
		mainCameraController.SetMoveSpeed(moveSpeed);
		return 0;
	}

	/// <summary>
	/// Wrapper for cam:GetMoveSpeed(). The float returned by the method is pushed as one Lua
	/// number.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetMoveSpeed(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MainCameraController mainCameraController = (MainCameraController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MainCameraController");
		float moveSpeed = mainCameraController.GetMoveSpeed();
		LuaScriptMgr.Push(L, moveSpeed);
		return 1;
	}

	/// <summary>
	/// Wrapper for cam:IsLerpMove(). It is registered before SetLerpMove, and the order of the
	/// table has no effect on lookup.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int IsLerpMove(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MainCameraController mainCameraController = (MainCameraController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MainCameraController");
		bool b = mainCameraController.IsLerpMove();
		LuaScriptMgr.Push(L, b);
		return 1;
	}

	/// <summary>
	/// Wrapper for cam:SetLerpMove(flag); self plus one boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetLerpMove(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCameraController mainCameraController = (MainCameraController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MainCameraController");
		bool boolean = LuaScriptMgr.GetBoolean(L, 2);
		mainCameraController.SetLerpMove(boolean);
		return 0;
	}

	/// <summary>
	/// Wrapper for cam:SetRotateSpeed(speed), with the speed narrowed from double to float.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetRotateSpeed(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCameraController mainCameraController = (MainCameraController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MainCameraController");
		float rotateSpeed = (float)LuaScriptMgr.GetNumber(L, 2);
		mainCameraController.SetRotateSpeed(rotateSpeed);
		return 0;
	}

	/// <summary>
	/// Wrapper for cam:GetRotateSpeed(), which returns one number.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetRotateSpeed(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MainCameraController mainCameraController = (MainCameraController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MainCameraController");
		float rotateSpeed = mainCameraController.GetRotateSpeed();
		LuaScriptMgr.Push(L, rotateSpeed);
		return 1;
	}

	/// <summary>
	/// Wrapper for cam:SetFocusTarget(transform). GetUnityObject checks slot 2 against Transform
	/// before the cast.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetFocusTarget(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCameraController mainCameraController = (MainCameraController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MainCameraController");
		UnityEngine.Transform focusTarget_ = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Transform));
		mainCameraController.SetFocusTarget(focusTarget_);
		return 0;
	}

	/// <summary>
	/// Wrapper for cam:GetFocusTarget(). The returned Transform is cast to UnityEngine.Object so
	/// that the Unity object Push overload is chosen.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetFocusTarget(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MainCameraController mainCameraController = (MainCameraController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MainCameraController");
		UnityEngine.Transform focusTarget = mainCameraController.GetFocusTarget();
		LuaScriptMgr.Push(L, (UnityEngine.Object)focusTarget);
		return 1;
	}

	/// <summary>
	/// Wrapper for cam:GetDistanceScale(); one argument, one numeric result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetDistanceScale(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MainCameraController mainCameraController = (MainCameraController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MainCameraController");
		float distanceScale = mainCameraController.GetDistanceScale();
		LuaScriptMgr.Push(L, distanceScale);
		return 1;
	}

	/// <summary>
	/// Wrapper for cam:SetDistanceScale(scale); the Lua number is narrowed to float.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetDistanceScale(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCameraController mainCameraController = (MainCameraController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MainCameraController");
		float distanceScale = (float)LuaScriptMgr.GetNumber(L, 2);
		mainCameraController.SetDistanceScale(distanceScale);
		return 0;
	}

	/// <summary>
	/// Wrapper for cam:SetFocusPosition(vec), which converts slot 2 with GetVector3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetFocusPosition(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCameraController mainCameraController = (MainCameraController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MainCameraController");
		UnityEngine.Vector3 focusPosition_ = LuaScriptMgr.GetVector3(L, 2);
		mainCameraController.SetFocusPosition(focusPosition_);
		return 0;
	}

	/// <summary>
	/// Wrapper for cam:GetFocusPosition(), which pushes the Vector3 the method returns.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetFocusPosition(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MainCameraController mainCameraController = (MainCameraController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MainCameraController");
		UnityEngine.Vector3 focusPosition = mainCameraController.GetFocusPosition();
		LuaScriptMgr.Push(L, focusPosition);
		return 1;
	}

	/// <summary>
	/// Wrapper for cam:SetTargetPosition(vec), taking self and one vector.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetTargetPosition(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCameraController mainCameraController = (MainCameraController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MainCameraController");
		UnityEngine.Vector3 targetPosition_ = LuaScriptMgr.GetVector3(L, 2);
		mainCameraController.SetTargetPosition(targetPosition_);
		return 0;
	}

	/// <summary>
	/// Wrapper for cam:GetTargetPosition(), which returns one vector.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetTargetPosition(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MainCameraController mainCameraController = (MainCameraController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MainCameraController");
		UnityEngine.Vector3 targetPosition = mainCameraController.GetTargetPosition();
		LuaScriptMgr.Push(L, targetPosition);
		return 1;
	}

	/// <summary>
	/// Wrapper for cam:SetFocusDistance(vec). The argument is a Vector3, matching the
	/// _focusDistance field type.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetFocusDistance(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCameraController mainCameraController = (MainCameraController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MainCameraController");
		UnityEngine.Vector3 focusDistance_ = LuaScriptMgr.GetVector3(L, 2);
		mainCameraController.SetFocusDistance(focusDistance_);
		return 0;
	}

	/// <summary>
	/// Wrapper for cam:GetFocusDistance(), whose result is pushed as a vector.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetFocusDistance(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MainCameraController mainCameraController = (MainCameraController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MainCameraController");
		UnityEngine.Vector3 focusDistance = mainCameraController.GetFocusDistance();
		LuaScriptMgr.Push(L, focusDistance);
		return 1;
	}

	/// <summary>
	/// Wrapper for cam:SetFocusOffset(vec); two arguments and no results.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetFocusOffset(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCameraController mainCameraController = (MainCameraController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MainCameraController");
		UnityEngine.Vector3 focusOffset = LuaScriptMgr.GetVector3(L, 2);
		mainCameraController.SetFocusOffset(focusOffset);
		return 0;
	}

	/// <summary>
	/// Wrapper for cam:GetFocusOffset(), which returns one vector.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetFocusOffset(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MainCameraController mainCameraController = (MainCameraController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MainCameraController");
		UnityEngine.Vector3 focusOffset = mainCameraController.GetFocusOffset();
		LuaScriptMgr.Push(L, focusOffset);
		return 1;
	}

	/// <summary>
	/// Wrapper for cam:SetFieldOfView(value). The number is narrowed to float and passed as the
	/// single parameter.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetFieldOfView(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCameraController mainCameraController = (MainCameraController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MainCameraController");
		float fieldOfViewTarget = (float)LuaScriptMgr.GetNumber(L, 2);
		mainCameraController.SetFieldOfView(fieldOfViewTarget);
		return 0;
	}

	/// <summary>
	/// Wrapper for cam:GetFieldOfView(), which returns the method's float as one Lua number.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetFieldOfView(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MainCameraController mainCameraController = (MainCameraController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MainCameraController");
		float fieldOfView = mainCameraController.GetFieldOfView();
		LuaScriptMgr.Push(L, fieldOfView);
		return 1;
	}

	/// <summary>
	/// Wrapper for cam:BeginPunch(vec, interval). The count of 3 is self, then a vector in slot 2,
	/// then a number in slot 3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int BeginPunch(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		MainCameraController mainCameraController = (MainCameraController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MainCameraController");
		// The local keeps the name zero_ but simply holds whatever vector the caller passed in
		// slot 2.
		UnityEngine.Vector3 zero_ = LuaScriptMgr.GetVector3(L, 2);
		float interval_ = (float)LuaScriptMgr.GetNumber(L, 3);
		mainCameraController.BeginPunch(zero_, interval_);
		return 0;
	}

	/// <summary>
	/// Wrapper for cam:BeginShake(duration, x, y, z, interval). It needs exactly six values, self
	/// plus five numbers, each narrowed to float. For example, cam:BeginShake(0.5, 1, 1, 0, 0.05)
	/// fills slots 2 through 6 in that order.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int BeginShake(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 6);
		MainCameraController mainCameraController = (MainCameraController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MainCameraController");
		// The slot order must match the parameter order of BeginShake below. Swapping two reads
		// would silently exchange values, because all five are plain numbers.
		float duration_ = (float)LuaScriptMgr.GetNumber(L, 2);
		float xIntensity_ = (float)LuaScriptMgr.GetNumber(L, 3);
		float yIntensity_ = (float)LuaScriptMgr.GetNumber(L, 4);
		float zIntensity_ = (float)LuaScriptMgr.GetNumber(L, 5);
		float interval_ = (float)LuaScriptMgr.GetNumber(L, 6);
		mainCameraController.BeginShake(duration_, xIntensity_, yIntensity_, zIntensity_, interval_);
		return 0;
	}

	/// <summary>
	/// Wrapper for cam:EndShake(); self only, no results.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int EndShake(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MainCameraController mainCameraController = (MainCameraController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MainCameraController");
		mainCameraController.EndShake();
		return 0;
	}

	/// <summary>
	/// Wrapper for cam:ScreenShot(callback). Slot 2 must hold a Lua function, which is wrapped as a
	/// LuaFunction and handed to the controller.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ScreenShot(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCameraController mainCameraController = (MainCameraController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MainCameraController");
		// The LuaFunction object carries the Lua callback into C#, so the controller can invoke it
		// later without access to this stack.
		LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
		mainCameraController.ScreenShot(func);
		return 0;
	}

	/// <summary>
	/// Bound to "__eq". Lua uses it when == compares two values that share this metamethod. It
	/// returns one boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Lua_Eq(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as cast gives null for any value that is not a UnityEngine.Object, rather than
		// throwing as the casts in the field accessors do.
		UnityEngine.Object left = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object right = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// This is UnityEngine.Object's overloaded ==. It compares the referenced Unity objects and
		// treats a destroyed object as equal to null.
		bool b = left == right;
		LuaScriptMgr.Push(L, b);
		return 1;
	}

	/// <summary>
	/// Cached once per process and pushed by GetClassType, so every call returns the same Type
	/// instance.
	/// </summary>
	private static System.Type classType = typeof(MainCameraController);
}
