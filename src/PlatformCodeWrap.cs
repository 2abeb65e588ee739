/// <summary>
/// Exposes the static members of PlatformCode to Lua scripts as a library named PlatformCode.
/// Register pairs each Lua-visible name with a static callback. Most callbacks follow the same
/// path: check the exact argument count on the Lua stack, read the arguments from stack indices 1
/// to n with the matching conversion, call the PlatformCode method of the same name, and return how
/// many results were pushed back. Void methods return 0 and getters push one value and return 1.
/// Register must run on a Lua state before any script calls these names. The class keeps no state
/// beyond a cached class type.
/// </summary>
public class PlatformCodeWrap
{
	/// <summary>
	/// Takes the raw Lua state pointer, which must refer to a live Lua state; the same pointer is
	/// handed to RegisterLib.
	/// </summary>
	public static void Register(System.IntPtr L)
	{
		// Each string is the name Lua code calls, and it is independent of the C# method name:
		// "New" maps to _CreatePlatformCode. Renaming a C# method changes nothing for scripts,
		// while changing a string breaks every script that uses the old name. A new PlatformCode
		// method needs both an entry here and a matching callback below.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("XiaoQi_InitWithLogin", XiaoQi_InitWithLogin),
			new LuaMethod("XiaoQi_Logout", XiaoQi_Logout),
			new LuaMethod("XiaoQi_Report", XiaoQi_Report),
			new LuaMethod("XiaoQi_Pay", XiaoQi_Pay),
			new LuaMethod("HANGUO_IOS_InitSDK", HANGUO_IOS_InitSDK),
			new LuaMethod("HANGUO_CallAPI", HANGUO_CallAPI),
			new LuaMethod("GameCat_InitWithLogin", GameCat_InitWithLogin),
			new LuaMethod("GameCat_Logout", GameCat_Logout),
			new LuaMethod("GameCat_Report", GameCat_Report),
			new LuaMethod("GameCat_Pay", GameCat_Pay),
			new LuaMethod("Yun_DoLogin", Yun_DoLogin),
			new LuaMethod("Yun_DoLogout", Yun_DoLogout),
			new LuaMethod("Yun_Report", Yun_Report),
			new LuaMethod("Yun_DoAddOrder", Yun_DoAddOrder),
			new LuaMethod("Yun_DoPay", Yun_DoPay),
			new LuaMethod("UM_DoLogin", UM_DoLogin),
			new LuaMethod("UM_DoLogout", UM_DoLogout),
			new LuaMethod("UM_Report", UM_Report),
			new LuaMethod("UM_DoPay", UM_DoPay),
			new LuaMethod("TS_DoLogin", TS_DoLogin),
			new LuaMethod("TS_DoLogout", TS_DoLogout),
			new LuaMethod("TS_DoExit", TS_DoExit),
			new LuaMethod("TS_Report", TS_Report),
			new LuaMethod("TS_DoPay", TS_DoPay),
			new LuaMethod("YueNanLogin", YueNanLogin),
			new LuaMethod("YueNanPay", YueNanPay),
			new LuaMethod("YueNanCS", YueNanCS),
			new LuaMethod("YueNanLogout", YueNanLogout),
			new LuaMethod("CMGE_DoLogin", CMGE_DoLogin),
			new LuaMethod("CMGE_DoPay", CMGE_DoPay),
			new LuaMethod("CMGE_IOSAppFlyEvent", CMGE_IOSAppFlyEvent),
			new LuaMethod("XueGao_Init", XueGao_Init),
			new LuaMethod("XueGao_ShowLogin", XueGao_ShowLogin),
			new LuaMethod("XueGao_ShowLogout", XueGao_ShowLogout),
			new LuaMethod("XueGao_BeginPay", XueGao_BeginPay),
			new LuaMethod("TalkingDataSDK_OnInit", TalkingDataSDK_OnInit),
			new LuaMethod("TalkingDataSDK_OnRegister", TalkingDataSDK_OnRegister),
			new LuaMethod("TalkingDataSDK_OnLogin", TalkingDataSDK_OnLogin),
			new LuaMethod("TalkingDataSDK_OnPay", TalkingDataSDK_OnPay),
			new LuaMethod("TuneSDK_Init", TuneSDK_Init),
			new LuaMethod("TuneSDK_SetAutomateIapEvent", TuneSDK_SetAutomateIapEvent),
			new LuaMethod("TuneSDK_Login", TuneSDK_Login),
			new LuaMethod("TuneSDK_MeasureSession", TuneSDK_MeasureSession),
			new LuaMethod("TuneSDK_Purchase", TuneSDK_Purchase),
			new LuaMethod("GetBatteryNum", GetBatteryNum),
			new LuaMethod("GetTotalMemInKB", GetTotalMemInKB),
			new LuaMethod("GetConnectionInfo", GetConnectionInfo),
			new LuaMethod("GetDeviceID", GetDeviceID),
			new LuaMethod("GetIDFA", GetIDFA),
			new LuaMethod("GetIDFV", GetIDFV),
			new LuaMethod("GetDeviceModel", GetDeviceModel),
			new LuaMethod("GetOS", GetOS),
			new LuaMethod("GetMAC", GetMAC),
			new LuaMethod("PayWeiXin", PayWeiXin),
			new LuaMethod("GetAndroidPakSignatureInfo", GetAndroidPakSignatureInfo),
			new LuaMethod("PayAli", PayAli),
			new LuaMethod("New", _CreatePlatformCode),
			new LuaMethod("GetClassType", GetClassType),
		};
		
