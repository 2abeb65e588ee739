/// <summary>
/// A type the scripts can name; the first commit gives it no values.
/// </summary>
public enum eGUIMove
{
}
