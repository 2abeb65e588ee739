/// <summary>
/// Exposes Colorful.BaseEffect to Lua. Register builds a table of method callbacks and a table of
/// field getter/setter pairs, then hands both to LuaScriptMgr.RegisterLib under the name
/// Colorful.BaseEffect, with MonoBehaviour as the base type. Callbacks that act on an instance read
/// it from stack slot 1. Each callback returns how many values it pushed back to Lua. The field
/// accessors share one guard that raises a Lua error when slot 1 does not hold a live effect.
/// </summary>
public class Colorful_BaseEffectWrap {
	public Colorful_BaseEffectWrap() {
	}

	public static void Register(System.IntPtr L) {
		// These names are what Lua scripts call; __eq is the Lua equality metamethod, so ==
		// between two wrapped effects runs Lua_Eq.
		LuaMethod[] methods = new LuaMethod[] {
			new LuaMethod("Apply", Apply), 
			new LuaMethod("New", _CreateColorful_BaseEffect), 
			new LuaMethod("GetClassType", GetClassType), 
			new LuaMethod("__eq", Lua_Eq)
		};
		// Material gets no setter, so Lua can only read it, while Shader can be read and written.
		LuaField[] fields = new LuaField[] {
			new LuaField("Shader", get_Shader, set_Shader), 
			new LuaField("Material", get_Material, null)
		};
		LuaScriptMgr.RegisterLib(L, "Colorful.BaseEffect", typeof(Colorful.BaseEffect), methods, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateColorful_BaseEffect(System.IntPtr L) {
		// luaL_error raises a Lua error and does not return normally, so Lua can never construct
		// this type and the 0 below is never delivered.
		LuaInterface.LuaDLL.luaL_error(L, "Colorful.BaseEffect class does not have a constructor function");
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(System.IntPtr L) {
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Shader(System.IntPtr L) {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		Colorful.BaseEffect effect = (Colorful.BaseEffect)obj;
		// The cast to UnityEngine.Object selects Unity's equality, so a destroyed effect counts as
		// null just like a missing one. The error text then depends on whether slot 1 holds a Lua
		// table.
		if ((UnityEngine.Object)effect == (UnityEngine.Object)null) {
			LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaType == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name Shader");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index Shader on a nil value");
			}
		}
		// Runs only for a live effect, since luaL_error above does not return; the cast sends the
		// shader through the Push that takes a UnityEngine.Object.
		LuaScriptMgr.Push(L, (UnityEngine.Object)effect.Shader);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Material(System.IntPtr L) {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		Colorful.BaseEffect effect = (Colorful.BaseEffect)obj;
		if ((UnityEngine.Object)effect == (UnityEngine.Object)null) {
			LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaType == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name Material");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index Material on a nil value");
			}
		}
		LuaScriptMgr.Push(L, (UnityEngine.Object)effect.Material);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_Shader(System.IntPtr L) {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		Colorful.BaseEffect effect = (Colorful.BaseEffect)obj;
		if ((UnityEngine.Object)effect == (UnityEngine.Object)null) {
			LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaType == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name Shader");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index Shader on a nil value");
			}
		}
		// The new value is read from slot 3; slot 2 is skipped.
		effect.Shader = (UnityEngine.Shader)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Shader));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Apply(System.IntPtr L) {
		// Expects exactly three values, in order: the effect, the source texture and the
		// destination render texture.
		LuaScriptMgr.CheckArgsCount(L, 3);
		Colorful.BaseEffect effect = (Colorful.BaseEffect)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Colorful.BaseEffect");
		UnityEngine.Texture source = (UnityEngine.Texture)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Texture));
		UnityEngine.RenderTexture destination = (UnityEngine.RenderTexture)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.RenderTexture));
		effect.Apply(source, destination);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Lua_Eq(System.IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object left = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object right = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// as yields null for values that are not Unity objects, so two such values compare equal.
		// Unity's == also treats a destroyed object as null.
		bool equal = left == right;
		LuaScriptMgr.Push(L, equal);
		return 1;
	}

	private static System.Type classType = typeof(Colorful.BaseEffect);
}
