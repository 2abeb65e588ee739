// Stand-in for the EasyTouch joystick control, which the Lua bindings name: an empty component.
public class ETCJoystick : UnityEngine.MonoBehaviour { }
