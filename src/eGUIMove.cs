/// <summary>
/// How a GUI element moves in; scripts reach it by name.
/// </summary>
public enum eGUIMove
{
}
