/// <summary>
/// Exposes the CinemaDirector.Cutscene component to Lua by wrapping each playback method and
/// property in a static callback that reads arguments from the Lua stack, calls the matching member
/// on the cutscene and pushes any result back. Register must run before Lua can use any of this: it
/// hands the callbacks, listed as methods and fields, to LuaScriptMgr.RegisterLib under the Lua
/// name CinemaDirector.Cutscene. Property accessors fetch self with GetLuaObject and report a null
/// self through luaL_error. Methods instead check the argument count and fetch self with
/// GetUnityObjectSelf. Each callback returns how many values it pushed, as the Lua C API expects.
/// </summary>
public class CinemaDirector_CutsceneWrap
{
	public static void Register(System.IntPtr L)
	{
		// Maps each Lua-visible name to its callback. The Lua names match the C# ones except New,
		// which goes to a callback that only raises an error, and __eq, which gives Lua equality
		// between two wrapped values.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Optimize", Optimize),
			new LuaMethod("Play", Play),
			new LuaMethod("RePlay", RePlay),
			new LuaMethod("Pause", Pause),
			new LuaMethod("Skip", Skip),
			new LuaMethod("Stop", Stop),
			new LuaMethod("UpdateCutscene", UpdateCutscene),
			new LuaMethod("PreviewPlay", PreviewPlay),
			new LuaMethod("ScrubToTime", ScrubToTime),
			new LuaMethod("SetRunningTime", SetRunningTime),
			new LuaMethod("EnterPreviewMode", EnterPreviewMode),
			new LuaMethod("ExitPreviewMode", ExitPreviewMode),
			new LuaMethod("Refresh", Refresh),
			new LuaMethod("GetTrackGroups", GetTrackGroups),
			new LuaMethod("resume", resume),
			new LuaMethod("New", _CreateCinemaDirector_Cutscene),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};
		
