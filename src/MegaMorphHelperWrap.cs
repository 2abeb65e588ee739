/*
 * Exposes MegaMorphHelper to Lua scripts through the LuaInterface binding. Register builds a
 * method table and a field table of static callbacks and hands both to LuaScriptMgr.RegisterLib
 * under the Lua name "MegaMorphHelper". Each field getter reads the helper from stack slot 1 and
 * pushes one member. Each setter reads the helper from slot 1 and the new value from slot 3. The
 * static calls read their arguments from slot 1 onward, BlinkEye takes the helper as self, and
 * every callback returns the count of values it left on the Lua stack.
 */
using System;
using LuaInterface;
using UnityEngine;
using DG.Tweening;


public class MegaMorphHelperWrap
{
	/// <summary>
	/// Installs the callback tables into the given Lua state without fetching any helper object, so
	/// it must run before a script touches MegaMorphHelper.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Maps each Lua-visible name to its callback. "New" goes to a callback that always raises
		// an error, so Lua cannot construct a helper through this table.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("SetPercentByChanName", SetPercentByChanName),
			new LuaMethod("GetPercentByChanName", GetPercentByChanName),
			new LuaMethod("CalculateNewPercent", CalculateNewPercent),
			new LuaMethod("BlinkEye", BlinkEye),
			new LuaMethod("New", _CreateMegaMorphHelper),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Pairs each member with a getter and a setter, so all fourteen members listed here are
		// both readable and writable from Lua.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("target", get_target, set_target),
			new LuaField("blinkInterval", get_blinkInterval, set_blinkInterval),
			new LuaField("isUseBlinkEye", get_isUseBlinkEye, set_isUseBlinkEye),
			new LuaField("randMax", get_randMax, set_randMax),
			new LuaField("leftIsInverse", get_leftIsInverse, set_leftIsInverse),
			new LuaField("leftEyeName", get_leftEyeName, set_leftEyeName),
			new LuaField("rightIsInverse", get_rightIsInverse, set_rightIsInverse),
			new LuaField("rightEyeName", get_rightEyeName, set_rightEyeName),
			new LuaField("closeLeftEyeTween", get_closeLeftEyeTween, set_closeLeftEyeTween),
			new LuaField("openLeftEyeTween", get_openLeftEyeTween, set_openLeftEyeTween),
			new LuaField("leftEyeSeq", get_leftEyeSeq, set_leftEyeSeq),
			new LuaField("closeRightEyeTween", get_closeRightEyeTween, set_closeRightEyeTween),
			new LuaField("openRightEyeTween", get_openRightEyeTween, set_openRightEyeTween),
			new LuaField("rightEyeSeq", get_rightEyeSeq, set_rightEyeSeq),
		};

		// Registers the two tables and the System.Type under "MegaMorphHelper", passing
		// MonoBehaviour as the parent type of the binding.
		LuaScriptMgr.RegisterLib(L, "MegaMorphHelper", typeof(MegaMorphHelper), regs, fields, typeof(MonoBehaviour));
	}

	/// <summary>
	/// Marks the static method as a native callback target, which ahead-of-time compiled platforms
	/// need before a managed method can be handed to the Lua runtime.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateMegaMorphHelper(IntPtr L)
	{
		// Raises a Lua error with this message on every call to MegaMorphHelper.New; the zero
		// return only satisfies the callback signature.
		LuaDLL.luaL_error(L, "MegaMorphHelper class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the Type cached in classType, not a helper instance, and reports one result.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_target(IntPtr L)
	{
		// Slot 1 holds the value being indexed. GetLuaObject maps it back to its C# object, and
		// the cast views that object as a MegaMorphHelper.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MegaMorphHelper obj = (MegaMorphHelper)o;

		// Splits a null object into two messages. A Lua table in slot 1 means the member was
		// looked up on a table rather than a bound helper, and any other value is reported as
		// indexing nil.
		if (obj == null) 
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) 
			{
				LuaDLL.luaL_error(L, "unknown member name target");
			} 
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index target on a nil value");
			}
		}

		// Push picks its overload from the field's compile-time type; returning 1 tells Lua that
		// exactly this value is the result.
		LuaScriptMgr.Push(L, obj.target);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_blinkInterval(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MegaMorphHelper obj = (MegaMorphHelper)o;

		if (obj == null) 
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) 
			{
				LuaDLL.luaL_error(L, "unknown member name blinkInterval");
			} 
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index blinkInterval on a nil value");
			}
		}

		// Hands blinkInterval to Lua as a number; set_blinkInterval narrows incoming numbers back
		// to float.
		LuaScriptMgr.Push(L, obj.blinkInterval);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_isUseBlinkEye(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MegaMorphHelper obj = (MegaMorphHelper)o;

		if (obj == null) 
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) 
			{
				LuaDLL.luaL_error(L, "unknown member name isUseBlinkEye");
			} 
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index isUseBlinkEye on a nil value");
			}
		}

		// Pushes the flag as a Lua boolean, the same form set_isUseBlinkEye reads back with
		// GetBoolean.
		LuaScriptMgr.Push(L, obj.isUseBlinkEye);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_randMax(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MegaMorphHelper obj = (MegaMorphHelper)o;

		if (obj == null) 
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) 
			{
				LuaDLL.luaL_error(L, "unknown member name randMax");
			} 
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index randMax on a nil value");
			}
		}

		// Follows the same number round trip as blinkInterval, float out and double-to-float on
		// the way in.
		LuaScriptMgr.Push(L, obj.randMax);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_leftIsInverse(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MegaMorphHelper obj = (MegaMorphHelper)o;

		if (obj == null) 
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) 
			{
				LuaDLL.luaL_error(L, "unknown member name leftIsInverse");
			} 
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index leftIsInverse on a nil value");
			}
		}

		// Pushes the left inversion flag as a boolean, mirrored by set_leftIsInverse.
		LuaScriptMgr.Push(L, obj.leftIsInverse);
		return 1;
	}


	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_leftEyeName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MegaMorphHelper obj = (MegaMorphHelper)o;

		if (obj == null) 
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) 
			{
				LuaDLL.luaL_error(L, "unknown member name leftEyeName");
			} 
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index leftEyeName on a nil value");
			}
		}

		// Pushes the name as a Lua string; a null name takes whatever form Push gives null.
		LuaScriptMgr.Push(L, obj.leftEyeName);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_rightIsInverse(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MegaMorphHelper obj = (MegaMorphHelper)o;

		if (obj == null) 
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) 
			{
				LuaDLL.luaL_error(L, "unknown member name rightIsInverse");
			} 
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index rightIsInverse on a nil value");
			}
		}

		// Mirrors get_leftIsInverse for the right eye.
		LuaScriptMgr.Push(L, obj.rightIsInverse);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_rightEyeName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MegaMorphHelper obj = (MegaMorphHelper)o;

		if (obj == null) 
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) 
			{
				LuaDLL.luaL_error(L, "unknown member name rightEyeName");
			} 
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index rightEyeName on a nil value");
			}
		}

		// Mirrors get_leftEyeName for the right eye.
		LuaScriptMgr.Push(L, obj.rightEyeName);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_closeLeftEyeTween(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MegaMorphHelper obj = (MegaMorphHelper)o;

		if (obj == null) 
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) 
			{
				LuaDLL.luaL_error(L, "unknown member name closeLeftEyeTween");
			} 
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index closeLeftEyeTween on a nil value");
			}
		}

		// Sends the tween members through PushObject rather than Push, so scripts get the Tween
		// object itself rather than a converted value.
		LuaScriptMgr.PushObject(L, obj.closeLeftEyeTween);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_openLeftEyeTween(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MegaMorphHelper obj = (MegaMorphHelper)o;

		if (obj == null) 
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) 
			{
				LuaDLL.luaL_error(L, "unknown member name openLeftEyeTween");
			} 
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index openLeftEyeTween on a nil value");
			}
		}

		// Uses PushObject like the other tween members, paired with GetNetObject in
		// set_openLeftEyeTween.
		LuaScriptMgr.PushObject(L, obj.openLeftEyeTween);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_leftEyeSeq(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MegaMorphHelper obj = (MegaMorphHelper)o;

		if (obj == null) 
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) 
			{
				LuaDLL.luaL_error(L, "unknown member name leftEyeSeq");
			} 
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index leftEyeSeq on a nil value");
			}
		}

		// Returns the left sequence, which set_leftEyeSeq stores as a DG.Tweening.Sequence rather
		// than a plain Tween.
		LuaScriptMgr.PushObject(L, obj.leftEyeSeq);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_closeRightEyeTween(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MegaMorphHelper obj = (MegaMorphHelper)o;

		if (obj == null) 
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) 
			{
				LuaDLL.luaL_error(L, "unknown member name closeRightEyeTween");
			} 
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index closeRightEyeTween on a nil value");
			}
		}

		// Mirrors get_closeLeftEyeTween for the right eye.
		LuaScriptMgr.PushObject(L, obj.closeRightEyeTween);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_openRightEyeTween(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MegaMorphHelper obj = (MegaMorphHelper)o;

		if (obj == null) 
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) 
			{
				LuaDLL.luaL_error(L, "unknown member name openRightEyeTween");
			} 
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index openRightEyeTween on a nil value");
			}
		}

		// Mirrors get_openLeftEyeTween for the right eye.
		LuaScriptMgr.PushObject(L, obj.openRightEyeTween);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_rightEyeSeq(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MegaMorphHelper obj = (MegaMorphHelper)o;

		if (obj == null) 
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) 
			{
				LuaDLL.luaL_error(L, "unknown member name rightEyeSeq");
			} 
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index rightEyeSeq on a nil value");
			}
		}

		// Mirrors get_leftEyeSeq for the right eye.
		LuaScriptMgr.PushObject(L, obj.rightEyeSeq);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_target(IntPtr L)
	{
		// Runs the same null check on slot 1 as the getter before anything is assigned.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MegaMorphHelper obj = (MegaMorphHelper)o;

		if (obj == null) 
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) 
			{
				LuaDLL.luaL_error(L, "unknown member name target");
			} 
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index target on a nil value");
			}
		}

		// Takes the new value from slot 3 and leaves slot 2 unread. GetUnityObject is asked for a
		// MegaMorph, and the cast stores the result in target.
		obj.target = (MegaMorph)LuaScriptMgr.GetUnityObject(L, 3, typeof(MegaMorph));
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_blinkInterval(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MegaMorphHelper obj = (MegaMorphHelper)o;

		if (obj == null) 
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) 
			{
				LuaDLL.luaL_error(L, "unknown member name blinkInterval");
			} 
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index blinkInterval on a nil value");
			}
		}

		// Lua numbers are doubles, so this cast narrows them. A script value of 0.1 is stored as
		// the nearest float, about 0.100000001.
		obj.blinkInterval = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_isUseBlinkEye(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MegaMorphHelper obj = (MegaMorphHelper)o;

		if (obj == null) 
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) 
			{
				LuaDLL.luaL_error(L, "unknown member name isUseBlinkEye");
			} 
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index isUseBlinkEye on a nil value");
			}
		}

		// GetBoolean reads slot 3 as the new flag value.
		obj.isUseBlinkEye = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_randMax(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MegaMorphHelper obj = (MegaMorphHelper)o;

		if (obj == null) 
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) 
			{
				LuaDLL.luaL_error(L, "unknown member name randMax");
			} 
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index randMax on a nil value");
			}
		}

		// Narrows the same way as blinkInterval. A double beyond float range, such as 1e40,
		// becomes float infinity instead of throwing.
		obj.randMax = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_leftIsInverse(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MegaMorphHelper obj = (MegaMorphHelper)o;

		if (obj == null) 
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) 
			{
				LuaDLL.luaL_error(L, "unknown member name leftIsInverse");
			} 
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index leftIsInverse on a nil value");
			}
		}

		// Reads slot 3 as a boolean, the same as the other flag setters.
		obj.leftIsInverse = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_leftEyeName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MegaMorphHelper obj = (MegaMorphHelper)o;

		if (obj == null) 
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) 
			{
				LuaDLL.luaL_error(L, "unknown member name leftEyeName");
			} 
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index leftEyeName on a nil value");
			}
		}

		// GetString reads slot 3. Nothing here checks that the name matches an existing channel.
		obj.leftEyeName = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_rightIsInverse(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MegaMorphHelper obj = (MegaMorphHelper)o;

		if (obj == null) 
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) 
			{
				LuaDLL.luaL_error(L, "unknown member name rightIsInverse");
			} 
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index rightIsInverse on a nil value");
			}
		}

		// Mirrors set_leftIsInverse for the right eye.
		obj.rightIsInverse = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_rightEyeName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MegaMorphHelper obj = (MegaMorphHelper)o;

		if (obj == null) 
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) 
			{
				LuaDLL.luaL_error(L, "unknown member name rightEyeName");
			} 
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index rightEyeName on a nil value");
			}
		}

		// Mirrors set_leftEyeName for the right eye.
		obj.rightEyeName = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_closeLeftEyeTween(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MegaMorphHelper obj = (MegaMorphHelper)o;

		if (obj == null) 
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) 
			{
				LuaDLL.luaL_error(L, "unknown member name closeLeftEyeTween");
			} 
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index closeLeftEyeTween on a nil value");
			}
		}

		// Asks GetNetObject for a Tween and casts the result before it replaces closeLeftEyeTween.
		// The previous tween is only dropped from this field; nothing here stops or kills it.
		obj.closeLeftEyeTween = (DG.Tweening.Tween)LuaScriptMgr.GetNetObject(L, 3, typeof(DG.Tweening.Tween));
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_openLeftEyeTween(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MegaMorphHelper obj = (MegaMorphHelper)o;

		if (obj == null) 
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) 
			{
				LuaDLL.luaL_error(L, "unknown member name openLeftEyeTween");
			} 
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index openLeftEyeTween on a nil value");
			}
		}

		// Replaces the open tween the same way, with no handling of the tween it overwrites.
		obj.openLeftEyeTween = (DG.Tweening.Tween)LuaScriptMgr.GetNetObject(L, 3, typeof(DG.Tweening.Tween));
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_leftEyeSeq(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MegaMorphHelper obj = (MegaMorphHelper)o;

		if (obj == null) 
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) 
			{
				LuaDLL.luaL_error(L, "unknown member name leftEyeSeq");
			} 
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index leftEyeSeq on a nil value");
			}
		}

		// Requests a Sequence for this field, narrower than the type requested for the Tween
		// members.
		obj.leftEyeSeq = (DG.Tweening.Sequence)LuaScriptMgr.GetNetObject(L, 3, typeof(DG.Tweening.Sequence));
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_closeRightEyeTween(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MegaMorphHelper obj = (MegaMorphHelper)o;

		if (obj == null) 
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) 
			{
				LuaDLL.luaL_error(L, "unknown member name closeRightEyeTween");
			} 
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index closeRightEyeTween on a nil value");
			}
		}

		// Mirrors set_closeLeftEyeTween for the right eye.
		obj.closeRightEyeTween = (DG.Tweening.Tween)LuaScriptMgr.GetNetObject(L, 3, typeof(DG.Tweening.Tween));
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_openRightEyeTween(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MegaMorphHelper obj = (MegaMorphHelper)o;

		if (obj == null) 
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) 
			{
				LuaDLL.luaL_error(L, "unknown member name openRightEyeTween");
			} 
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index openRightEyeTween on a nil value");
			}
		}

		// Mirrors set_openLeftEyeTween for the right eye.
		obj.openRightEyeTween = (DG.Tweening.Tween)LuaScriptMgr.GetNetObject(L, 3, typeof(DG.Tweening.Tween));
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_rightEyeSeq(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MegaMorphHelper obj = (MegaMorphHelper)o;

		if (obj == null) 
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) 
			{
				LuaDLL.luaL_error(L, "unknown member name rightEyeSeq");
			} 
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index rightEyeSeq on a nil value");
			}
		}

		// Mirrors set_leftEyeSeq for the right eye.
		obj.rightEyeSeq = (DG.Tweening.Sequence)LuaScriptMgr.GetNetObject(L, 3, typeof(DG.Tweening.Sequence));
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetPercentByChanName(IntPtr L)
	{
		// Called as a static with dot syntax after the argument count is checked against three.
		// For MegaMorphHelper.SetPercentByChanName(morph, "chan", 50), slot 1 is the morph, slot 2
		// the name and slot 3 becomes 50f; nothing is pushed back.
		LuaScriptMgr.CheckArgsCount(L, 3);
		MegaMorphBase arg0 = (MegaMorphBase)LuaScriptMgr.GetUnityObject(L, 1, typeof(MegaMorphBase));
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
		MegaMorphHelper.SetPercentByChanName(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetPercentByChanName(IntPtr L)
	{
		// Checks the count against two: the morph in slot 1 and the channel name in slot 2. The
		// static's result is pushed as the single return value.
		LuaScriptMgr.CheckArgsCount(L, 2);
		MegaMorphBase arg0 = (MegaMorphBase)LuaScriptMgr.GetUnityObject(L, 1, typeof(MegaMorphBase));
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		var o = MegaMorphHelper.GetPercentByChanName(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CalculateNewPercent(IntPtr L)
	{
		// Narrows the one number argument to float before CalculateNewPercent, then pushes
		// whatever that call returns as the single result.
		LuaScriptMgr.CheckArgsCount(L, 1);
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 1);
		var o = MegaMorphHelper.CalculateNewPercent(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int BlinkEye(IntPtr L)
	{
		// Treats slot 1 as self, so scripts write helper:BlinkEye(). GetUnityObjectSelf fetches it
		// by the type name "MegaMorphHelper", and the count of one allows no extra arguments.
		LuaScriptMgr.CheckArgsCount(L, 1);
		MegaMorphHelper obj = (MegaMorphHelper)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MegaMorphHelper");
		obj.BlinkEye();
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		// Backs the Lua __eq metamethod. Both operands are converted with as, so any value that is
		// not a UnityEngine.Object becomes null. The comparison then uses UnityEngine.Object's ==
		// operator, under which a destroyed object equals null. Two non-Unity values therefore
		// both become null and compare true.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Caches the Type that GetClassType pushes, so each call skips the typeof lookup.
	/// </summary>
	static Type classType = typeof(MegaMorphHelper);
}
