/*
 * Exposes the async UI sprite manager's static members, and one instance method, to Lua scripts
 * through LuaInterface. Register builds one table of callable methods and one of field accessors,
 * then hands both to LuaScriptMgr.RegisterLib under the manager's full type name, with
 * MonoBehaviour as the base. Each callback reads its arguments from fixed Lua stack positions and
 * converts them to .NET types. It then calls the matching AsyncManager member, pushes any results
 * and returns how many values it pushed. The field getters and setters read and replace the
 * manager's shared static collections and counters directly, so an assignment from Lua changes the
 * object the C# side works with from then on.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_Async_AsyncManagerWrap
{
	/// <summary>
	/// Must run once against a Lua state before scripts use the type. Each LuaMethod pairs the
	/// Lua-visible name with its callback, and each LuaField pairs a name with a getter and setter.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// "New" is bound to a callback that only raises an error, and "__eq" supplies the Lua
		// equality metamethod, so == between two wrapped managers compares Unity objects rather
		// than Lua userdata identity.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetModifierList", GetModifierList),
			new LuaMethod("CollectAssetBundle", CollectAssetBundle),
			new LuaMethod("ForceClearAllUnused", ForceClearAllUnused),
			new LuaMethod("AddSpriteModifier", AddSpriteModifier),
			new LuaMethod("DelSpriteModifier", DelSpriteModifier),
			new LuaMethod("GetAsyncSprite", GetAsyncSprite),
			new LuaMethod("AddAsyncRefCount", AddAsyncRefCount),
			new LuaMethod("DelAsyncRefCount", DelAsyncRefCount),
			new LuaMethod("TryGetNewAsyncSprite", TryGetNewAsyncSprite),
			new LuaMethod("GetAsyncRefCount", GetAsyncRefCount),
			new LuaMethod("OnAsyncRefCountChanged", OnAsyncRefCountChanged),
			new LuaMethod("OnAssetBundleLoaded", OnAssetBundleLoaded),
			new LuaMethod("OnAssetBundleUnLoad", OnAssetBundleUnLoad),
			new LuaMethod("GetCustomSpriteId", GetCustomSpriteId),
			new LuaMethod("StartLoadCustomSprite", StartLoadCustomSprite),
			new LuaMethod("GetCachedWWWName", GetCachedWWWName),
			new LuaMethod("UnLoadCustomSprite", UnLoadCustomSprite),
			new LuaMethod("New", _CreateUnityEngine_UI_Async_AsyncManager),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Fields whose setter is null, such as UIAsyncManagerRoot and ResourceManager, can be read
		// from Lua but have no assignment callback registered.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("_WaitClearList", get__WaitClearList, set__WaitClearList),
			new LuaField("_AsyncSpriteDic", get__AsyncSpriteDic, set__AsyncSpriteDic),
			new LuaField("_AsyncRefCountDic", get__AsyncRefCountDic, set__AsyncRefCountDic),
			new LuaField("_LoadedDependentDic", get__LoadedDependentDic, set__LoadedDependentDic),
			new LuaField("_UnLoadDependentDic", get__UnLoadDependentDic, set__UnLoadDependentDic),
			new LuaField("_AsyncModifierDic", get__AsyncModifierDic, set__AsyncModifierDic),
			new LuaField("NextCustomID", get_NextCustomID, set_NextCustomID),
			new LuaField("RunningCoroutines", get_RunningCoroutines, set_RunningCoroutines),
			new LuaField("CustomSprites", get_CustomSprites, set_CustomSprites),
			new LuaField("RequestCatch", get_RequestCatch, set_RequestCatch),
			new LuaField("UIAsyncManagerRoot", get_UIAsyncManagerRoot, null),
			new LuaField("ResourceManager", get_ResourceManager, null),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.Async.AsyncManager", typeof(UnityEngine.UI.Async.AsyncManager), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	/// <summary>
	/// Raises a Lua error for any New call, because MonoBehaviour components are obtained through
	/// AddComponent rather than a constructor.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateUnityEngine_UI_Async_AsyncManager(IntPtr L)
	{
		LuaDLL.luaL_error(L, "UnityEngine.UI.Async.AsyncManager class does not have a constructor function");
		return 0;
	}
	
	/// <summary>
	/// Pushes the cached classType field declared at the end of the class, so every call returns
	/// the same Type for AsyncManager.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// The collection getters use PushObject, which hands Lua a userdata reference to the .NET
	/// collection rather than converting its contents into a Lua table.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__WaitClearList(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, UnityEngine.UI.Async.AsyncManager._WaitClearList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__AsyncSpriteDic(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, UnityEngine.UI.Async.AsyncManager._AsyncSpriteDic);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__AsyncRefCountDic(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, UnityEngine.UI.Async.AsyncManager._AsyncRefCountDic);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__LoadedDependentDic(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, UnityEngine.UI.Async.AsyncManager._LoadedDependentDic);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__UnLoadDependentDic(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, UnityEngine.UI.Async.AsyncManager._UnLoadDependentDic);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__AsyncModifierDic(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, UnityEngine.UI.Async.AsyncManager._AsyncModifierDic);
		return 1;
	}

	/// <summary>
	/// NextCustomID is an int, so Push converts it to a Lua number instead of wrapping it as an
	/// object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NextCustomID(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.UI.Async.AsyncManager.NextCustomID);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RunningCoroutines(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, UnityEngine.UI.Async.AsyncManager.RunningCoroutines);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CustomSprites(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, UnityEngine.UI.Async.AsyncManager.CustomSprites);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RequestCatch(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, UnityEngine.UI.Async.AsyncManager.RequestCatch);
		return 1;
	}

	/// <summary>
	/// UIAsyncManagerRoot and ResourceManager are pushed with the general Push overload, because
	/// their getters are the only accessors Lua gets for them.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UIAsyncManagerRoot(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.UI.Async.AsyncManager.UIAsyncManagerRoot);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ResourceManager(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.UI.Async.AsyncManager.ResourceManager);
		return 1;
	}

	/// <summary>
	/// Setters read the assigned value from stack slot 3, after the object and key occupy slots 1
	/// and 2. They replace the whole static list or dictionary with the object Lua passed in and
	/// push nothing back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__WaitClearList(IntPtr L)
	{
		UnityEngine.UI.Async.AsyncManager._WaitClearList = (System.Collections.Generic.List<UnityEngine.UI.Async.AssetBundleKey>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<UnityEngine.UI.Async.AssetBundleKey>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__AsyncSpriteDic(IntPtr L)
	{
		UnityEngine.UI.Async.AsyncManager._AsyncSpriteDic = (System.Collections.Generic.Dictionary<string, UnityEngine.UI.Async.AsyncSprite>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<string, UnityEngine.UI.Async.AsyncSprite>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__AsyncRefCountDic(IntPtr L)
	{
		UnityEngine.UI.Async.AsyncManager._AsyncRefCountDic = (System.Collections.Generic.Dictionary<string, UnityEngine.UI.Async.AsyncRefCount>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<string, UnityEngine.UI.Async.AsyncRefCount>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__LoadedDependentDic(IntPtr L)
	{
		UnityEngine.UI.Async.AsyncManager._LoadedDependentDic = (System.Collections.Generic.Dictionary<string, DependentResource>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<string, DependentResource>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__UnLoadDependentDic(IntPtr L)
	{
		UnityEngine.UI.Async.AsyncManager._UnLoadDependentDic = (System.Collections.Generic.Dictionary<string, DependentResource>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<string, DependentResource>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__AsyncModifierDic(IntPtr L)
	{
		UnityEngine.UI.Async.AsyncManager._AsyncModifierDic = (System.Collections.Generic.Dictionary<UnityEngine.UI.Async.AsyncSprite, System.Collections.Generic.List<UnityEngine.UI.Async.IAsyncSpriteModifier>>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<UnityEngine.UI.Async.AsyncSprite, System.Collections.Generic.List<UnityEngine.UI.Async.IAsyncSpriteModifier>>));
		return 0;
	}

	/// <summary>
	/// The Lua number is cast to Int32, which drops any fraction toward zero: assigning 7.9 stores
	/// 7, and assigning -2.5 stores -2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_NextCustomID(IntPtr L)
	{
		UnityEngine.UI.Async.AsyncManager.NextCustomID = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_RunningCoroutines(IntPtr L)
	{
		UnityEngine.UI.Async.AsyncManager.RunningCoroutines = (System.Collections.Generic.Dictionary<string, UnityEngine.Coroutine>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<string, UnityEngine.Coroutine>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CustomSprites(IntPtr L)
	{
		UnityEngine.UI.Async.AsyncManager.CustomSprites = (System.Collections.Generic.Dictionary<string, UnityEngine.UI.Async.AsyncSprite>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<string, UnityEngine.UI.Async.AsyncSprite>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_RequestCatch(IntPtr L)
	{
		UnityEngine.UI.Async.AsyncManager.RequestCatch = (System.Collections.Generic.Dictionary<string, UnityEngine.Networking.UnityWebRequest>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<string, UnityEngine.Networking.UnityWebRequest>));
		return 0;
	}

	/// <summary>
	/// Static call with a single argument: the AsyncSprite is read from slot 1, and the resulting
	/// modifier list is returned to Lua as one userdata value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetModifierList(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.UI.Async.AsyncSprite arg0 = (UnityEngine.UI.Async.AsyncSprite)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.UI.Async.AsyncSprite));
		System.Collections.Generic.List<UnityEngine.UI.Async.IAsyncSpriteModifier> o = UnityEngine.UI.Async.AsyncManager.GetModifierList(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// The only instance method here. Slot 1 must hold the manager itself, so Lua calls it with
	/// colon syntax, and that self argument is the one counted by CheckArgsCount.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CollectAssetBundle(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.UI.Async.AsyncManager obj = (UnityEngine.UI.Async.AsyncManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.UI.Async.AsyncManager");
		obj.CollectAssetBundle();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ForceClearAllUnused(IntPtr L)
	{
		// Takes no arguments, so any extra value passed from Lua makes the argument-count check
		// fail before the clear runs.
		LuaScriptMgr.CheckArgsCount(L, 0);
		UnityEngine.UI.Async.AsyncManager.ForceClearAllUnused();
		return 0;
	}

	/// <summary>
	/// Argument order is sprite in slot 1, then modifier in slot 2. The modifier is read as a plain
	/// .NET object because it is an interface type, not a Unity object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddSpriteModifier(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.UI.Async.AsyncSprite arg0 = (UnityEngine.UI.Async.AsyncSprite)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.UI.Async.AsyncSprite));
		UnityEngine.UI.Async.IAsyncSpriteModifier arg1 = (UnityEngine.UI.Async.IAsyncSpriteModifier)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.UI.Async.IAsyncSpriteModifier));
		UnityEngine.UI.Async.AsyncManager.AddSpriteModifier(arg0,arg1);
		return 0;
	}

	/// <summary>
	/// Takes the same two slots as AddSpriteModifier, so the pair passed here should match the pair
	/// used when the modifier was added.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DelSpriteModifier(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.UI.Async.AsyncSprite arg0 = (UnityEngine.UI.Async.AsyncSprite)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.UI.Async.AsyncSprite));
		UnityEngine.UI.Async.IAsyncSpriteModifier arg1 = (UnityEngine.UI.Async.IAsyncSpriteModifier)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.UI.Async.IAsyncSpriteModifier));
		UnityEngine.UI.Async.AsyncManager.DelSpriteModifier(arg0,arg1);
		return 0;
	}

	/// <summary>
	/// Chooses an overload by counting the values on the stack rather than checking their types.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAsyncSprite(IntPtr L)
	{
		int count=LuaDLL.lua_gettop(L);
		// With one argument, the value is read as a string key, and only the one-parameter
		// GetAsyncSprite overload is called.
		if(count==1)
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			UnityEngine.UI.Async.AsyncSprite o = UnityEngine.UI.Async.AsyncManager.GetAsyncSprite(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if(count==4)
		{
			// With four arguments, the order is modifier, current sprite, string, then boolean.
			// For example, GetAsyncSprite(mod, sprite, "name", true) reaches this branch.
			UnityEngine.UI.Async.IAsyncSpriteModifier arg0 = (UnityEngine.UI.Async.IAsyncSpriteModifier)LuaScriptMgr.GetNetObject(L, 1, typeof(UnityEngine.UI.Async.IAsyncSpriteModifier));
			UnityEngine.UI.Async.AsyncSprite arg1 = (UnityEngine.UI.Async.AsyncSprite)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.UI.Async.AsyncSprite));
			string arg2 = LuaScriptMgr.GetLuaString(L, 3);
			bool arg3 = LuaScriptMgr.GetBoolean(L, 4);
			UnityEngine.UI.Async.AsyncSprite o = UnityEngine.UI.Async.AsyncManager.GetAsyncSprite(arg0, arg1, arg2, arg3);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			// Any count other than 1 or 4, including zero, raises a Lua error naming the method.
			LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.UI.Async.AsyncManager.GetAsyncSprite");
			return 0;
		}
	}

	/// <summary>
	/// The count in slot 2 arrives as a Lua number and is truncated to Int32, so passing 2.9 adds
	/// 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddAsyncRefCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.UI.Async.AsyncSprite arg0 = (UnityEngine.UI.Async.AsyncSprite)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.UI.Async.AsyncSprite));
		System.Int32 arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		UnityEngine.UI.Async.AsyncManager.AddAsyncRefCount(arg0,arg1);
		return 0;
	}

	/// <summary>
	/// Uses the same truncation as AddAsyncRefCount: -1.5 becomes -1 before DelAsyncRefCount
	/// receives it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DelAsyncRefCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.UI.Async.AsyncSprite arg0 = (UnityEngine.UI.Async.AsyncSprite)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.UI.Async.AsyncSprite));
		System.Int32 arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		UnityEngine.UI.Async.AsyncManager.DelAsyncRefCount(arg0,arg1);
		return 0;
	}

	/// <summary>
	/// Lua has no ref parameters, so the sprite read from slot 3 is passed by reference, and
	/// whatever value the call leaves in it is pushed back afterwards.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TryGetNewAsyncSprite(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		UnityEngine.UI.Async.IAsyncSpriteModifier arg0 = (UnityEngine.UI.Async.IAsyncSpriteModifier)LuaScriptMgr.GetNetObject(L, 1, typeof(UnityEngine.UI.Async.IAsyncSpriteModifier));
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		UnityEngine.UI.Async.AsyncSprite arg2 = (UnityEngine.UI.Async.AsyncSprite)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.UI.Async.AsyncSprite));
		// arg2 may be reassigned inside TryGetNewAsyncSprite, which is why it is pushed only after
		// the call returns.
		bool o = UnityEngine.UI.Async.AsyncManager.TryGetNewAsyncSprite(arg0,arg1,ref arg2);
		LuaScriptMgr.Push(L, o);
		// Returns two values in order, the success flag then the sprite, so Lua writes local ok,
		// sprite = AsyncManager.TryGetNewAsyncSprite(mod, key, sprite).
		LuaScriptMgr.Push(L, arg2);
		return 2;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAsyncRefCount(IntPtr L)
	{
		// The result is pushed with PushObject, so the reference-count object reaches Lua as
		// userdata even though the lookup key is a string.
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		UnityEngine.UI.Async.AsyncRefCount o = UnityEngine.UI.Async.AsyncManager.GetAsyncRefCount(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnAsyncRefCountChanged(IntPtr L)
	{
		// The argument is read as the general AsyncObject type, so any Unity object of that type
		// or a subtype is accepted here.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.UI.Async.AsyncObject arg0 = (UnityEngine.UI.Async.AsyncObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.UI.Async.AsyncObject));
		UnityEngine.UI.Async.AsyncManager.OnAsyncRefCountChanged(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnAssetBundleLoaded(IntPtr L)
	{
		// Takes two strings followed by a GameObject, in that stack order. A non-GameObject in
		// slot 3 fails the GetUnityObject conversion.
		LuaScriptMgr.CheckArgsCount(L, 3);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		UnityEngine.GameObject arg2 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		UnityEngine.UI.Async.AsyncManager.OnAssetBundleLoaded(arg0,arg1,arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnAssetBundleUnLoad(IntPtr L)
	{
		// Mirrors OnAssetBundleLoaded, except that slot 3 holds a DependentResource instead of a
		// GameObject.
		LuaScriptMgr.CheckArgsCount(L, 3);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		DependentResource arg2 = (DependentResource)LuaScriptMgr.GetUnityObject(L, 3, typeof(DependentResource));
		UnityEngine.UI.Async.AsyncManager.OnAssetBundleUnLoad(arg0,arg1,arg2);
		return 0;
	}

	/// <summary>
	/// Maps one string to another and returns the result as a Lua string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCustomSpriteId(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		string o = UnityEngine.UI.Async.AsyncManager.GetCustomSpriteId(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartLoadCustomSprite(IntPtr L)
	{
		// The sprite in slot 1 is passed straight to StartLoadCustomSprite, and nothing is
		// returned to Lua.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.UI.Async.AsyncSprite arg0 = (UnityEngine.UI.Async.AsyncSprite)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.UI.Async.AsyncSprite));
		UnityEngine.UI.Async.AsyncManager.StartLoadCustomSprite(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCachedWWWName(IntPtr L)
	{
		// Takes one string and returns the string that GetCachedWWWName computes from it.
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		string o = UnityEngine.UI.Async.AsyncManager.GetCachedWWWName(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnLoadCustomSprite(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Slot 1 holds an AssetBundleKey as a plain .NET object, and slot 2 holds a
		// DependentResource as a Unity object.
		UnityEngine.UI.Async.AssetBundleKey arg0 = (UnityEngine.UI.Async.AssetBundleKey)LuaScriptMgr.GetNetObject(L, 1, typeof(UnityEngine.UI.Async.AssetBundleKey));
		DependentResource arg1 = (DependentResource)LuaScriptMgr.GetUnityObject(L, 2, typeof(DependentResource));
		UnityEngine.UI.Async.AsyncManager.UnLoadCustomSprite(arg0,arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as-casts yield null for any value that is not a UnityEngine.Object, so two such
		// values compare equal as null == null.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Uses UnityEngine.Object's overloaded ==, which also treats a destroyed Unity object as
		// equal to null.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Read by GetClassType. Being static, it is set once when the class initializes.
	/// </summary>
	static Type classType = typeof(UnityEngine.UI.Async.AsyncManager);
} // UnityEngine_UI_Async_AsyncManagerWrap
