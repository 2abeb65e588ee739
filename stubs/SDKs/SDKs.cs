// Stand-ins for the payment, sign-in and analytics SDK classes the Lua bindings name. These
// services are not rebuilt: the classes are empty.
using UnityEngine;

public class IOSIAPPay : MonoBehaviour { }

public class ReyunSDK : MonoBehaviour { }

public class TaiWanSDK : MonoBehaviour { }

public class UCSDKTool : MonoBehaviour { }
