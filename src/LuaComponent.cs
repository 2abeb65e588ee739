using UnityEngine;

/// <summary>
/// A component whose behaviour a Lua table supplies.
/// </summary>
public class LuaComponent : MonoBehaviour
{
}
