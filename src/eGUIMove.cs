/// <summary>
/// A type the scripts can name; it has no values.
/// </summary>
public enum eGUIMove
{
}
