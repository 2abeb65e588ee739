/*
 * Exposes UnityEngine.UI.BaseMeshEffect to Lua with one overloaded method, a blocked constructor,
 * a type query and an equality metamethod. ModifyMesh chooses between its two C# overloads at call
 * time by checking the runtime types of the Lua arguments.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_BaseMeshEffectWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("ModifyMesh", ModifyMesh),
			new LuaMethod("New", _CreateUnityEngine_UI_BaseMeshEffect),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};
		
		LuaField[] fields = new LuaField[]
		{
		};
		// UnityEngine.EventSystems.UIBehaviour is given as the base type, and no fields are
		// exposed.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.BaseMeshEffect", typeof(UnityEngine.UI.BaseMeshEffect), regs, fields, typeof(UnityEngine.EventSystems.UIBehaviour));
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUnityEngine_UI_BaseMeshEffect(IntPtr L)
	{
		LuaDLL.luaL_error(L, "UnityEngine.UI.BaseMeshEffect class does not have a constructor function");
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
	
	/// <summary>
	/// Overload choice: with exactly two values on the stack, a VertexHelper in slot 2 is tried
	/// first, then a Mesh. Any other count or type combination falls through to the error. For
	/// example, (effect, mesh) fails the first CheckTypes and runs the Mesh branch.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ModifyMesh(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.UI.BaseMeshEffect), typeof(UnityEngine.UI.VertexHelper)))
		{
			UnityEngine.UI.BaseMeshEffect obj = (UnityEngine.UI.BaseMeshEffect)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.UI.BaseMeshEffect");
			UnityEngine.UI.VertexHelper arg0 = (UnityEngine.UI.VertexHelper)LuaScriptMgr.GetLuaObject(L, 2);
			obj.ModifyMesh(arg0);
			return 0;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.UI.BaseMeshEffect), typeof(UnityEngine.Mesh)))
		{
			UnityEngine.UI.BaseMeshEffect obj = (UnityEngine.UI.BaseMeshEffect)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.UI.BaseMeshEffect");
			UnityEngine.Mesh arg0 = (UnityEngine.Mesh)LuaScriptMgr.GetLuaObject(L, 2);
			obj.ModifyMesh(arg0);
			return 0;
		}
		// This is reached only when neither two-argument overload matched the stack.
		LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.UI.BaseMeshEffect.ModifyMesh");
		return 0;
	}
	
	/// <summary>
	/// Non-Unity values become null before the comparison, so Unity's overloaded == decides
	/// equality.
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
	
	static Type classType = typeof(UnityEngine.UI.BaseMeshEffect);
}
