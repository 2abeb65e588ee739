/// <summary>
/// Which buttons a message box shows: Cancel shows OK and Cancel, Confirm shows only Confirm, Ok
/// keeps the buttons as the previous box left them.
/// </summary>
public enum MessageBoxType
{
    Ok,
    Cancel,
    Confirm,
}
