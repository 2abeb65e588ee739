/// <summary>
/// Binding for LiteNavMeshAngent: its public fields and properties as Lua fields, and its path
/// methods called with ':'.
/// </summary>
public class LiteNavMeshAngentWrap
{
	/// <summary>
	/// Registers the agent table with SetDestination, ResetPath and AppendPath, plus the New,
	/// GetClassType and __eq entries. It also registers eleven fields, each paired with a getter
	/// and a setter, and passes MonoBehaviour as the base type.
	/// </summary>
	public static void Register(System.IntPtr L) {
		LuaScriptMgr.RegisterLib(L, "LiteNavMeshAngent", typeof(LiteNavMeshAngent), new LuaMethod[] {
			new LuaMethod("SetDestination", SetDestination),
			new LuaMethod("ResetPath", ResetPath),
			new LuaMethod("AppendPath", AppendPath),
			new LuaMethod("New", _CreateLiteNavMeshAngent),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		}, new LuaField[] {
			new LuaField("areaMask", get_areaMask, set_areaMask),
			new LuaField("acceleration", get_acceleration, set_acceleration),
			new LuaField("angularSpeed", get_angularSpeed, set_angularSpeed),
			new LuaField("radius", get_radius, set_radius),
			new LuaField("isOnNavMesh", get_isOnNavMesh, set_isOnNavMesh),
			new LuaField("isOnOffMeshLink", get_isOnOffMeshLink, set_isOnOffMeshLink),
			new LuaField("currentOffMeshLinkData", get_currentOffMeshLinkData, set_currentOffMeshLinkData),
			new LuaField("speed", get_speed, set_speed),
			new LuaField("debug", get_debug, set_debug),
			new LuaField("stoppingDistance", get_stoppingDistance, set_stoppingDistance),
			new LuaField("destination", get_destination, set_destination),
		}, typeof(UnityEngine.MonoBehaviour));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateLiteNavMeshAngent(System.IntPtr L) {
		// Scripts cannot create an agent through New; this only raises a Lua error naming the
		// class.
		LuaInterface.LuaDLL.luaL_error(L, "LiteNavMeshAngent class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// Cached once, so GetClassType pushes the same Type object on every call.
	/// </summary>
	static System.Type classType = typeof(LiteNavMeshAngent);

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L) {
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// The agent at index 1 of a field access; a class table or nil there raises a Lua error.
	/// </summary>
	static LiteNavMeshAngent Self(System.IntPtr L, string name) {
		// Index 1 holds the object whose field is being read or written; nil there makes
		// GetLuaObject's result null and leads into the checks below.
		LiteNavMeshAngent obj = (LiteNavMeshAngent)LuaScriptMgr.GetLuaObject(L, 1);
		if (obj == null) {
			// When no object comes back, the Lua type at index 1 picks the message. A table there
			// is reported as an unknown member name; any other value, nil included, is reported as
			// indexing a nil value.
			if (LuaInterface.LuaDLL.lua_type(L, 1) == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name " + name);
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index " + name + " on a nil value");
			}
		}
		return obj;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_areaMask(System.IntPtr L) {
		// Each getter pushes one value and returns 1, the number of results Lua receives.
		LuaScriptMgr.Push(L, Self(L, "areaMask").areaMask);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_areaMask(System.IntPtr L) {
		// Setters take the new value from stack index 3, with the object at index 1, and return 0
		// because nothing is pushed back. The int cast drops any fraction, so 5.8 is stored as
		// mask 5.
		Self(L, "areaMask").areaMask = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_acceleration(System.IntPtr L) {
		LuaScriptMgr.Push(L, Self(L, "acceleration").acceleration);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_acceleration(System.IntPtr L) {
		// Float fields narrow the Lua number, so a value such as 0.1 is kept only at float
		// precision.
		Self(L, "acceleration").acceleration = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_angularSpeed(System.IntPtr L) {
		LuaScriptMgr.Push(L, Self(L, "angularSpeed").angularSpeed);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_angularSpeed(System.IntPtr L) {
		Self(L, "angularSpeed").angularSpeed = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_radius(System.IntPtr L) {
		LuaScriptMgr.Push(L, Self(L, "radius").radius);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_radius(System.IntPtr L) {
		Self(L, "radius").radius = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_isOnNavMesh(System.IntPtr L) {
		LuaScriptMgr.Push(L, Self(L, "isOnNavMesh").isOnNavMesh);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_isOnNavMesh(System.IntPtr L) {
		// Boolean fields read the value at index 3 through GetBoolean.
		Self(L, "isOnNavMesh").isOnNavMesh = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_isOnOffMeshLink(System.IntPtr L) {
		LuaScriptMgr.Push(L, Self(L, "isOnOffMeshLink").isOnOffMeshLink);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_isOnOffMeshLink(System.IntPtr L) {
		Self(L, "isOnOffMeshLink").isOnOffMeshLink = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_currentOffMeshLinkData(System.IntPtr L) {
		// This field alone is pushed with PushValue rather than Push; its type, OffMeshLinkData,
		// is a struct.
		LuaScriptMgr.PushValue(L, Self(L, "currentOffMeshLinkData").currentOffMeshLinkData);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_currentOffMeshLinkData(System.IntPtr L) {
		// GetNetObject is asked for the OffMeshLinkData type at index 3, and the cast unboxes the
		// result into the field.
		Self(L, "currentOffMeshLinkData").currentOffMeshLinkData = (UnityEngine.AI.OffMeshLinkData)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.AI.OffMeshLinkData));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_speed(System.IntPtr L) {
		LuaScriptMgr.Push(L, Self(L, "speed").speed);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_speed(System.IntPtr L) {
		Self(L, "speed").speed = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_debug(System.IntPtr L) {
		LuaScriptMgr.Push(L, Self(L, "debug").debug);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_debug(System.IntPtr L) {
		Self(L, "debug").debug = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_stoppingDistance(System.IntPtr L) {
		LuaScriptMgr.Push(L, Self(L, "stoppingDistance").stoppingDistance);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_stoppingDistance(System.IntPtr L) {
		Self(L, "stoppingDistance").stoppingDistance = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_destination(System.IntPtr L) {
		LuaScriptMgr.Push(L, Self(L, "destination").destination);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_destination(System.IntPtr L) {
		// The destination is read as a Vector3 from index 3, the same slot the other setters use.
		Self(L, "destination").destination = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetDestination(System.IntPtr L) {
		// The method is called with ':' from Lua, so the count of 2 is the agent plus the target
		// point at index 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Method calls fetch self with GetUnityObjectSelf and the class name, unlike the field
		// accessors, which go through Self.
		LiteNavMeshAngent obj = (LiteNavMeshAngent)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LiteNavMeshAngent");
		obj.SetDestination(LuaScriptMgr.GetVector3(L, 2));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ResetPath(System.IntPtr L) {
		// ResetPath takes only the agent, so exactly one argument is expected.
		LuaScriptMgr.CheckArgsCount(L, 1);
		LiteNavMeshAngent obj = (LiteNavMeshAngent)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LiteNavMeshAngent");
		obj.ResetPath();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int AppendPath(System.IntPtr L) {
		// The count of 3 is the agent followed by two Vector3 values, read from indices 2 and 3
		// and passed to AppendPath in that order.
		LuaScriptMgr.CheckArgsCount(L, 3);
		LiteNavMeshAngent obj = (LiteNavMeshAngent)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LiteNavMeshAngent");
		obj.AppendPath(LuaScriptMgr.GetVector3(L, 2), LuaScriptMgr.GetVector3(L, 3));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Lua_Eq(System.IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as-casts turn anything that is not a UnityEngine.Object into null. Unity's
		// overloaded == then treats a destroyed object as equal to null.
		UnityEngine.Object obj = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		LuaScriptMgr.Push(L, obj == obj2);
		return 1;
	}
}
