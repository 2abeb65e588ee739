/*
 * Exposes the FootDownEvent MonoBehaviour component to Lua through LuaInterface. Register builds a
 * table of method callbacks and a table of field getter/setter pairs and hands both to
 * LuaScriptMgr.RegisterLib under the name "FootDownEvent". Every callback takes the raw Lua state
 * pointer, reads its arguments from fixed stack slots, and returns how many values it pushed back
 * onto the Lua stack. Each field accessor follows one pattern: the instance sits in slot 1 and,
 * for setters, the new value in slot 3. GetClassType reads the static classType field.
 */
using System;
using LuaInterface;

public class FootDownEventWrap
{
	/// <summary>
	/// Builds the member tables for the Lua state L and registers them. The string in each entry is
	/// the name Lua code uses for that member, so it must match the C# callback it is paired with.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Six entries. "New" is bound to a callback that only raises an error, so Lua cannot
		// construct this component. "__eq" is the Lua metamethod behind the == operator.
		LuaMethod[] array = new LuaMethod[6]
		{
			new LuaMethod("Awake", Awake),
			new LuaMethod("OnFootDown", OnFootDown),
			new LuaMethod("OnAnimationEvent", OnAnimationEvent),
			new LuaMethod("New", _CreateFootDownEvent),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq)
		};
		// Twelve entries, each pairing a get_ and a set_ callback. Exposing another FootDownEvent
		// field needs a new entry here plus both accessor methods below.
		LuaField[] array2 = new LuaField[12]
		{
			new LuaField("source", get_source, set_source),
			new LuaField("normalSound", get_normalSound, set_normalSound),
			new LuaField("normalSound_right", get_normalSound_right, set_normalSound_right),
			new LuaField("waterSound", get_waterSound, set_waterSound),
			new LuaField("waterEffets", get_waterEffets, set_waterEffets),
			new LuaField("fly_end", get_fly_end, set_fly_end),
			new LuaField("fly_1", get_fly_1, set_fly_1),
			new LuaField("fly_2", get_fly_2, set_fly_2),
			new LuaField("fly_start_1", get_fly_start_1, set_fly_start_1),
			new LuaField("fly_start_2", get_fly_start_2, set_fly_start_2),
			new LuaField("fly_start_3", get_fly_start_3, set_fly_start_3),
			new LuaField("inWater", get_inWater, set_inWater)
		};
		// The last argument registers MonoBehaviour as the base type of the class.
		LuaScriptMgr.RegisterLib(L, "FootDownEvent", typeof(FootDownEvent), array, array2, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateFootDownEvent(IntPtr L)
	{
		// luaL_error raises a Lua error and does not return normally, so the return below is only
		// there to satisfy the compiler.
		LuaDLL.luaL_error(L, "FootDownEvent class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		// Pushes the cached Type from classType, giving the caller one return value.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_source(IntPtr L)
	{
		// Slot 1 holds the object being indexed. A non-null object of some other type makes this
		// cast throw InvalidCastException instead of reaching the error branch below.
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		FootDownEvent footDownEvent = (FootDownEvent)luaObject;
		// A null instance is reported in one of two ways. A Lua table in slot 1 means an unknown
		// key was looked up on a table. Anything else counts as indexing nil. Both branches raise
		// an error, so the push below never runs with a null instance.
		if (footDownEvent == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name source");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index source on a nil value");
			}
		}
		// The Push overload is chosen from the field's static type, here an AudioSource according
		// to set_source.
		LuaScriptMgr.Push(L, footDownEvent.source);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_normalSound(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		FootDownEvent footDownEvent = (FootDownEvent)luaObject;
		if (footDownEvent == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name normalSound");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index normalSound on a nil value");
			}
		}
		// Same guard as get_source. The field is an AudioClip, as set_normalSound shows.
		LuaScriptMgr.Push(L, footDownEvent.normalSound);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_normalSound_right(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		FootDownEvent footDownEvent = (FootDownEvent)luaObject;
		if (footDownEvent == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name normalSound_right");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index normalSound_right on a nil value");
			}
		}
		LuaScriptMgr.Push(L, footDownEvent.normalSound_right);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_waterSound(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		FootDownEvent footDownEvent = (FootDownEvent)luaObject;
		if (footDownEvent == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name waterSound");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index waterSound on a nil value");
			}
		}
		// waterSound is an AudioClip, pushed the same way as the other clip fields.
		LuaScriptMgr.Push(L, footDownEvent.waterSound);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_waterEffets(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		FootDownEvent footDownEvent = (FootDownEvent)luaObject;
		if (footDownEvent == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name waterEffets");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index waterEffets on a nil value");
			}
		}
		// waterEffets holds a List<ParticleSystem> (see set_waterEffets), so it goes through
		// PushObject rather than the Push overloads used for the other fields.
		LuaScriptMgr.PushObject(L, footDownEvent.waterEffets);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_fly_end(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		FootDownEvent footDownEvent = (FootDownEvent)luaObject;
		if (footDownEvent == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fly_end");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fly_end on a nil value");
			}
		}
		// fly_end and the fly_ clips below all share this getter shape and differ only in the
		// field read.
		LuaScriptMgr.Push(L, footDownEvent.fly_end);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_fly_1(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		FootDownEvent footDownEvent = (FootDownEvent)luaObject;
		if (footDownEvent == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fly_1");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fly_1 on a nil value");
			}
		}
		LuaScriptMgr.Push(L, footDownEvent.fly_1);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_fly_2(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		FootDownEvent footDownEvent = (FootDownEvent)luaObject;
		if (footDownEvent == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fly_2");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fly_2 on a nil value");
			}
		}
		LuaScriptMgr.Push(L, footDownEvent.fly_2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_fly_start_1(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		FootDownEvent footDownEvent = (FootDownEvent)luaObject;
		if (footDownEvent == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fly_start_1");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fly_start_1 on a nil value");
			}
		}
		LuaScriptMgr.Push(L, footDownEvent.fly_start_1);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_fly_start_2(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		FootDownEvent footDownEvent = (FootDownEvent)luaObject;
		if (footDownEvent == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fly_start_2");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fly_start_2 on a nil value");
			}
		}
		LuaScriptMgr.Push(L, footDownEvent.fly_start_2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_fly_start_3(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		FootDownEvent footDownEvent = (FootDownEvent)luaObject;
		if (footDownEvent == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fly_start_3");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fly_start_3 on a nil value");
			}
		}
		// Same guard and push pattern as fly_start_1 and fly_start_2.
		LuaScriptMgr.Push(L, footDownEvent.fly_start_3);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_inWater(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		FootDownEvent footDownEvent = (FootDownEvent)luaObject;
		if (footDownEvent == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name inWater");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index inWater on a nil value");
			}
		}
		// inWater is a bool; set_inWater reads it with GetBoolean.
		LuaScriptMgr.Push(L, footDownEvent.inWater);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_source(IntPtr L)
	{
		// Setters follow the Lua assignment convention: slot 1 is the target, slot 2 the key, slot
		// 3 the value. The key is never read because each setter is already bound to one field.
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		FootDownEvent footDownEvent = (FootDownEvent)luaObject;
		if (footDownEvent == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name source");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index source on a nil value");
			}
		}
		// GetUnityObject converts slot 3 to an AudioSource. The cast then stores that object as
		// the component's source.
		footDownEvent.source = (UnityEngine.AudioSource)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.AudioSource));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_normalSound(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		FootDownEvent footDownEvent = (FootDownEvent)luaObject;
		if (footDownEvent == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name normalSound");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index normalSound on a nil value");
			}
		}
		// Replaces the normalSound clip with the AudioClip taken from slot 3.
		footDownEvent.normalSound = (UnityEngine.AudioClip)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.AudioClip));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_normalSound_right(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		FootDownEvent footDownEvent = (FootDownEvent)luaObject;
		if (footDownEvent == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name normalSound_right");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index normalSound_right on a nil value");
			}
		}
		footDownEvent.normalSound_right = (UnityEngine.AudioClip)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.AudioClip));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_waterSound(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		FootDownEvent footDownEvent = (FootDownEvent)luaObject;
		if (footDownEvent == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name waterSound");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index waterSound on a nil value");
			}
		}
		footDownEvent.waterSound = (UnityEngine.AudioClip)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.AudioClip));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_waterEffets(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		FootDownEvent footDownEvent = (FootDownEvent)luaObject;
		if (footDownEvent == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name waterEffets");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index waterEffets on a nil value");
			}
		}
		// GetNetObject fetches a plain .NET object from slot 3. The field is then set to that list
		// object itself; no elements are copied into an existing list.
		footDownEvent.waterEffets = (System.Collections.Generic.List<UnityEngine.ParticleSystem>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<UnityEngine.ParticleSystem>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_fly_end(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		FootDownEvent footDownEvent = (FootDownEvent)luaObject;
		if (footDownEvent == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fly_end");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fly_end on a nil value");
			}
		}
		// Same AudioClip conversion from slot 3 as the other clip setters.
		footDownEvent.fly_end = (UnityEngine.AudioClip)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.AudioClip));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_fly_1(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		FootDownEvent footDownEvent = (FootDownEvent)luaObject;
		if (footDownEvent == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fly_1");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fly_1 on a nil value");
			}
		}
		footDownEvent.fly_1 = (UnityEngine.AudioClip)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.AudioClip));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_fly_2(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		FootDownEvent footDownEvent = (FootDownEvent)luaObject;
		if (footDownEvent == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fly_2");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fly_2 on a nil value");
			}
		}
		footDownEvent.fly_2 = (UnityEngine.AudioClip)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.AudioClip));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_fly_start_1(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		FootDownEvent footDownEvent = (FootDownEvent)luaObject;
		if (footDownEvent == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fly_start_1");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fly_start_1 on a nil value");
			}
		}
		footDownEvent.fly_start_1 = (UnityEngine.AudioClip)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.AudioClip));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_fly_start_2(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		FootDownEvent footDownEvent = (FootDownEvent)luaObject;
		if (footDownEvent == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fly_start_2");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fly_start_2 on a nil value");
			}
		}
		footDownEvent.fly_start_2 = (UnityEngine.AudioClip)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.AudioClip));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_fly_start_3(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		FootDownEvent footDownEvent = (FootDownEvent)luaObject;
		if (footDownEvent == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fly_start_3");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fly_start_3 on a nil value");
			}
		}
		// Last of the fly_ clip setters, identical in shape to set_fly_start_1 and
		// set_fly_start_2.
		footDownEvent.fly_start_3 = (UnityEngine.AudioClip)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.AudioClip));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_inWater(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		FootDownEvent footDownEvent = (FootDownEvent)luaObject;
		if (footDownEvent == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name inWater");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index inWater on a nil value");
			}
		}
		// GetBoolean converts slot 3, and the result is stored directly in inWater.
		footDownEvent.inWater = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Awake(IntPtr L)
	{
		// Exactly one argument is required: the component itself, called with method syntax as
		// obj:Awake().
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The type name is passed so GetUnityObjectSelf can name FootDownEvent if slot 1 is not
		// usable as that component.
		FootDownEvent footDownEvent = (FootDownEvent)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FootDownEvent");
		footDownEvent.Awake();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnFootDown(IntPtr L)
	{
		// Two arguments are expected: the component in slot 1 and a foot index in slot 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		FootDownEvent footDownEvent = (FootDownEvent)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FootDownEvent");
		// GetNumber returns a double. The int cast truncates toward zero, so 1.9 becomes 1 and
		// -0.5 becomes 0.
		int leftRight = (int)LuaScriptMgr.GetNumber(L, 2);
		footDownEvent.OnFootDown(leftRight);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnAnimationEvent(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		FootDownEvent footDownEvent = (FootDownEvent)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FootDownEvent");
		// Slot 2 is read as a string and passed unchanged to the component's OnAnimationEvent.
		string luaString = LuaScriptMgr.GetLuaString(L, 2);
		footDownEvent.OnAnimationEvent(luaString);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		// Lua hands the __eq metamethod both operands, so it always gets exactly two arguments.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as casts turn any operand that is not a UnityEngine.Object into null.
		UnityEngine.Object obj = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object y = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// This uses UnityEngine.Object's == operator, which treats a destroyed object as equal to
		// null. For example, if neither operand is a Unity object, both sides are null and the
		// result is true.
		bool b = obj == y;
		// Pushes the bool result, which is the single value the __eq metamethod returns to Lua.
		LuaScriptMgr.Push(L, b);
		return 1;
	}

	/// <summary>
	/// Computed once when the class is first used and returned by GetClassType on every call.
	/// </summary>
	private static Type classType = typeof(FootDownEvent);
}
