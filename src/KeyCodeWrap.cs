/*
 * Exposes UnityEngine.KeyCode to Lua as a table named "UnityEngine.KeyCode", built from the enums
 * array. Each named entry is bound to a getter that pushes one fixed enum value, and IntToEnum
 * turns a Lua number into a KeyCode. Only the key names listed in the array are registered, so any
 * other KeyCode value reaches Lua only as a number through IntToEnum. Register has to run on a Lua
 * state before scripts read names such as KeyCode.Space.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for the KeyCode enum: one getter a member, and IntToEnum for numbers.
/// </summary>
public class KeyCodeWrap
{
	/// <summary>
	/// Every getter below follows the Lua C function convention: it pushes its result onto the
	/// stack of L and returns 1, the number of values it leaves for the caller. Any arguments on
	/// the stack are ignored.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetNone(IntPtr L)
	{
		// None is the enum's zero value, so it is also what IntToEnum gives for 0 or for an
		// argument that lua_tonumber cannot read as a number.
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.None);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetBackspace(IntPtr L)
	{
		// Backspace and Delete (GetDelete below) are separate KeyCode values, so a test against
		// one never matches the other.
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Backspace);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetTab(IntPtr L)
	{
		// Tab, Return, Escape and Space each push a single key. Modifier keys such as Shift or
		// Control have no entry in this table.
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Tab);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetReturn(IntPtr L)
	{
		// Return is the main Enter key only; the keypad Enter key is its own KeyCode member with
		// no entry here, so it can be reached only by number.
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Return);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetEscape(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Escape);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetSpace(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Space);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetAlpha0(IntPtr L)
	{
		// Alpha0 to Alpha9 are the digit keys above the letters; the keypad digits are other
		// KeyCode members that this table does not name.
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Alpha0);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetAlpha1(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Alpha1);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetAlpha2(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Alpha2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetAlpha3(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Alpha3);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetAlpha4(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Alpha4);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetAlpha5(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Alpha5);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetAlpha6(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Alpha6);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetAlpha7(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Alpha7);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetAlpha8(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Alpha8);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetAlpha9(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Alpha9);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetBackQuote(IntPtr L)
	{
		// BackQuote is the only punctuation key in the table; keys such as comma or minus have no
		// getter here.
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.BackQuote);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetA(IntPtr L)
	{
		// Unity gives the letter keys the values of lowercase ASCII letters, so A is 97 and Z is
		// 122, and IntToEnum(97) returns the same value this getter pushes.
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.A);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetB(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.B);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetC(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.C);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetD(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.D);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetE(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.E);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetF(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.F);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetG(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.G);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetH(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.H);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetI(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.I);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetJ(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.J);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetK(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.K);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetL(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.L);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetM(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.M);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetN(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.N);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetO(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.O);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetP(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.P);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetQ(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Q);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetR(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.R);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetS(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.S);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetT(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.T);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetU(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.U);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetV(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.V);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetW(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.W);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetX(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.X);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetY(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Y);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetZ(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Z);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetDelete(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Delete);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetUpArrow(IntPtr L)
	{
		// The arrow keys come up, down, right, left, which is the order of their numeric values in
		// KeyCode, not a clockwise order.
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.UpArrow);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetDownArrow(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.DownArrow);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetRightArrow(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.RightArrow);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetLeftArrow(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.LeftArrow);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetHome(IntPtr L)
	{
		// Home, End, PageUp and PageDown are the navigation keys here; Insert, their neighbour in
		// KeyCode, has no getter.
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Home);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetEnd(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.End);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetPageUp(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.PageUp);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetPageDown(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.PageDown);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetF1(IntPtr L)
	{
		// Function keys stop at F12 here, although KeyCode also has F13 to F15, which Lua can get
		// only through IntToEnum.
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.F1);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetF2(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.F2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetF3(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.F3);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetF4(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.F4);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetF5(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.F5);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetF6(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.F6);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetF7(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.F7);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetF8(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.F8);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetF9(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.F9);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetF10(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.F10);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetF11(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.F11);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetF12(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.F12);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetMenu(IntPtr L)
	{
		// Menu is a keyboard key, unlike the Mouse entries that follow it.
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Menu);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetMouse0(IntPtr L)
	{
		// Mouse0, Mouse1 and Mouse2 are the left, right and middle mouse buttons as KeyCode
		// values. KeyCode goes on with further mouse and joystick buttons, none of which are named
		// here.
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Mouse0);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetMouse1(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Mouse1);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetMouse2(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Mouse2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// lua_tonumber returns a double, and the int cast drops the fraction toward zero, so 97.9
		// becomes 97 and -1.5 becomes -1. A value that is not a number reads as 0, and so does a
		// missing argument, since no argument count is checked.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// C# casts any int to the enum without checking that a member has that value, so 5 yields
		// an unnamed KeyCode rather than an error.
		UnityEngine.KeyCode o = (UnityEngine.KeyCode)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Each entry binds a Lua name to the getter that pushes the KeyCode of the same name, so when
	/// keys are added, both lists have to stay in step; a mismatched pair would hand scripts a
	/// different key under that name. IntToEnum sits in the same table, so scripts call it as
	/// KeyCode.IntToEnum(n). As a static initializer, the array is built before Register can first
	/// read it.
	/// </summary>
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("None", GetNone),
		new LuaMethod("Backspace", GetBackspace),
		new LuaMethod("Tab", GetTab),
		new LuaMethod("Return", GetReturn),
		new LuaMethod("Escape", GetEscape),
		new LuaMethod("Space", GetSpace),
		new LuaMethod("Alpha0", GetAlpha0),
		new LuaMethod("Alpha1", GetAlpha1),
		new LuaMethod("Alpha2", GetAlpha2),
		new LuaMethod("Alpha3", GetAlpha3),
		new LuaMethod("Alpha4", GetAlpha4),
		new LuaMethod("Alpha5", GetAlpha5),
		new LuaMethod("Alpha6", GetAlpha6),
		new LuaMethod("Alpha7", GetAlpha7),
		new LuaMethod("Alpha8", GetAlpha8),
		new LuaMethod("Alpha9", GetAlpha9),
		new LuaMethod("BackQuote", GetBackQuote),
		new LuaMethod("A", GetA),
		new LuaMethod("B", GetB),
		new LuaMethod("C", GetC),
		new LuaMethod("D", GetD),
		new LuaMethod("E", GetE),
		new LuaMethod("F", GetF),
		new LuaMethod("G", GetG),
		new LuaMethod("H", GetH),
		new LuaMethod("I", GetI),
		new LuaMethod("J", GetJ),
		new LuaMethod("K", GetK),
		new LuaMethod("L", GetL),
		new LuaMethod("M", GetM),
		new LuaMethod("N", GetN),
		new LuaMethod("O", GetO),
		new LuaMethod("P", GetP),
		new LuaMethod("Q", GetQ),
		new LuaMethod("R", GetR),
		new LuaMethod("S", GetS),
		new LuaMethod("T", GetT),
		new LuaMethod("U", GetU),
		new LuaMethod("V", GetV),
		new LuaMethod("W", GetW),
		new LuaMethod("X", GetX),
		new LuaMethod("Y", GetY),
		new LuaMethod("Z", GetZ),
		new LuaMethod("Delete", GetDelete),
		new LuaMethod("UpArrow", GetUpArrow),
		new LuaMethod("DownArrow", GetDownArrow),
		new LuaMethod("RightArrow", GetRightArrow),
		new LuaMethod("LeftArrow", GetLeftArrow),
		new LuaMethod("Home", GetHome),
		new LuaMethod("End", GetEnd),
		new LuaMethod("PageUp", GetPageUp),
		new LuaMethod("PageDown", GetPageDown),
		new LuaMethod("F1", GetF1),
		new LuaMethod("F2", GetF2),
		new LuaMethod("F3", GetF3),
		new LuaMethod("F4", GetF4),
		new LuaMethod("F5", GetF5),
		new LuaMethod("F6", GetF6),
		new LuaMethod("F7", GetF7),
		new LuaMethod("F8", GetF8),
		new LuaMethod("F9", GetF9),
		new LuaMethod("F10", GetF10),
		new LuaMethod("F11", GetF11),
		new LuaMethod("F12", GetF12),
		new LuaMethod("Menu", GetMenu),
		new LuaMethod("Mouse0", GetMouse0),
		new LuaMethod("Mouse1", GetMouse1),
		new LuaMethod("Mouse2", GetMouse2),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	/// <summary>
	/// The static enums array is built once and shared by every Lua state this is called for; the
	/// getters read nothing but L, so one array serves all of them.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Unlike the class wraps, this RegisterLib call takes only the method table: no fields,
		// constructor or base type are passed, just the key getters and IntToEnum.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.KeyCode", typeof(UnityEngine.KeyCode), enums);
	}
}
