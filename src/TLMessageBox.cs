/*
 * Shows one on-screen message box and reports the user's choice through a MessageBoxOperation that
 * callers poll. Awake registers the component as the static instance, and ShowMessageBox forwards
 * to DoShowMessageBox. DoShowMessageBox fills in the title and message, picks which of the three
 * buttons are visible, sets their labels and marks the operation as pending. Each click handler
 * hides the box and completes the operation with its own result. One operation object is reused,
 * so a second show before the first is answered resets the same object the earlier caller holds.
 */
using UnityEngine;

public class TLMessageBox : MonoBehaviour
{
    public RectTransform _transform;

    static TLMessageBox ms_instance = null;

    /// <summary>
    /// Every call to DoShowMessageBox returns this same instance rather than a new one.
    /// </summary>
    MessageBoxOperation _oper = new MessageBoxOperation();

    public static TLMessageBox Instance()
    {
        return ms_instance;
    }

    /// <summary>
    /// Before any Awake has run, there is no instance. In that case a new operation is returned
    /// already finished with Ok, so a caller polling isDone sees it complete at once.
    /// </summary>
    public static MessageBoxOperation ShowMessageBox(string title, string msg, MessageBoxType type, string okstring = null, string cancelstring = null, string confirmstring = null)
    {
        if (ms_instance != null) {
            return ms_instance.DoShowMessageBox(title, msg, type, okstring, cancelstring, confirmstring);
        } else {
            MessageBoxOperation oper = new MessageBoxOperation();
            oper.isDone = true;
            oper.result = MessageBoxResult.Ok;
            return oper;
        }
    }

    private void Awake()
    {
        ms_instance = this;
    }

    private MessageBoxOperation DoShowMessageBox(string title, string msg, MessageBoxType type, string okstring = null, string cancelstring = null, string confirmstring = null)
    {
        _transform.gameObject.SetActive(true);

        _transform.Find("TitleBack/Title").GetComponent<UnityEngine.UI.Text>().text = title;
        _transform.Find("MsgBack/Msg").GetComponent<UnityEngine.UI.Text>().text = msg;

        // Types other than Cancel and Confirm show only the OK button.
        if (type == MessageBoxType.Cancel)
        {
            _transform.Find("OkBtn").gameObject.SetActive(true);
            _transform.Find("CancelBtn").gameObject.SetActive(true);
            _transform.Find("ConfirmBtn").gameObject.SetActive(false);
        }
        else if (type == MessageBoxType.Confirm)
        {
            _transform.Find("OkBtn").gameObject.SetActive(false);
            _transform.Find("CancelBtn").gameObject.SetActive(false);
            _transform.Find("ConfirmBtn").gameObject.SetActive(true);
        }
        else
        {
            _transform.Find("OkBtn").gameObject.SetActive(true);
            _transform.Find("CancelBtn").gameObject.SetActive(false);
            _transform.Find("ConfirmBtn").gameObject.SetActive(false);
        }

        // A null label falls back to a default. The OK and Confirm buttons both default to "OK",
        // and Cancel defaults to "Cancel".
        if (okstring != null) {
            _transform.Find("OkBtn/Text").GetComponent<UnityEngine.UI.Text>().text = okstring;
        } else {
            _transform.Find("OkBtn/Text").GetComponent<UnityEngine.UI.Text>().text = "OK";
        }

        if (cancelstring != null) {
            _transform.Find("CancelBtn/Text").GetComponent<UnityEngine.UI.Text>().text = cancelstring;
        } else {
            _transform.Find("CancelBtn/Text").GetComponent<UnityEngine.UI.Text>().text = "Cancel";
        }

        if (confirmstring != null)
        {
            _transform.Find("ConfirmBtn/Text").GetComponent<UnityEngine.UI.Text>().text = confirmstring;
        }
        else
        {
            _transform.Find("ConfirmBtn/Text").GetComponent<UnityEngine.UI.Text>().text = "OK";
        }

        // While pending, the result is preset to Cancel and stays that way until a click handler
        // overwrites it.
        _oper.isDone = false;
        _oper.result = MessageBoxResult.Cancel;
        
        return _oper;
    }

    /// <summary>
    /// The three click handlers differ only in the result they store. Each one hides the whole box
    /// before marking the shared operation done.
    /// </summary>
    public void OnOkBtnClick()
    {
        _transform.gameObject.SetActive(false);
        _oper.isDone = true;
        _oper.result = MessageBoxResult.Ok;
    }

    public void OnCancelBtnClick()
    {
        _transform.gameObject.SetActive(false);
        _oper.isDone = true;
        _oper.result = MessageBoxResult.Cancel;
    }

    public void OnConfirmBtnClick()
    {
        _transform.gameObject.SetActive(false);
        _oper.isDone = true;
        _oper.result = MessageBoxResult.Confirm;
    }
}
