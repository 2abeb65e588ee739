/*
 * Binds UnityEngine.UI.BulletScreen.BulletScreenDisplayer to Lua through a static factory,
 * instance methods for adding bullets and fetching root transforms, and eight member accessors.
 * Methods check the argument count, then take the displayer from stack slot 1 through
 * GetUnityObjectSelf. Field accessors instead fetch slot 1 with GetLuaObject and raise their own
 * error when it is null. Only _curBulletTextInfoList and Enable can be written from Lua. Every
 * callback returns the number of values it pushed: 1 for getters and queries, 0 for setters and
 * void calls.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_BulletScreen_BulletScreenDisplayerWrap
{
	public static void Register(IntPtr L)
	{
		// Create sits beside the instance methods but is static in C# and reads no receiver.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Create", Create),
			new LuaMethod("AddBullet", AddBullet),
			new LuaMethod("GetTempRoot", GetTempRoot),
			new LuaMethod("GetRowRoot", GetRowRoot),
			new LuaMethod("New", _CreateUnityEngine_UI_BulletScreen_BulletScreenDisplayer),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};
		
		// Each entry pairs a getter with a setter. A null setter leaves the member read-only from
		// Lua, which holds for six of the eight.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("_curBulletTextInfoList", get__curBulletTextInfoList, set__curBulletTextInfoList),
			new LuaField("Enable", get_Enable, set_Enable),
			new LuaField("ScrollDuration", get_ScrollDuration, null),
			new LuaField("BulletScreenWidth", get_BulletScreenWidth, null),
			new LuaField("TextElementPrefab", get_TextElementPrefab, null),
			new LuaField("TextBoxNodeName", get_TextBoxNodeName, null),
			new LuaField("KillBulletTextDelay", get_KillBulletTextDelay, null),
			new LuaField("ScreenRoot", get_ScreenRoot, null),
		};
		// The type registers under its dotted C# name, with UnityEngine.MonoBehaviour given as the
		// base type.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.BulletScreen.BulletScreenDisplayer", typeof(UnityEngine.UI.BulletScreen.BulletScreenDisplayer), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}
	
	/// <summary>
	/// This always raises a Lua error, so Lua obtains instances through Create instead.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUnityEngine_UI_BulletScreen_BulletScreenDisplayer(IntPtr L)
	{
		LuaDLL.luaL_error(L, "UnityEngine.UI.BulletScreen.BulletScreenDisplayer class does not have a constructor function");
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
	
	/// <summary>
	/// All eight accessors share this getter pattern. Slot 1 is cast to the displayer, so a
	/// non-null value of another type fails at the cast with an InvalidCastException. A null value
	/// raises a Lua error whose text depends on what slot 1 held. This array member is pushed
	/// through PushArray rather than Push.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__curBulletTextInfoList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.BulletScreen.BulletScreenDisplayer obj = (UnityEngine.UI.BulletScreen.BulletScreenDisplayer)o;
		
		if (obj == null)
		{
			// A table in slot 1 is reported as an unknown member name. Anything else, including
			// nil, is reported as indexing a nil value.
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name _curBulletTextInfoList");
			else
				LuaDLL.luaL_error(L, "attempt to index _curBulletTextInfoList on a nil value");
		}
		
		LuaScriptMgr.PushArray(L, obj._curBulletTextInfoList);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Enable(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.BulletScreen.BulletScreenDisplayer obj = (UnityEngine.UI.BulletScreen.BulletScreenDisplayer)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Enable");
			else
				LuaDLL.luaL_error(L, "attempt to index Enable on a nil value");
		}
		
		LuaScriptMgr.Push(L, obj.Enable);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ScrollDuration(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.BulletScreen.BulletScreenDisplayer obj = (UnityEngine.UI.BulletScreen.BulletScreenDisplayer)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name ScrollDuration");
			else
				LuaDLL.luaL_error(L, "attempt to index ScrollDuration on a nil value");
		}
		
		LuaScriptMgr.Push(L, obj.ScrollDuration);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BulletScreenWidth(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.BulletScreen.BulletScreenDisplayer obj = (UnityEngine.UI.BulletScreen.BulletScreenDisplayer)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name BulletScreenWidth");
			else
				LuaDLL.luaL_error(L, "attempt to index BulletScreenWidth on a nil value");
		}
		
		LuaScriptMgr.Push(L, obj.BulletScreenWidth);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TextElementPrefab(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.BulletScreen.BulletScreenDisplayer obj = (UnityEngine.UI.BulletScreen.BulletScreenDisplayer)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name TextElementPrefab");
			else
				LuaDLL.luaL_error(L, "attempt to index TextElementPrefab on a nil value");
		}
		
		LuaScriptMgr.Push(L, obj.TextElementPrefab);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TextBoxNodeName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.BulletScreen.BulletScreenDisplayer obj = (UnityEngine.UI.BulletScreen.BulletScreenDisplayer)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name TextBoxNodeName");
			else
				LuaDLL.luaL_error(L, "attempt to index TextBoxNodeName on a nil value");
		}
		
		LuaScriptMgr.Push(L, obj.TextBoxNodeName);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_KillBulletTextDelay(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.BulletScreen.BulletScreenDisplayer obj = (UnityEngine.UI.BulletScreen.BulletScreenDisplayer)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name KillBulletTextDelay");
			else
				LuaDLL.luaL_error(L, "attempt to index KillBulletTextDelay on a nil value");
		}
		
		LuaScriptMgr.Push(L, obj.KillBulletTextDelay);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ScreenRoot(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.BulletScreen.BulletScreenDisplayer obj = (UnityEngine.UI.BulletScreen.BulletScreenDisplayer)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name ScreenRoot");
			else
				LuaDLL.luaL_error(L, "attempt to index ScreenRoot on a nil value");
		}
		
		LuaScriptMgr.Push(L, obj.ScreenRoot);
		return 1;
	}
	
	/// <summary>
	/// Setters use the same null check as the getters but read the new value from slot 3, and slot
	/// 2 is never read. Here the value is converted with GetArrayObject&lt;BulletTextInfo&gt; and
	/// assigned to the field as a whole.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__curBulletTextInfoList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.BulletScreen.BulletScreenDisplayer obj = (UnityEngine.UI.BulletScreen.BulletScreenDisplayer)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name _curBulletTextInfoList");
			else
				LuaDLL.luaL_error(L, "attempt to index _curBulletTextInfoList on a nil value");
		}
		
		obj._curBulletTextInfoList = LuaScriptMgr.GetArrayObject<UnityEngine.UI.BulletScreen.BulletTextInfo>(L, 3);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Enable(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.BulletScreen.BulletScreenDisplayer obj = (UnityEngine.UI.BulletScreen.BulletScreenDisplayer)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Enable");
			else
				LuaDLL.luaL_error(L, "attempt to index Enable on a nil value");
		}
		
		// This follows the same slot-3 rule as the array setter, with GetBoolean doing the
		// conversion.
		obj.Enable = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}
	
	/// <summary>
	/// This static factory reads no self object. Slot 1 must hold the BulletScreenDisplayerInfo
	/// itself, so a method-style call that adds a receiver puts two values on the stack and fails
	/// the count check.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Create(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.UI.BulletScreen.BulletScreenDisplayerInfo arg0 = (UnityEngine.UI.BulletScreen.BulletScreenDisplayerInfo)LuaScriptMgr.GetNetObject(L, 1, typeof(UnityEngine.UI.BulletScreen.BulletScreenDisplayerInfo));
		UnityEngine.UI.BulletScreen.BulletScreenDisplayer o = UnityEngine.UI.BulletScreen.BulletScreenDisplayer.Create(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	/// <summary>
	/// The method expects the displayer plus three arguments in order: a string, a boolean, and a
	/// number. The number is cast from double to int, which truncates toward zero, so 2.9 arrives
	/// as 2 and -1.5 as -1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddBullet(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		UnityEngine.UI.BulletScreen.BulletScreenDisplayer obj = (UnityEngine.UI.BulletScreen.BulletScreenDisplayer)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.UI.BulletScreen.BulletScreenDisplayer");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		System.Boolean arg1 = LuaScriptMgr.GetBoolean(L, 3);
		System.Int32 arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		obj.AddBullet(arg0, arg1, arg2);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTempRoot(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.UI.BulletScreen.BulletScreenDisplayer obj = (UnityEngine.UI.BulletScreen.BulletScreenDisplayer)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.UI.BulletScreen.BulletScreenDisplayer");
		UnityEngine.Transform o = obj.GetTempRoot();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	/// <summary>
	/// Slot 2 is converted with GetNetObject to BulletTextInfo, the same element type the
	/// _curBulletTextInfoList setter accepts. The returned Transform is pushed as the single
	/// result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRowRoot(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.UI.BulletScreen.BulletScreenDisplayer obj = (UnityEngine.UI.BulletScreen.BulletScreenDisplayer)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.UI.BulletScreen.BulletScreenDisplayer");
		UnityEngine.UI.BulletScreen.BulletTextInfo arg0 = (UnityEngine.UI.BulletScreen.BulletTextInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.UI.BulletScreen.BulletTextInfo));
		UnityEngine.Transform o = obj.GetRowRoot(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	/// <summary>
	/// The as cast turns non-Unity values into null, so UnityEngine.Object's overloaded == decides
	/// equality. Under that operator a destroyed object equals null, and two such values compare
	/// equal.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	/// <summary>
	/// This cached System.Type is returned by GetClassType and is set once when the wrapper type
	/// initializes.
	/// </summary>
	static Type classType = typeof(UnityEngine.UI.BulletScreen.BulletScreenDisplayer);
}