		// No fields or properties are exposed, so Lua sees only the functions listed above.
		LuaField[] fields = new LuaField[]
		{
		};

		// Registers the table under the library name PlatformCode, ties it to
		// typeof(PlatformCode), and passes object as the base type.
		LuaScriptMgr.RegisterLib(L, "PlatformCode", typeof(PlatformCode), regs, fields, typeof(object));
	}
	
	/// <summary>
	/// MonoPInvokeCallback marks a static method that native Lua code calls back into under
	/// ahead-of-time compilation, with LuaCSFunction as its delegate type. Every callback here
	/// carries it, and a new callback needs it too.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreatePlatformCode(System.IntPtr L)
	{
		// lua_gettop gives the number of values on the stack, which for a freshly called function
		// equals the number of arguments the script passed.
		int count = LuaInterface.LuaDLL.lua_gettop(L);

		// Only a zero-argument call creates an object: PlatformCode.New() succeeds, while
		// PlatformCode.New(1) goes to the error branch.
		if (count == 0)
		{
			// The new instance is pushed onto the Lua stack, and the 1 returned tells Lua that one
			// result is waiting there.
			PlatformCode obj = new PlatformCode();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			// luaL_error raises a Lua error carrying this message back to the calling script. The
			// return 0 after it only satisfies the C# return type.
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: PlatformCode.New");
			return 0;
		}
	}
	
 	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		// No argument count is checked here, so extra arguments are ignored. The pushed value is
		// the cached classType field rather than a fresh typeof call.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int XiaoQi_InitWithLogin(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		PlatformCode.XiaoQi_InitWithLogin();
		// Returns 0 because nothing was pushed, so the Lua call yields no values.
		return 0;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int XiaoQi_Logout(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		PlatformCode.XiaoQi_Logout();
		return 0;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int XiaoQi_Report(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Lua arguments sit at 1-based stack indices, so the script's first argument is read from
		// index 1 into arg0.
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		PlatformCode.XiaoQi_Report(arg0);
		return 0;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int XiaoQi_Pay(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		PlatformCode.XiaoQi_Pay(arg0);
		return 0;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int HANGUO_IOS_InitSDK(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 5);
		// GetNumber yields a double, and the (int) cast truncates toward zero, so 3.9 becomes 3
		// and -2.7 becomes -2. A value beyond int range gives an unspecified result in an
		// unchecked context.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		string arg3 = LuaScriptMgr.GetLuaString(L, 4);
		// This signature mixes types, so scripts must pass number, string, number, string, boolean
		// in this order, since each index is read with its own conversion.
		bool arg4 = LuaScriptMgr.GetBoolean(L, 5);
		PlatformCode.HANGUO_IOS_InitSDK(arg0, arg1, arg2, arg3, arg4);
		return 0;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int HANGUO_CallAPI(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		// Both strings are forwarded unchanged, in the same order they had on the stack.
		PlatformCode.HANGUO_CallAPI(arg0, arg1);
		return 0;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GameCat_InitWithLogin(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		PlatformCode.GameCat_InitWithLogin();
		return 0;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GameCat_Logout(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		PlatformCode.GameCat_Logout();
		return 0;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GameCat_Report(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		PlatformCode.GameCat_Report(arg0);
		return 0;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GameCat_Pay(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		PlatformCode.GameCat_Pay(arg0);
		return 0;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Yun_DoLogin(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		PlatformCode.Yun_DoLogin();
		return 0;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Yun_DoLogout(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		PlatformCode.Yun_DoLogout();
		return 0;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Yun_Report(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		PlatformCode.Yun_Report(arg0);
		return 0;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Yun_DoAddOrder(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		PlatformCode.Yun_DoAddOrder(arg0);
		return 0;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Yun_DoPay(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		PlatformCode.Yun_DoPay(arg0);
		return 0;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int UM_DoLogin(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		PlatformCode.UM_DoLogin();
		return 0;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int UM_DoLogout(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		PlatformCode.UM_DoLogout();
		return 0;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int UM_Report(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		PlatformCode.UM_Report(arg0);
		return 0;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int UM_DoPay(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		PlatformCode.UM_DoPay(arg0);
		return 0;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int TS_DoLogin(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		PlatformCode.TS_DoLogin();
		return 0;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int TS_DoLogout(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		PlatformCode.TS_DoLogout();
		return 0;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int TS_DoExit(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		PlatformCode.TS_DoExit();
		return 0;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int TS_Report(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		PlatformCode.TS_Report(arg0);
		return 0;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int TS_DoPay(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		PlatformCode.TS_DoPay(arg0);
		return 0;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int YueNanLogin(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		PlatformCode.YueNanLogin();
		return 0;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int YueNanPay(System.IntPtr L)
	{
		// Four string arguments are read from indices 1 to 4 and forwarded by position. If a
		// script swaps two of them, they are swapped in the PlatformCode call too, and no type
		// error catches it.
		LuaScriptMgr.CheckArgsCount(L, 4);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		string arg2 = LuaScriptMgr.GetLuaString(L, 3);
		string arg3 = LuaScriptMgr.GetLuaString(L, 4);
		PlatformCode.YueNanPay(arg0, arg1, arg2, arg3);
		return 0;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int YueNanCS(System.IntPtr L)
	{
		// The count must be exactly five, one more than YueNanPay. All five are strings and are
		// forwarded by position.
		LuaScriptMgr.CheckArgsCount(L, 5);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		string arg2 = LuaScriptMgr.GetLuaString(L, 3);
		string arg3 = LuaScriptMgr.GetLuaString(L, 4);
		string arg4 = LuaScriptMgr.GetLuaString(L, 5);
		PlatformCode.YueNanCS(arg0, arg1, arg2, arg3, arg4);
		return 0;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int YueNanLogout(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		PlatformCode.YueNanLogout();
		return 0;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int CMGE_DoLogin(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		PlatformCode.CMGE_DoLogin();
		return 0;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int CMGE_DoPay(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		PlatformCode.CMGE_DoPay(arg0);
		return 0;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int CMGE_IOSAppFlyEvent(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		PlatformCode.CMGE_IOSAppFlyEvent(arg0, arg1);
		return 0;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int XueGao_Init(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		string arg2 = LuaScriptMgr.GetLuaString(L, 3);
		string arg3 = LuaScriptMgr.GetLuaString(L, 4);
		PlatformCode.XueGao_Init(arg0, arg1, arg2, arg3);
		return 0;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int XueGao_ShowLogin(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		PlatformCode.XueGao_ShowLogin();
		return 0;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int XueGao_ShowLogout(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		PlatformCode.XueGao_ShowLogout();
		return 0;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int XueGao_BeginPay(System.IntPtr L)
	{
		// Seven string arguments, the longest signature here. The 7 passed to CheckArgsCount must
		// change together with these reads if the PlatformCode signature changes.
		LuaScriptMgr.CheckArgsCount(L, 7);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		string arg2 = LuaScriptMgr.GetLuaString(L, 3);
		string arg3 = LuaScriptMgr.GetLuaString(L, 4);
		string arg4 = LuaScriptMgr.GetLuaString(L, 5);
		string arg5 = LuaScriptMgr.GetLuaString(L, 6);
		string arg6 = LuaScriptMgr.GetLuaString(L, 7);
		PlatformCode.XueGao_BeginPay(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
		return 0;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int TalkingDataSDK_OnInit(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		PlatformCode.TalkingDataSDK_OnInit(arg0, arg1);
		return 0;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int TalkingDataSDK_OnRegister(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		PlatformCode.TalkingDataSDK_OnRegister(arg0);
		return 0;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int TalkingDataSDK_OnLogin(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		PlatformCode.TalkingDataSDK_OnLogin(arg0);
		return 0;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int TalkingDataSDK_OnPay(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 5);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		// Only the third argument is numeric. Like the other integer reads it is truncated, so
		// 9.99 arrives as 9.
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		string arg3 = LuaScriptMgr.GetLuaString(L, 4);
		string arg4 = LuaScriptMgr.GetLuaString(L, 5);
		PlatformCode.TalkingDataSDK_OnPay(arg0, arg1, arg2, arg3, arg4);
		return 0;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int TuneSDK_Init(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		PlatformCode.TuneSDK_Init(arg0, arg1);
		return 0;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int TuneSDK_SetAutomateIapEvent(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The single argument is read through GetBoolean and forwarded as is.
		bool arg0 = LuaScriptMgr.GetBoolean(L, 1);
		PlatformCode.TuneSDK_SetAutomateIapEvent(arg0);
		return 0;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int TuneSDK_Login(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		PlatformCode.TuneSDK_Login(arg0);
		return 0;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int TuneSDK_MeasureSession(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		PlatformCode.TuneSDK_MeasureSession();
		return 0;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int TuneSDK_Purchase(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		// The third argument is narrowed from double to float, which keeps about seven significant
		// digits. For example, 16777217 arrives as 16777216, and 0.1 arrives as the nearest float,
		// slightly above 0.1.
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
		string arg3 = LuaScriptMgr.GetLuaString(L, 4);
		PlatformCode.TuneSDK_Purchase(arg0, arg1, arg2, arg3);
		return 0;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetBatteryNum(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		int o = PlatformCode.GetBatteryNum();
		// The int result is pushed onto the stack, and the 1 returned makes it the single value
		// the Lua call yields.
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetTotalMemInKB(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		int o = PlatformCode.GetTotalMemInKB();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetConnectionInfo(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		int o = PlatformCode.GetConnectionInfo();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetDeviceID(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// String getters push their result the same way the int getters do. The value comes
		// straight from PlatformCode with no conversion here.
		string o = PlatformCode.GetDeviceID();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetIDFA(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		string o = PlatformCode.GetIDFA();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetIDFV(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		string o = PlatformCode.GetIDFV();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetDeviceModel(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		string o = PlatformCode.GetDeviceModel();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetOS(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		string o = PlatformCode.GetOS();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetMAC(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		string o = PlatformCode.GetMAC();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int PayWeiXin(System.IntPtr L)
	{
		// Three string arguments, forwarded in stack order. Like the other pay calls, nothing is
		// returned to Lua.
		LuaScriptMgr.CheckArgsCount(L, 3);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		string arg2 = LuaScriptMgr.GetLuaString(L, 3);
		PlatformCode.PayWeiXin(arg0, arg1, arg2);
		return 0;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetAndroidPakSignatureInfo(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		string o = PlatformCode.GetAndroidPakSignatureInfo();
		// As with the other string getters, one value is pushed and 1 is returned.
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int PayAli(System.IntPtr L)
	{
		// One string argument is forwarded as is.
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		PlatformCode.PayAli(arg0);
		return 0;
	}

	/// <summary>
	/// Initialized once with typeof(PlatformCode) when the class is first used. GetClassType pushes
	/// this field instead of computing the type on each call.
	/// </summary>
	private static System.Type classType = typeof(PlatformCode);
}
