/*
 * Exposes TextMeshProUGUI to Lua through LuaScriptMgr. Register builds one table of method
 * callbacks and one of property accessors, then registers them under the Lua name
 * "TMPro.TextMeshProUGUI", with TMP_Text passed as the parent type. Each callback reads its
 * arguments from the Lua stack, with the target object in slot 1, and calls the matching C#
 * member. It pushes any result and returns how many values it pushed, as the Lua C-function
 * convention requires. Property accessors resolve the target with GetLuaObject and report their
 * own Lua errors. Methods check the argument count first and resolve the target with
 * GetUnityObjectSelf.
 */
using System;
using LuaInterface;
using UnityEngine;

public class TMPro_TextMeshProUGUIWrap {
	public TMPro_TextMeshProUGUIWrap() {
	}

	/// <summary>
	/// Called once per Lua state. The Lua-visible names in both tables must match the C# members
	/// the callbacks invoke, because scripts look them up by these strings.
	/// </summary>
	public static void Register(IntPtr L) {
		// "New" always raises an error, so scripts cannot construct this type. "__eq" replaces
		// Lua's default equality for these objects with the Unity comparison in Lua_Eq.
		LuaMethod[] funcs = new LuaMethod[] {
			new LuaMethod("CalculateLayoutInputHorizontal", CalculateLayoutInputHorizontal),
			new LuaMethod("CalculateLayoutInputVertical", CalculateLayoutInputVertical),
			new LuaMethod("SetVerticesDirty", SetVerticesDirty),
			new LuaMethod("SetLayoutDirty", SetLayoutDirty),
			
			new LuaMethod("SetMaterialDirty", SetMaterialDirty),
			new LuaMethod("SetAllDirty", SetAllDirty),
			new LuaMethod("Rebuild", Rebuild),
			new LuaMethod("GetModifiedMaterial", GetModifiedMaterial),
			
			new LuaMethod("RecalculateClipping", RecalculateClipping),
			new LuaMethod("RecalculateMasking", RecalculateMasking),
			new LuaMethod("Cull", Cull),
			new LuaMethod("UpdateMeshPadding", UpdateMeshPadding),
			
			new LuaMethod("ForceMeshUpdate", ForceMeshUpdate),
			new LuaMethod("GetTextInfo", GetTextInfo),
			new LuaMethod("ClearMesh", ClearMesh),
			new LuaMethod("UpdateGeometry", UpdateGeometry),
			
			new LuaMethod("UpdateVertexData", UpdateVertexData),
			new LuaMethod("UpdateFontAsset", UpdateFontAsset),
			new LuaMethod("New", _CreateTMPro_TextMeshProUGUI),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// A null setter makes the property read-only from Lua. Only autoSizeTextContainer and
		// maskOffset can be assigned.
		LuaField[] fields = new LuaField[] {
			new LuaField("materialForRendering", get_materialForRendering, null),
			new LuaField("autoSizeTextContainer", get_autoSizeTextContainer, set_autoSizeTextContainer),
			new LuaField("mesh", get_mesh, null),
			new LuaField("canvasRenderer", get_canvasRenderer, null),
			
			new LuaField("inlineGraphicManager", get_inlineGraphicManager, null),
			new LuaField("maskOffset", get_maskOffset, set_maskOffset),
		};
		
		LuaScriptMgr.RegisterLib(L, "TMPro.TextMeshProUGUI", typeof(global::TMPro.TextMeshProUGUI), funcs, fields, typeof(global::TMPro.TMP_Text));
	}
	
	/// <summary>
	/// MonoPInvokeCallback lets this static method be handed to native Lua as a function pointer
	/// under AOT compilation. Every callback below carries it for the same reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateTMPro_TextMeshProUGUI(IntPtr L) {
		// Instances cannot be created from Lua. Scripts must get an existing component from
		// elsewhere.
		LuaDLL.luaL_error(L, "TMPro.TextMeshProUGUI class does not have a constructor function");
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L) {
		// Pushes the cached System.Type from classType rather than an instance, so Lua code can
		// pass it where a type is expected.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_materialForRendering(IntPtr L) {
		// The hard cast below throws InvalidCastException if slot 1 holds a non-null object of
		// another type. Only null takes the error branch.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TextMeshProUGUI obj = (TMPro.TextMeshProUGUI)o;
		if(obj == null) {
			// A table in slot 1 means a Lua-side object was indexed with a name it lacks. Anything
			// else, such as nil, gets the "nil value" message. The same two-way check repeats in
			// every accessor below.
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name materialForRendering");
			} else {
				LuaDLL.luaL_error(L, "attempt to index materialForRendering on a nil value");
			}
		}
		// Returns 1 because exactly one value, the property value, is left on the stack for the
		// Lua caller.
		LuaScriptMgr.Push(L, obj.materialForRendering);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_autoSizeTextContainer(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TextMeshProUGUI obj = (TMPro.TextMeshProUGUI)o;
		if(obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name autoSizeTextContainer");
			} else {
				LuaDLL.luaL_error(L, "attempt to index autoSizeTextContainer on a nil value");
			}
		}
		// The C# bool is pushed as a Lua boolean. The other getters follow the same pattern,
		// varying only the property read and its pushed type.
		LuaScriptMgr.Push(L, obj.autoSizeTextContainer);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mesh(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TextMeshProUGUI obj = (TMPro.TextMeshProUGUI)o;
		if(obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name mesh");
			} else {
				LuaDLL.luaL_error(L, "attempt to index mesh on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.mesh);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_canvasRenderer(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TextMeshProUGUI obj = (TMPro.TextMeshProUGUI)o;
		if(obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name canvasRenderer");
			} else {
				LuaDLL.luaL_error(L, "attempt to index canvasRenderer on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.canvasRenderer);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_inlineGraphicManager(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TextMeshProUGUI obj = (TMPro.TextMeshProUGUI)o;
		if(obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name inlineGraphicManager");
			} else {
				LuaDLL.luaL_error(L, "attempt to index inlineGraphicManager on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.inlineGraphicManager);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_maskOffset(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TextMeshProUGUI obj = (TMPro.TextMeshProUGUI)o;
		if(obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name maskOffset");
			} else {
				LuaDLL.luaL_error(L, "attempt to index maskOffset on a nil value");
			}
		}
		// maskOffset is a Vector4. It is pushed back to Lua the same way as the other getters.
		LuaScriptMgr.Push(L, obj.maskOffset);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_autoSizeTextContainer(IntPtr L) {
		// Setters resolve the target from slot 1 exactly as the getters do, with the same error
		// messages.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TextMeshProUGUI obj = (TMPro.TextMeshProUGUI)o;
		if(obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name autoSizeTextContainer");
			} else {
				LuaDLL.luaL_error(L, "attempt to index autoSizeTextContainer on a nil value");
			}
		}
		// Slot 2 is not read here. The new value comes from slot 3, and the setter returns 0
		// because it pushes nothing back.
		obj.autoSizeTextContainer = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_maskOffset(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TMPro.TextMeshProUGUI obj = (TMPro.TextMeshProUGUI)o;
		if(obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name maskOffset");
			} else {
				LuaDLL.luaL_error(L, "attempt to index maskOffset on a nil value");
			}
		}
		// The value in slot 3 is read as a Vector4.
		obj.maskOffset = LuaScriptMgr.GetVector4(L, 3);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CalculateLayoutInputHorizontal(IntPtr L) {
		// Requires exactly one stack value, the target, so calling with extra arguments fails
		// before the method runs. The other fixed-arity wrappers use the same check with their own
		// counts.
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Unlike the property accessors, methods resolve self through GetUnityObjectSelf, which is
		// given the type name to use in its own diagnostics.
		TMPro.TextMeshProUGUI obj = (TMPro.TextMeshProUGUI)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TMPro.TextMeshProUGUI");
		obj.CalculateLayoutInputHorizontal();
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CalculateLayoutInputVertical(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		TMPro.TextMeshProUGUI obj = (TMPro.TextMeshProUGUI)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TMPro.TextMeshProUGUI");
		obj.CalculateLayoutInputVertical();
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetVerticesDirty(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		TMPro.TextMeshProUGUI obj = (TMPro.TextMeshProUGUI)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TMPro.TextMeshProUGUI");
		obj.SetVerticesDirty();
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLayoutDirty(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		TMPro.TextMeshProUGUI obj = (TMPro.TextMeshProUGUI)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TMPro.TextMeshProUGUI");
		obj.SetLayoutDirty();
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMaterialDirty(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		TMPro.TextMeshProUGUI obj = (TMPro.TextMeshProUGUI)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TMPro.TextMeshProUGUI");
		obj.SetMaterialDirty();
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAllDirty(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		TMPro.TextMeshProUGUI obj = (TMPro.TextMeshProUGUI)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TMPro.TextMeshProUGUI");
		obj.SetAllDirty();
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Rebuild(IntPtr L) {
		// Two values are expected: the target and a CanvasUpdate value.
		LuaScriptMgr.CheckArgsCount(L, 2);
		TMPro.TextMeshProUGUI obj = (TMPro.TextMeshProUGUI)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TMPro.TextMeshProUGUI");
		// The enum arrives from Lua as a boxed .NET object and is unboxed to CanvasUpdate.
		UnityEngine.UI.CanvasUpdate arg0 = (UnityEngine.UI.CanvasUpdate)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.UI.CanvasUpdate));
		obj.Rebuild(arg0);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetModifiedMaterial(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		TMPro.TextMeshProUGUI obj = (TMPro.TextMeshProUGUI)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TMPro.TextMeshProUGUI");
		// The material argument is resolved as a Unity object of type Material.
		UnityEngine.Material arg0 = (UnityEngine.Material)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Material));
		// The material returned by GetModifiedMaterial is pushed back, so the callback returns 1.
		UnityEngine.Material o = obj.GetModifiedMaterial(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RecalculateClipping(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		TMPro.TextMeshProUGUI obj = (TMPro.TextMeshProUGUI)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TMPro.TextMeshProUGUI");
		obj.RecalculateClipping();
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RecalculateMasking(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		TMPro.TextMeshProUGUI obj = (TMPro.TextMeshProUGUI)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TMPro.TextMeshProUGUI");
		obj.RecalculateMasking();
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Cull(IntPtr L) {
		// Three values are expected: the target, a Rect and a bool. Slot order must match Cull's
		// parameter order.
		LuaScriptMgr.CheckArgsCount(L, 3);
		TMPro.TextMeshProUGUI obj = (TMPro.TextMeshProUGUI)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TMPro.TextMeshProUGUI");
		// Rect is a struct, so it is unboxed from the .NET object held in slot 2.
		UnityEngine.Rect arg0 = (UnityEngine.Rect)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.Rect));
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		obj.Cull(arg0, arg1);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateMeshPadding(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		TMPro.TextMeshProUGUI obj = (TMPro.TextMeshProUGUI)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TMPro.TextMeshProUGUI");
		obj.UpdateMeshPadding();
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ForceMeshUpdate(IntPtr L) {
		// Overloads are chosen by stack size. For example, t:ForceMeshUpdate() leaves 1 value and
		// calls the parameterless overload, while t:ForceMeshUpdate(true) leaves 2 values and
		// passes the bool.
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 1)
		{
			TMPro.TextMeshProUGUI obj = (TMPro.TextMeshProUGUI)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TMPro.TextMeshProUGUI");
			obj.ForceMeshUpdate();
			return 0;
		}
		else if (count == 2)
		{
			TMPro.TextMeshProUGUI obj = (TMPro.TextMeshProUGUI)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TMPro.TextMeshProUGUI");
			System.Boolean arg0 = LuaScriptMgr.GetBoolean(L, 2);
			obj.ForceMeshUpdate(arg0);
			return 0;
		}

		// Any other argument count, such as 0 or 3, reaches this error.
		LuaDLL.luaL_error(L, "invalid arguments to method: TMPro.TextMeshProUGUI.ForceMeshUpdate");
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTextInfo(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		TMPro.TextMeshProUGUI obj = (TMPro.TextMeshProUGUI)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TMPro.TextMeshProUGUI");
		// Slot 2 is read as a Lua string and passed to GetTextInfo.
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		TMPro.TMP_TextInfo o = obj.GetTextInfo(arg0);
		// The TMP_TextInfo result is pushed with PushObject rather than the Push overloads used
		// for Unity objects and primitives.
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearMesh(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		TMPro.TextMeshProUGUI obj = (TMPro.TextMeshProUGUI)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TMPro.TextMeshProUGUI");
		obj.ClearMesh();
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateGeometry(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 3);
		TMPro.TextMeshProUGUI obj = (TMPro.TextMeshProUGUI)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TMPro.TextMeshProUGUI");
		UnityEngine.Mesh arg0 = (UnityEngine.Mesh)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Mesh));
		// Lua numbers arrive as double. The cast to int truncates toward zero, so 2.9 becomes 2
		// and -1.5 becomes -1.
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.UpdateGeometry(arg0, arg1);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateVertexData(IntPtr L) {
		// The same count-based dispatch as ForceMeshUpdate. One value updates with no flags
		// argument, and two values pass the flags.
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 1)
		{
			TMPro.TextMeshProUGUI obj = (TMPro.TextMeshProUGUI)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TMPro.TextMeshProUGUI");
			obj.UpdateVertexData();
			return 0;
		}
		else if (count == 2)
		{
			TMPro.TextMeshProUGUI obj = (TMPro.TextMeshProUGUI)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TMPro.TextMeshProUGUI");
			// The flags value is unboxed from slot 2 as TMP_VertexDataUpdateFlags.
			TMPro.TMP_VertexDataUpdateFlags arg0 = (TMPro.TMP_VertexDataUpdateFlags)LuaScriptMgr.GetNetObject(L, 2, typeof(TMPro.TMP_VertexDataUpdateFlags));
			obj.UpdateVertexData(arg0);
			return 0;
		}

		// Counts other than 1 or 2 fall through to this error.
		LuaDLL.luaL_error(L, "invalid arguments to method: TMPro.TextMeshProUGUI.UpdateVertexData");
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateFontAsset(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		TMPro.TextMeshProUGUI obj = (TMPro.TextMeshProUGUI)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TMPro.TextMeshProUGUI");
		obj.UpdateFontAsset();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The "as" cast gives null for anything that is not a UnityEngine.Object, so two such
		// non-Unity values compare equal.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// This uses UnityEngine.Object's overloaded ==, which compares native object identity and
		// treats a destroyed object as equal to null.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// A single static Type shared by every GetClassType call. It is initialized when the class is
	/// first used.
	/// </summary>
	static Type classType = typeof(TMPro.TextMeshProUGUI);
}
