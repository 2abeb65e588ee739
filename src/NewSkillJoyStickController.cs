using UnityEngine;

/// <summary>
/// The skill joystick; scripts reach it by name.
/// </summary>
public class NewSkillJoyStickController : MonoBehaviour
{
}
