/*
 * Forwards a UI element's start, click, visibility and destroy events to Lua functions looked up
 * by dotted name. Most calls pass the GameObject, clickID and Param. Each function is resolved
 * lazily through LuaScriptMgr on first use and then cached. Assigning to a callback property
 * re-resolves it from its name string and ignores the assigned value. A clickID of 0 disables
 * every callback, and assigning Param runs the Lua init function again with the new value.
 */
using UnityEngine.EventSystems;
using LuaInterface;
using UnityEngine;

//ui的按钮组件
public class UIClickCom : UIBehaviour, IPointerClickHandler
{
    public int clickID;
    //回调函数
    public LuaFunction onStartCallBack
	{
		get{
			// If the lookup returns null, nothing is cached and the getter tries again on the next
			// access.
			if(m_OnStartCallBack == null){
                m_OnStartCallBack = GetLuaFunction(_startCallBackFuncStr);

            }
            return m_OnStartCallBack;
		}
		set{
            m_OnStartCallBack = GetLuaFunction(_startCallBackFuncStr);
        }
	}

    public LuaFunction onClickCallBack
	{
		get{
			if(m_OnClickCallBack == null){
                m_OnClickCallBack = GetLuaFunction(_onClickFuncStr);
            }
            return m_OnClickCallBack;
		}
		set{
			m_OnClickCallBack = GetLuaFunction(_onClickFuncStr);
		}
	}

    private LuaFunction onVisibleChangeCallBack
    {
        get
        {
            if (m_OnVisibleChangeCallBack == null)
            {
                m_OnVisibleChangeCallBack = GetLuaFunction(_onVisibleChangeFuncStr);
            }
            return m_OnVisibleChangeCallBack;
        }
        set
        {
            m_OnVisibleChangeCallBack = GetLuaFunction(_onVisibleChangeFuncStr);
        }
    }

    private LuaFunction onDestroyCall
    {
        get
        {
            if(m_OnDestroyCall == null)
            {
                m_OnDestroyCall = GetLuaFunction(_onDestroyFuncStr);
            }
            return m_OnDestroyCall;
        }
    }

	public object Param 
	{
		set
		{ 
			m_Param = value;
			CallLuaInitFunction();
		} 
		get
		{
			return m_Param;
		} 
	}

	private object m_Param;

	protected override void Start()
	{
		// Returning here also skips base.Start, so an element with clickID 0 never runs init.
		if(clickID == 0)
		    return;
		base.Start();//尝试setactive的时候窗口会显示
		CallLuaInitFunction();
    }

    /// <summary>
    /// Unity sends OnBecameVisible and OnBecameInvisible only for a renderer on this GameObject.
    /// The visibility callback receives true here and false in the handler below.
    /// </summary>
    private void OnBecameVisible()
    {
        if(clickID == 0)
            return ;
        if(onVisibleChangeCallBack != null)
        {
            onVisibleChangeCallBack.Call(gameObject, clickID, true, Param);
        }
    }

    private void OnBecameInvisible()
    {
        if (clickID == 0)
            return;
        if (onVisibleChangeCallBack != null)
        {
            onVisibleChangeCallBack.Call(gameObject, clickID, false, Param);
        }
    }

    private void OnDestroy()
    {
        if(clickID == 0)
            return;
        if (onDestroyCall != null)
        {
            // Unlike the other callbacks, this one receives only the clickID.
            onDestroyCall.Call(clickID);
        }
    }

    protected void CallLuaInitFunction()
	{
		if(clickID == 0)
			return;
		
		if(onStartCallBack != null){
            onStartCallBack.Call(gameObject, clickID, Param);
		}
	}

	//点击按钮
	public void OnPointerClick(PointerEventData eventData)
	{
		if(clickID == 0)
			return;

		if(onClickCallBack != null){
            onClickCallBack.Call(gameObject, clickID, Param);
		}
	}

    //回调方法添加判断,因为Inspector面板下的字符不敢修改,LuaFunction存在缓存行为!!!!

    #region 重置方法
    private LuaFunction m_OnStartCallBack;
    private LuaFunction m_OnClickCallBack;
    private LuaFunction m_OnVisibleChangeCallBack;
    private LuaFunction m_OnDestroyCall;

    [HideInInspector]
    public string _startCallBackFuncStr = "SystemOpenManager.OnCellInit";
    [HideInInspector]
    public string _onClickFuncStr = "SystemOpenManager.OnCellClick";
    [HideInInspector]
    public string _onVisibleChangeFuncStr = "SystemOpenManager.OnVisibleChanged";
    [HideInInspector]
    public string _onDestroyFuncStr = "SystemOpenManager.CellOnDestroy";

    /// <summary>
    /// Returns null while the script manager does not exist. The callers' null checks then skip the
    /// call.
    /// </summary>
    private static LuaFunction GetLuaFunction(string path)
    {
        if(LuaScriptMgr.Instance == null)
            return null;
        return LuaScriptMgr.Instance.GetLuaFunction(path);
    }
    #endregion
}
