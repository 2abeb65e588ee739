/*
 * Receives string messages on a single persistent GameObject named "NativeMsgRecive", in the
 * one-string shape that Unity's SendMessage delivers. Most handlers look up a global Lua function
 * through LuaScriptMgr, keep it in a static field once it is found, and call it with the payload.
 * The transaction callbacks clear the Lua transaction id on failure, cancel or restore, and
 * ProvideContent forwards its receipt to IOSPay.BeginPayment.
 */
using UnityEngine;
using LuaInterface;

public class NativeMsgRecive : MonoBehaviour
{
    public static NativeMsgRecive instance = null;
    /// <summary>
    /// Looked up lazily; a field stays null while its Lua function is missing, so the lookup is
    /// retried on the next message.
    /// </summary>
    private static LuaFunction funOnPayNativeResult;
    private static LuaFunction funOnCommonJsonMsg;
    private static LuaFunction funIOSPayClearTransId;
    private static LuaFunction funIOSPayBeginPayment;

    public static void Create()
    {
        // A second Create does nothing while the instance is alive; Unity's bool conversion treats
        // a destroyed instance as false.
        if (instance)
        {
            return;
        }
        GameObject go = new GameObject("NativeMsgRecive");
        // DontDestroyOnLoad keeps the receiver alive across scene loads.
        Object.DontDestroyOnLoad(go);
        instance = go.AddComponent<NativeMsgRecive>();
    }

    public void DidReceiveMemoryWaring()
    {
        // Unlike the other handlers, this function is looked up on every call rather than cached.
        LuaFunction fun = LuaScriptMgr.Instance.GetLuaFunction("GameManager.OnMemoryWarning");
        if (fun != null)
        {
            fun.Call();
        }
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Logs an error when the Lua handler is missing; OnCommonJsonMsg drops the message silently in
    /// that case.
    /// </summary>
    public void OnPayNativeResult(string jsonData)
    {
        if (funOnPayNativeResult == null)
        {
            funOnPayNativeResult = LuaScriptMgr.Instance.GetLuaFunction("GameManager.OnPayAppResult");
        }
        if (funOnPayNativeResult != null)
        {
            funOnPayNativeResult.Call(jsonData);
        }
        else
        {
            Debug.LogError("GameManager.OnPayAppResult not found");
        }
    }

    public void OnCommonJsonMsg(string jsonData)
    {
        Debug.LogError("nativrecive get msg " + jsonData);
        if (funOnCommonJsonMsg == null)
        {
            funOnCommonJsonMsg = LuaScriptMgr.Instance.GetLuaFunction("GameManager.OnNativeCommonJsonMsg");
        }
        if (funOnCommonJsonMsg != null)
        {
            Debug.LogError("nativrecive call lua");
            funOnCommonJsonMsg.Call(jsonData);
        }
    }

    void ClearTransId()
    {
        if (funIOSPayClearTransId == null)
        {
            funIOSPayClearTransId = LuaScriptMgr.Instance.GetLuaFunction("IOSPay.ClearCurTransID");
        }
        if (funIOSPayClearTransId != null)
        {
            funIOSPayClearTransId.Call();
        }
    }

    void BeginPayment(string receipt)
    {

        if (funIOSPayBeginPayment == null)
        {
            funIOSPayBeginPayment = LuaScriptMgr.Instance.GetLuaFunction("IOSPay.BeginPayment");
        }
        if (funIOSPayBeginPayment != null)
        {
            funIOSPayBeginPayment.Call(receipt);
        }
    }

    void ProvideContent(string receipt)
    {
        BeginPayment(receipt);
        Debug.Log("ProvideContent : " + receipt);
    }

    /// <summary>
    /// Only logs; it does not clear the transaction id, unlike the failure, cancel and restore
    /// paths.
    /// </summary>
    void TransactionComplete(string s)
    {
        Debug.Log("TransactionComplete");
    }

    void TransactionFailed(string s)
    {
        ClearTransId();
        Debug.Log("TransactionFailed");
    }

    public void TransactionCanceld(string s)
    {
        ClearTransId();
        Debug.Log("TransactionCanceld");
    }

    void TransactionRestore(string s)
    {
        ClearTransId();
        Debug.Log("TransactionRestore");
    }
}