		// Each entry pairs a property name with a getter and an optional setter. State,
		// TrackGroups and DirectorGroup get null for the setter, so no assignment path is provided
		// for them from Lua.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("Duration", get_Duration, set_Duration),
			new LuaField("State", get_State, null),
			new LuaField("RunningTime", get_RunningTime, set_RunningTime),
			new LuaField("TrackGroups", get_TrackGroups, null),
			new LuaField("DirectorGroup", get_DirectorGroup, null),
			new LuaField("CanOptimize", get_CanOptimize, set_CanOptimize),
			new LuaField("IsSkippable", get_IsSkippable, set_IsSkippable),
			new LuaField("IsLooping", get_IsLooping, set_IsLooping),
		};

		// Passing MonoBehaviour as the base type registers Cutscene under that parent, so
		// inherited members come from MonoBehaviour's own registration rather than from this
		// table.
		LuaScriptMgr.RegisterLib(L, "CinemaDirector.Cutscene", typeof(CinemaDirector.Cutscene), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	/// <summary>
	/// Bound to New: a cutscene is a component and is not built from Lua, so the call raises a Lua
	/// error instead of returning an instance. The return of 0 matches the Lua C function
	/// signature.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateCinemaDirector_Cutscene(System.IntPtr L)
	{
		LuaInterface.LuaDLL.luaL_error(L, "CinemaDirector.Cutscene class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// Pushes the cached System.Type of Cutscene (see classType) as the single result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Getter pattern shared by every get_ callback here: stack index 1 holds self. The value is
	/// read from the wrapped property and pushed as one result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Duration(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CinemaDirector.Cutscene obj = (CinemaDirector.Cutscene)o;
		
		// GetLuaObject can yield null, and the cast keeps null. A non-null object of another type
		// would make the cast throw InvalidCastException instead of reaching this check.
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			
			// A table at index 1 means the member name is not known on that object, while any
			// other type (typically nil) means the caller indexed a missing object. The two cases
			// get different messages.
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name Duration");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index Duration on a nil value");
			}
		}
		
		// luaL_error raises a Lua error instead of returning, so this line is meant to run only
		// with a non-null obj.
		LuaScriptMgr.Push(L, obj.Duration);
		return 1;
	}

	/// <summary>
	/// Same pattern as get_Duration. State has no setter in the fields table.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_State(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CinemaDirector.Cutscene obj = (CinemaDirector.Cutscene)o;
		
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name State");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index State on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, obj.State);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_RunningTime(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CinemaDirector.Cutscene obj = (CinemaDirector.Cutscene)o;
		
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name RunningTime");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index RunningTime on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, obj.RunningTime);
		return 1;
	}

	/// <summary>
	/// TrackGroups is an array, so PushArray is used in place of Push. The result is the same as
	/// calling the GetTrackGroups method.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_TrackGroups(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CinemaDirector.Cutscene obj = (CinemaDirector.Cutscene)o;
		
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name TrackGroups");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index TrackGroups on a nil value");
			}
		}
		
		LuaScriptMgr.PushArray(L, obj.TrackGroups);
		return 1;
	}

	/// <summary>
	/// Read-only from Lua, like State and TrackGroups. The pushed value is whatever DirectorGroup
	/// returns, including null.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_DirectorGroup(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CinemaDirector.Cutscene obj = (CinemaDirector.Cutscene)o;
		
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name DirectorGroup");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index DirectorGroup on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, obj.DirectorGroup);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_CanOptimize(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CinemaDirector.Cutscene obj = (CinemaDirector.Cutscene)o;
		
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name CanOptimize");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index CanOptimize on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, obj.CanOptimize);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_IsSkippable(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CinemaDirector.Cutscene obj = (CinemaDirector.Cutscene)o;
		
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name IsSkippable");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index IsSkippable on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, obj.IsSkippable);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_IsLooping(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CinemaDirector.Cutscene obj = (CinemaDirector.Cutscene)o;
		
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name IsLooping");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index IsLooping on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, obj.IsLooping);
		return 1;
	}

	/// <summary>
	/// Setter pattern: index 1 holds self, index 2 the key and index 3 the new value, as in an
	/// assignment through __newindex. The null handling and error messages mirror the getters.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_Duration(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CinemaDirector.Cutscene obj = (CinemaDirector.Cutscene)o;
		
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name Duration");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index Duration on a nil value");
			}
		}
		
		// Lua numbers arrive as double and are narrowed to float. For example 2.5 stays 2.5f,
		// while a value such as 0.1 loses precision in the cast.
		obj.Duration = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_RunningTime(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CinemaDirector.Cutscene obj = (CinemaDirector.Cutscene)o;
		
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name RunningTime");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index RunningTime on a nil value");
			}
		}
		
		obj.RunningTime = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Boolean setters read index 3 with GetBoolean instead of GetNumber. They are otherwise
	/// identical to set_Duration.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_CanOptimize(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CinemaDirector.Cutscene obj = (CinemaDirector.Cutscene)o;
		
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name CanOptimize");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index CanOptimize on a nil value");
			}
		}
		
		obj.CanOptimize = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_IsSkippable(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CinemaDirector.Cutscene obj = (CinemaDirector.Cutscene)o;
		
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name IsSkippable");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index IsSkippable on a nil value");
			}
		}
		
		obj.IsSkippable = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_IsLooping(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CinemaDirector.Cutscene obj = (CinemaDirector.Cutscene)o;
		
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name IsLooping");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index IsLooping on a nil value");
			}
		}
		
		obj.IsLooping = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Method pattern: CheckArgsCount counts self, so 1 means a colon call with no extra arguments,
	/// like cutscene:Optimize(). Any other count is rejected before the cutscene is touched.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Optimize(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// GetUnityObjectSelf fetches index 1 by the type name given. The explicit cast then fails
		// with InvalidCastException if the object is not a Cutscene.
		CinemaDirector.Cutscene obj = (CinemaDirector.Cutscene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "CinemaDirector.Cutscene");
		obj.Optimize();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Play(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CinemaDirector.Cutscene obj = (CinemaDirector.Cutscene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "CinemaDirector.Cutscene");
		obj.Play();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int RePlay(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CinemaDirector.Cutscene obj = (CinemaDirector.Cutscene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "CinemaDirector.Cutscene");
		obj.RePlay();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Pause(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CinemaDirector.Cutscene obj = (CinemaDirector.Cutscene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "CinemaDirector.Cutscene");
		obj.Pause();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Skip(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CinemaDirector.Cutscene obj = (CinemaDirector.Cutscene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "CinemaDirector.Cutscene");
		obj.Skip();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Stop(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CinemaDirector.Cutscene obj = (CinemaDirector.Cutscene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "CinemaDirector.Cutscene");
		obj.Stop();
		return 0;
	}

	/// <summary>
	/// Expects two stack values, self and a time step, so a call looks like
	/// cutscene:UpdateCutscene(dt).
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int UpdateCutscene(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CinemaDirector.Cutscene obj = (CinemaDirector.Cutscene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "CinemaDirector.Cutscene");
		// The delta is narrowed from double to float before it is passed on, just as the property
		// setters do.
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.UpdateCutscene(arg0);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int PreviewPlay(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CinemaDirector.Cutscene obj = (CinemaDirector.Cutscene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "CinemaDirector.Cutscene");
		obj.PreviewPlay();
		return 0;
	}

	/// <summary>
	/// Same two-argument shape as UpdateCutscene. The target time at index 2 is narrowed to float
	/// and handed to ScrubToTime unchanged, with no range check here.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ScrubToTime(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CinemaDirector.Cutscene obj = (CinemaDirector.Cutscene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "CinemaDirector.Cutscene");
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.ScrubToTime(arg0);
		return 0;
	}

	/// <summary>
	/// Works like ScrubToTime but calls SetRunningTime. It is separate from the RunningTime field
	/// setter, which assigns the property directly.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetRunningTime(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CinemaDirector.Cutscene obj = (CinemaDirector.Cutscene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "CinemaDirector.Cutscene");
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.SetRunningTime(arg0);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int EnterPreviewMode(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CinemaDirector.Cutscene obj = (CinemaDirector.Cutscene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "CinemaDirector.Cutscene");
		obj.EnterPreviewMode();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ExitPreviewMode(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CinemaDirector.Cutscene obj = (CinemaDirector.Cutscene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "CinemaDirector.Cutscene");
		obj.ExitPreviewMode();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Refresh(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CinemaDirector.Cutscene obj = (CinemaDirector.Cutscene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "CinemaDirector.Cutscene");
		obj.Refresh();
		return 0;
	}

	/// <summary>
	/// Returns one value, the array from GetTrackGroups pushed with PushArray.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetTrackGroups(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CinemaDirector.Cutscene obj = (CinemaDirector.Cutscene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "CinemaDirector.Cutscene");
		CinemaDirector.TrackGroup[] o = obj.GetTrackGroups();
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	/// <summary>
	/// Registered in lowercase to match the C# member name, so Lua must call cutscene:resume() and
	/// not Resume.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int resume(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CinemaDirector.Cutscene obj = (CinemaDirector.Cutscene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "CinemaDirector.Cutscene");
		obj.resume();
		return 0;
	}

	/// <summary>
	/// Installed as __eq, so Lua's == on two wrapped values runs this instead of comparing
	/// identities.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Lua_Eq(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as-casts turn any non-UnityEngine.Object argument into null. Two such arguments then
		// compare equal.
		UnityEngine.Object lhs = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object rhs = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Both operands are typed UnityEngine.Object, so Unity's overloaded == is used. A
		// destroyed object therefore compares equal to null, and two references to the same live
		// object compare true.
		bool o = lhs == rhs;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Cached once for GetClassType, so that callback pushes the same Type object on every call.
	/// </summary>
	private static System.Type classType = typeof(CinemaDirector.Cutscene);
}
