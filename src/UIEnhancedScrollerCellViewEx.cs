using System.Collections.Generic;
using EnhancedUI.EnhancedScroller;
using LuaInterface;

/// <summary>
/// A scroller cell view that Lua draws: RefreshCellView calls lua_RefreshCellView with lua_Param
/// (the script's own table, as a method's self) and this view, and SetObject/GetObject keep values
/// the script hangs on the view, by key.
/// </summary>
public class UIEnhancedScrollerCellViewEx : EnhancedScrollerCellView
{
	public LuaFunction lua_RefreshCellView;
	public object lua_Param;

	Dictionary<string, object> objects = new Dictionary<string, object>();

	public override void RefreshCellView()
	{
		if (lua_RefreshCellView != null)
		{
			lua_RefreshCellView.Call(lua_Param, this);
		}
	}

	public void SetObject(string key, object value)
	{
		objects[key] = value;
	}

	/// <summary>The value kept under key, or null.</summary>
	public object GetObject(string key)
	{
		object o;
		objects.TryGetValue(key, out o);
		return o;
	}

	/// <summary>Lets go of the Lua references when the view goes.</summary>
	public void OnDestroy()
	{
		if (lua_RefreshCellView != null)
		{
			lua_RefreshCellView.Dispose();
			lua_RefreshCellView = null;
		}
		lua_Param = null;
		objects.Clear();
	}
}
