/// <summary>
/// Exposes the UIModelScript component to Lua scripts. Register builds one table that binds
/// Lua-visible method names to static callbacks, and a second that binds field names to getter and
/// setter pairs. It passes both to LuaScriptMgr.RegisterLib under the name "UIModelScript", so
/// Register has to run on a Lua state before scripts there can use that name. Every callback
/// follows the Lua C-function convention: it reads its arguments from the stack of the state L and
/// returns how many results it pushed. Instance members take the component from stack slot 1,
/// static fields ignore that slot, and overloaded methods are chosen by counting the stack.
/// </summary>
public class UIModelScriptWrap
{
	public static void Register(System.IntPtr L)
	{
		// Method table. "New" is bound to a callback that only raises an error, so Lua code cannot
		// create this component. "__eq" installs Lua's equality metamethod, so == between two
		// wrapped values runs Lua_Eq.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("SetDirLight", UIModelScriptWrap.SetDirLight),
			new LuaMethod("SetNoShadowShader", UIModelScriptWrap.SetNoShadowShader),
			new LuaMethod("SetRenderModel", UIModelScriptWrap.SetRenderModel),
			new LuaMethod("SetRenderModelByPath", UIModelScriptWrap.SetRenderModelByPath),
			new LuaMethod("Clear", UIModelScriptWrap.Clear),
			new LuaMethod("RotateModel", UIModelScriptWrap.RotateModel),
			new LuaMethod("New", UIModelScriptWrap._CreateUIModelScript),
			new LuaMethod("GetClassType", UIModelScriptWrap.GetClassType),
			new LuaMethod("__eq", UIModelScriptWrap.Lua_Eq)
		};
		// Field table, with one getter/setter pair per exposed name. "reflectionProbe" has a null
		// setter, so no write callback exists for it. The underscored entries give Lua direct
		// access to the component's own members, both static and per-instance.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("UIModelScriptCount", UIModelScriptWrap.get_UIModelScriptCount, UIModelScriptWrap.set_UIModelScriptCount),
			new LuaField("_reflectionProbe", UIModelScriptWrap.get__reflectionProbe, UIModelScriptWrap.set__reflectionProbe),
			new LuaField("_renderModel", UIModelScriptWrap.get__renderModel, UIModelScriptWrap.set__renderModel),
			new LuaField("_renderCam", UIModelScriptWrap.get__renderCam, UIModelScriptWrap.set__renderCam),
			new LuaField("_uiModelIndex", UIModelScriptWrap.get__uiModelIndex, UIModelScriptWrap.set__uiModelIndex),
			new LuaField("_ifFromActor", UIModelScriptWrap.get__ifFromActor, UIModelScriptWrap.set__ifFromActor),
			new LuaField("_isSetRotation", UIModelScriptWrap.get__isSetRotation, UIModelScriptWrap.set__isSetRotation),
			new LuaField("_originalRotation", UIModelScriptWrap.get__originalRotation, UIModelScriptWrap.set__originalRotation),
			new LuaField("_toSetRotatoin", UIModelScriptWrap.get__toSetRotatoin, UIModelScriptWrap.set__toSetRotatoin),
			new LuaField("_isNeedResetLightDir", UIModelScriptWrap.get__isNeedResetLightDir, UIModelScriptWrap.set__isNeedResetLightDir),
			new LuaField("reflectionProbe", UIModelScriptWrap.get_reflectionProbe, null),
			new LuaField("coroutine", UIModelScriptWrap.get_coroutine, UIModelScriptWrap.set_coroutine)
		};
		// Registers the method and field tables together with the component type, and passes
		// MonoBehaviour as the base-type argument.
		LuaScriptMgr.RegisterLib(L, "UIModelScript", typeof(UIModelScript), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateUIModelScript(System.IntPtr L)
	{
		// luaL_error raises a Lua error on every call to New. In standard Lua it does not return
		// normally, so the following return is not reached on that path. Instances reach Lua only
		// when C# code pushes them.
		LuaInterface.LuaDLL.luaL_error(L, "UIModelScript class does not have a constructor function");
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(System.IntPtr L)
	{
		// Pushes the cached static classType instead of evaluating typeof on each call, and
		// returns one result.
		LuaScriptMgr.Push(L, UIModelScriptWrap.classType);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_UIModelScriptCount(System.IntPtr L)
	{
		// UIModelScriptCount is static, so nothing is read from the stack. The getter gives the
		// same value whether it is reached through the class table or through any instance.
		LuaScriptMgr.Push(L, UIModelScript.UIModelScriptCount);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get__reflectionProbe(System.IntPtr L)
	{
		// Also static, so the instance in slot 1, if any, is ignored.
		LuaScriptMgr.Push(L, UIModelScript._reflectionProbe);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get__renderModel(System.IntPtr L)
	{
		// Slot 1 holds the value being indexed. The cast that follows throws InvalidCastException
		// if that value is a non-null object of some other type; only null reaches the check
		// below.
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		UIModelScript uimodelScript = (UIModelScript)luaObject;
		// A null result means slot 1 is not a component. If it is a table, the field was most
		// likely asked for on the class table rather than on an instance, hence "unknown member".
		// Any other value, such as nil, gets the nil-index message.
		if (uimodelScript == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _renderModel");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _renderModel on a nil value");
			}
		}
		// Reached only with a non-null instance, because both error branches above raise a Lua
		// error first. The Transform reference is pushed as one result.
		LuaScriptMgr.Push(L, uimodelScript._renderModel);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get__renderCam(System.IntPtr L)
	{
		// Same instance lookup and null handling as the _renderModel getter, here for the Camera
		// field.
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		UIModelScript uimodelScript = (UIModelScript)luaObject;
		if (uimodelScript == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _renderCam");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _renderCam on a nil value");
			}
		}
		LuaScriptMgr.Push(L, uimodelScript._renderCam);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get__uiModelIndex(System.IntPtr L)
	{
		// Instance lookup for the integer index field; the same two error messages name
		// _uiModelIndex.
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		UIModelScript uimodelScript = (UIModelScript)luaObject;
		if (uimodelScript == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _uiModelIndex");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _uiModelIndex on a nil value");
			}
		}
		LuaScriptMgr.Push(L, uimodelScript._uiModelIndex);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get__ifFromActor(System.IntPtr L)
	{
		// Instance lookup for the _ifFromActor flag, which is pushed as a Lua boolean.
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		UIModelScript uimodelScript = (UIModelScript)luaObject;
		if (uimodelScript == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _ifFromActor");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _ifFromActor on a nil value");
			}
		}
		LuaScriptMgr.Push(L, uimodelScript._ifFromActor);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get__isSetRotation(System.IntPtr L)
	{
		// Instance lookup for the _isSetRotation flag.
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		UIModelScript uimodelScript = (UIModelScript)luaObject;
		if (uimodelScript == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _isSetRotation");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _isSetRotation on a nil value");
			}
		}
		LuaScriptMgr.Push(L, uimodelScript._isSetRotation);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get__originalRotation(System.IntPtr L)
	{
		// Instance lookup for the stored Quaternion _originalRotation.
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		UIModelScript uimodelScript = (UIModelScript)luaObject;
		if (uimodelScript == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _originalRotation");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _originalRotation on a nil value");
			}
		}
		LuaScriptMgr.Push(L, uimodelScript._originalRotation);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get__toSetRotatoin(System.IntPtr L)
	{
		// Instance lookup for _toSetRotatoin. The Lua name matches the C# member spelling exactly,
		// so scripts must use this spelling.
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		UIModelScript uimodelScript = (UIModelScript)luaObject;
		if (uimodelScript == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _toSetRotatoin");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _toSetRotatoin on a nil value");
			}
		}
		LuaScriptMgr.Push(L, uimodelScript._toSetRotatoin);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get__isNeedResetLightDir(System.IntPtr L)
	{
		// Instance lookup for the _isNeedResetLightDir flag.
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		UIModelScript uimodelScript = (UIModelScript)luaObject;
		if (uimodelScript == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _isNeedResetLightDir");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _isNeedResetLightDir on a nil value");
			}
		}
		LuaScriptMgr.Push(L, uimodelScript._isNeedResetLightDir);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_reflectionProbe(System.IntPtr L)
	{
		// Static, read-only from Lua because the field table registers no setter for it. This is a
		// separate member from the static _reflectionProbe field exposed above.
		LuaScriptMgr.Push(L, UIModelScript.reflectionProbe);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_coroutine(System.IntPtr L)
	{
		// Instance lookup for the coroutine member; its value is pushed as a .NET object.
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		UIModelScript uimodelScript = (UIModelScript)luaObject;
		if (uimodelScript == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name coroutine");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index coroutine on a nil value");
			}
		}
		LuaScriptMgr.Push(L, uimodelScript.coroutine);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_UIModelScriptCount(System.IntPtr L)
	{
		// Setters take the assigned value from stack slot 3; for a Lua assignment, slots 1 and 2
		// hold the indexed value and the key. The cast from double to int truncates toward zero,
		// so 3.9 stores 3 and -3.9 stores -3.
		UIModelScript.UIModelScriptCount = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set__reflectionProbe(System.IntPtr L)
	{
		// Static setter, so slot 1 is never checked. GetUnityObject is asked for a ReflectionProbe
		// taken from slot 3.
		UIModelScript._reflectionProbe = (UnityEngine.ReflectionProbe)((object)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.ReflectionProbe)));
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set__renderModel(System.IntPtr L)
	{
		// Instance setters check slot 1 the same way the getters do, so assigning on the class
		// table or on nil raises the same messages.
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		UIModelScript uimodelScript = (UIModelScript)luaObject;
		if (uimodelScript == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _renderModel");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _renderModel on a nil value");
			}
		}
		// The new Transform is read from slot 3 and replaces the stored reference.
		uimodelScript._renderModel = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Transform));
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set__renderCam(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		UIModelScript uimodelScript = (UIModelScript)luaObject;
		if (uimodelScript == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _renderCam");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _renderCam on a nil value");
			}
		}
		// The new Camera is read from slot 3.
		uimodelScript._renderCam = (UnityEngine.Camera)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Camera));
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set__uiModelIndex(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		UIModelScript uimodelScript = (UIModelScript)luaObject;
		if (uimodelScript == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _uiModelIndex");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _uiModelIndex on a nil value");
			}
		}
		// Same truncating int conversion as set_UIModelScriptCount: assigning 1.5 stores 1.
		uimodelScript._uiModelIndex = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set__ifFromActor(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		UIModelScript uimodelScript = (UIModelScript)luaObject;
		if (uimodelScript == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _ifFromActor");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _ifFromActor on a nil value");
			}
		}
		// The flag is read with GetBoolean from slot 3.
		uimodelScript._ifFromActor = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set__isSetRotation(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		UIModelScript uimodelScript = (UIModelScript)luaObject;
		if (uimodelScript == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _isSetRotation");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _isSetRotation on a nil value");
			}
		}
		// Stores the flag read from slot 3.
		uimodelScript._isSetRotation = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set__originalRotation(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		UIModelScript uimodelScript = (UIModelScript)luaObject;
		if (uimodelScript == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _originalRotation");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _originalRotation on a nil value");
			}
		}
		// The assigned value must be something GetQuaternion can convert from slot 3.
		uimodelScript._originalRotation = LuaScriptMgr.GetQuaternion(L, 3);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set__toSetRotatoin(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		UIModelScript uimodelScript = (UIModelScript)luaObject;
		if (uimodelScript == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _toSetRotatoin");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _toSetRotatoin on a nil value");
			}
		}
		// Stores the Quaternion read from slot 3 into _toSetRotatoin.
		uimodelScript._toSetRotatoin = LuaScriptMgr.GetQuaternion(L, 3);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set__isNeedResetLightDir(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		UIModelScript uimodelScript = (UIModelScript)luaObject;
		if (uimodelScript == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name _isNeedResetLightDir");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index _isNeedResetLightDir on a nil value");
			}
		}
		// Stores the flag read from slot 3.
		uimodelScript._isNeedResetLightDir = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_coroutine(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		UIModelScript uimodelScript = (UIModelScript)luaObject;
		if (uimodelScript == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name coroutine");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index coroutine on a nil value");
			}
		}
		// GetNetObject is asked for an IEnumerator, so slot 3 must hold a wrapped .NET object of
		// that kind.
		uimodelScript.coroutine = (System.Collections.IEnumerator)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.IEnumerator));
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetDirLight(System.IntPtr L)
	{
		// The count includes the component itself, so 1 means a call such as obj:SetDirLight()
		// with no further arguments.
		LuaScriptMgr.CheckArgsCount(L, 1);
		// GetUnityObjectSelf fetches the component from slot 1; the type name is supplied to it
		// alongside the slot.
		UIModelScript uimodelScript = (UIModelScript)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIModelScript");
		uimodelScript.SetDirLight();
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetNoShadowShader(System.IntPtr L)
	{
		// Two values: the component plus the Transform in slot 2 that is passed to
		// SetNoShadowShader.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UIModelScript uimodelScript = (UIModelScript)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIModelScript");
		UnityEngine.Transform tfrm = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Transform));
		uimodelScript.SetNoShadowShader(tfrm);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetRenderModel(System.IntPtr L)
	{
		// Overloads are chosen by the total number of stack values, including the component. For
		// example, obj:SetRenderModel(t, euler, pos, 1, 2) leaves 6 values and takes the
		// five-parameter branch.
		int num = LuaInterface.LuaDLL.lua_gettop(L);
		if (num == 6)
		{
			UIModelScript uimodelScript = (UIModelScript)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIModelScript");
			UnityEngine.Transform renderModelTrans = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Transform));
			UnityEngine.Vector3 eularOffset = LuaScriptMgr.GetVector3(L, 3);
			UnityEngine.Vector3 posOffset = LuaScriptMgr.GetVector3(L, 4);
			// Lua numbers arrive as double and are narrowed to float for the scale arguments.
			float scaleXZ = (float)LuaScriptMgr.GetNumber(L, 5);
			float scaleY = (float)LuaScriptMgr.GetNumber(L, 6);
			uimodelScript.SetRenderModel(renderModelTrans, eularOffset, posOffset, scaleXZ, scaleY);
			return 0;
		}
		// Seven values add a trailing boolean, which is forwarded as isClearRenderModelTrans to
		// the longer overload.
		if (num == 7)
		{
			UIModelScript uimodelScript2 = (UIModelScript)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIModelScript");
			UnityEngine.Transform renderModelTrans2 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Transform));
			UnityEngine.Vector3 eularOffset2 = LuaScriptMgr.GetVector3(L, 3);
			UnityEngine.Vector3 posOffset2 = LuaScriptMgr.GetVector3(L, 4);
			float scaleXZ2 = (float)LuaScriptMgr.GetNumber(L, 5);
			float scaleY2 = (float)LuaScriptMgr.GetNumber(L, 6);
			bool isClearRenderModelTrans = LuaScriptMgr.GetBoolean(L, 7);
			uimodelScript2.SetRenderModel(renderModelTrans2, eularOffset2, posOffset2, scaleXZ2, scaleY2, isClearRenderModelTrans);
			return 0;
		}
		// Any other count, fewer than 6 or more than 7, raises this error instead of calling the
		// component.
		LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: UIModelScript.SetRenderModel");
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetRenderModelByPath(System.IntPtr L)
	{
		// Four call shapes are accepted, from 5 to 8 stack values, each adding one trailing
		// parameter. For example, obj:SetRenderModelByPath(full, rel, euler, pos, 1.5, fn) leaves
		// 7 values and reaches the onFinish branch.
		int num = LuaInterface.LuaDLL.lua_gettop(L);
		if (num == 5)
		{
			UIModelScript uimodelScript = (UIModelScript)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIModelScript");
			// Two path strings are read from slots 2 and 3 and passed through unchanged.
			string fullPath = LuaScriptMgr.GetLuaString(L, 2);
			string relevantPath = LuaScriptMgr.GetLuaString(L, 3);
			UnityEngine.Vector3 eulerOffset = LuaScriptMgr.GetVector3(L, 4);
			UnityEngine.Vector3 posOffset = LuaScriptMgr.GetVector3(L, 5);
			uimodelScript.SetRenderModelByPath(fullPath, relevantPath, eulerOffset, posOffset);
			return 0;
		}
		if (num == 6)
		{
			UIModelScript uimodelScript2 = (UIModelScript)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIModelScript");
			string fullPath2 = LuaScriptMgr.GetLuaString(L, 2);
			string relevantPath2 = LuaScriptMgr.GetLuaString(L, 3);
			UnityEngine.Vector3 eulerOffset2 = LuaScriptMgr.GetVector3(L, 4);
			UnityEngine.Vector3 posOffset2 = LuaScriptMgr.GetVector3(L, 5);
			// Six values add a scale, narrowed from double to float.
			float scale = (float)LuaScriptMgr.GetNumber(L, 6);
			uimodelScript2.SetRenderModelByPath(fullPath2, relevantPath2, eulerOffset2, posOffset2, scale);
			return 0;
		}
		if (num == 7)
		{
			UIModelScript uimodelScript3 = (UIModelScript)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIModelScript");
			string fullPath3 = LuaScriptMgr.GetLuaString(L, 2);
			string relevantPath3 = LuaScriptMgr.GetLuaString(L, 3);
			UnityEngine.Vector3 eulerOffset3 = LuaScriptMgr.GetVector3(L, 4);
			UnityEngine.Vector3 posOffset3 = LuaScriptMgr.GetVector3(L, 5);
			float scale2 = (float)LuaScriptMgr.GetNumber(L, 6);
			// Seven values add a Lua function in slot 7, forwarded as onFinish.
			LuaInterface.LuaFunction onFinish = LuaScriptMgr.GetLuaFunction(L, 7);
			uimodelScript3.SetRenderModelByPath(fullPath3, relevantPath3, eulerOffset3, posOffset3, scale2, onFinish);
			return 0;
		}
		if (num == 8)
		{
			UIModelScript uimodelScript4 = (UIModelScript)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIModelScript");
			string fullPath4 = LuaScriptMgr.GetLuaString(L, 2);
			string relevantPath4 = LuaScriptMgr.GetLuaString(L, 3);
			UnityEngine.Vector3 eulerOffset4 = LuaScriptMgr.GetVector3(L, 4);
			UnityEngine.Vector3 posOffset4 = LuaScriptMgr.GetVector3(L, 5);
			float scale3 = (float)LuaScriptMgr.GetNumber(L, 6);
			LuaInterface.LuaFunction onFinish2 = LuaScriptMgr.GetLuaFunction(L, 7);
			// Eight values add powOfFinishCountMax in slot 8, also narrowed to float.
			float powOfFinishCountMax = (float)LuaScriptMgr.GetNumber(L, 8);
			uimodelScript4.SetRenderModelByPath(fullPath4, relevantPath4, eulerOffset4, posOffset4, scale3, onFinish2, powOfFinishCountMax);
			return 0;
		}
		// Counts outside 5 through 8 raise this error.
		LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: UIModelScript.SetRenderModelByPath");
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Clear(System.IntPtr L)
	{
		// Only the component is expected, as in obj:Clear().
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIModelScript uimodelScript = (UIModelScript)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIModelScript");
		uimodelScript.Clear();
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RotateModel(System.IntPtr L)
	{
		// Four values: the component plus three numbers in slots 2 to 4, each narrowed to float
		// before RotateModel receives them as x, y and z.
		LuaScriptMgr.CheckArgsCount(L, 4);
		UIModelScript uimodelScript = (UIModelScript)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIModelScript");
		float x = (float)LuaScriptMgr.GetNumber(L, 2);
		float y = (float)LuaScriptMgr.GetNumber(L, 3);
		float z = (float)LuaScriptMgr.GetNumber(L, 4);
		uimodelScript.RotateModel(x, y, z);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Lua_Eq(System.IntPtr L)
	{
		// Called by Lua for ==, with exactly the two operands on the stack.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as cast turns any operand that is not a UnityEngine.Object into null instead of
		// throwing.
		UnityEngine.Object @object = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object object2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// This uses UnityEngine.Object's overloaded ==, so the comparison follows Unity's rules,
		// under which a destroyed object equals null. If neither operand is a UnityEngine.Object,
		// both sides become null and the result is true.
		bool b = @object == object2;
		LuaScriptMgr.Push(L, b);
		return 1;
	}
	/// <summary>
	/// The type is cached once for the class and returned by GetClassType.
	/// </summary>
	static System.Type classType = typeof(UIModelScript);
}
