/// <summary>
/// Exposes the static ParticleHelper operations and a parameterless constructor to Lua scripts.
/// Register builds a table that maps Lua-visible names to the static callbacks below and publishes
/// it as the "ParticleHelper" library. Each callback reads its arguments by position from the Lua
/// stack and forwards them to the matching ParticleHelper method. It then returns how many values
/// it pushed back to Lua.
/// </summary>
public class ParticleHelperWrap
{
	public ParticleHelperWrap()
	{
	}

	public static void Register(System.IntPtr L)
	{
		// The left-hand strings are the names Lua sees, so "New" is the constructor even though
		// its callback is _CreateParticleHelper.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("StopEmission", StopEmission),
			new LuaMethod("StartEmission", StartEmission),
			new LuaMethod("SetAnimatorAnimation", SetAnimatorAnimation),
			new LuaMethod("SetCustomSimulationSpace", SetCustomSimulationSpace),
			new LuaMethod("New", _CreateParticleHelper),
			new LuaMethod("GetClassType", GetClassType),
		};

		// The empty array means no fields or properties are exposed to Lua.
		LuaField[] fields = new LuaField[0];
		LuaScriptMgr.RegisterLib(L, "ParticleHelper", typeof(ParticleHelper), regs, fields, typeof(System.Object));
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateParticleHelper(System.IntPtr L)
	{
		// The constructor accepts only zero arguments: ParticleHelper.New() pushes one instance
		// and returns 1, while New(x) raises a Lua error.
		int count = LuaInterface.LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			ParticleHelper obj = new ParticleHelper();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: ParticleHelper.New");
		}

		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		// Pushes the cached Type object, giving one result.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int StopEmission(System.IntPtr L)
	{
		// Exactly one argument is required; stack index 1 is the first Lua argument.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Transform));
		ParticleHelper.StopEmission(arg0);
		// Zero results are returned because the forwarded call is void.
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int StartEmission(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Transform));
		ParticleHelper.StartEmission(arg0);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetAnimatorAnimation(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.Animator arg0 = (UnityEngine.Animator)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Animator));
		ParticleHelper.SetAnimatorAnimation(arg0);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetCustomSimulationSpace(System.IntPtr L)
	{
		// Order matters: the particle system must be argument 1 and the transform argument 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.ParticleSystem arg0 = (UnityEngine.ParticleSystem)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.ParticleSystem));
		UnityEngine.Transform arg1 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Transform));
		ParticleHelper.SetCustomSimulationSpace(arg0,arg1);
		return 0;
	}

	static System.Type classType = typeof(ParticleHelper);
}
