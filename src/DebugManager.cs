/*
 * An in-game debug console that Unity drives from Update. Each frame it reads input to toggle the
 * main debug panel, then refreshes the FPS and memory panel and the Lua-sourced debug text while
 * those panels are shown. The script panel passes the input field's text through ParseCommand and
 * runs it with LuaManager.DoString, printing timed results. RegisterLogCallBack has the signature
 * of a Unity log callback and shows exceptions in their own panel, while WriteLog appends
 * timestamped lines to a separate log text. The static instance is assigned in the constructor.
 */
using System.Collections.Generic;
using System.Diagnostics;
using UnityEngine;
using UnityEngine.UI;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine.Profiling;
using SimpleFramework;

public class DebugManager : View
{
	private static DebugManager _instance;
	/// <summary>
	/// Instance() returns the most recently constructed DebugManager, or null before any exists.
	/// </summary>
	public DebugManager()
	{
		_instance = this;
	}
	public static DebugManager Instance()
	{
		return _instance;
	}
	//---------------DebugPanel-----------//
	public Image backImage;
	public Transform debugPanel;
	/// <summary>
	/// Stays true after a four-finger toggle until every finger lifts, so holding the gesture
	/// toggles the panel only once.
	/// </summary>
	private bool touchLock = false;
	private bool showDebug = false;
	/// <summary>
	/// Frame counter for the touch check: it skips while the counter is 0, 1 or 2, and checks and
	/// resets at 3, so the check runs every fourth frame.
	/// </summary>
	private int interval = 0;
	/// <summary>
	/// Holds the UICamera culling mask while F2 has the UI hidden, so that the mask can be restored
	/// later.
	/// </summary>
	private int oldUIMask = 0;
	//----------------ScriptPanel-----------//
	public InputField scriptInput;
	public Text scriptOutput;
	private Stopwatch stopWatch;
	//----------------StatePanel-----------//
	public GameObject StatePanel;
	public Text StateOutput;
	private bool showState = false;
	/// <summary>
	/// Counts frames since lastInterval; CalculateState turns the count into fps once every
	/// updataInternal seconds.
	/// </summary>
	private uint frames = 0;
	private float lastInterval = 0;
	private float fps = 0f;
	public float updataInternal = 0.2f;
	private uint usedMem = 0;
	private uint totalMem = 0;
	private StringBuilder stateSB = new StringBuilder();
	//----------------DebugPanel-----------//
	public GameObject DebugPanel;
	public Text DebugOutput;
	private bool showDebugData = false;
	/// <summary>
	/// UpdateDebugData polls Lua only when Time.frameCount is a multiple of this, so it must stay
	/// above zero.
	/// </summary>
	public int updateFrame = 3;
	//----------------ExceptionPanel-----------//
	public GameObject ExceptionPanel;
	public RectTransform ExceptionContent;
	public Text ExceptionOutput;
	private bool showExceptionState = false;
	public Text logOut;
	/// <summary>
	/// Reused buffer, so CheckTouches can remove each matched touch without allocating a list.
	/// </summary>
	List<Touch> tempList = new List<Touch>();
	bool currUIShow = true;

	void Awake()
	{
	}

	/// <summary>
	/// Formats real time since startup as [hh:mm:ss], with the hours wrapped at 24; for example,
	/// 3725.4 s gives [01:02:05].
	/// </summary>
	private string GetRealTimeStr()
	{
		float seconds = Time.realtimeSinceStartup;
		return string.Format("[{0:00}:{1:00}:{2:00}]", (int)(seconds / 3600) % 24, (int)(seconds / 60) % 60, (int)seconds % 60);
	}

	/// <summary>
	/// Returns the four screen corners as quarter-size rects in pixel coordinates, the same space
	/// as touch positions; on 1920x1080 each rect is 480x270, and the top-right one starts at
	/// (1440, 810).
	/// </summary>
	private Rect[] GetCheckAreas()
	{
		Vector2 screenSize = new Vector2(Screen.width, Screen.height);
		return new Rect[]
		{
			   new Rect(Vector2.zero,									    screenSize/4),
			   new Rect(new Vector2(screenSize.x*3/4, 0),				    screenSize/4),
			   new Rect(new Vector2(0, screenSize.y*3/4),                   screenSize/4),
			   new Rect(new Vector2(screenSize.x * 3 / 4, screenSize.y * 3 / 4), screenSize/4)
		};
	}

	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{
		// Input comes first, so a toggle made this frame is already in effect when the two panels
		// refresh.
		MonitorInput();
		CalculateState();
		UpdateDebugData();
	}

	private void MonitorInput()
	{
		// In glasses-free 3D mode, the gesture and all hotkeys are off.
		if (AppConst.GlassesFree3D) return;
		if (Application.isMobilePlatform == true)
		{
			if (interval < 3)
			{
				interval++;
				return;
			}
			interval = 0;
			if (!touchLock && CheckTouches())
			{
				touchLock = true;
				TurnDebugPanelState();
			}
			else if (Input.touchCount == 0)
			{
				// The lock clears only when no fingers remain on the screen.
				touchLock = false;
			}
			return;
		}
		// Desktop hotkeys form an else-if chain, so at most one key is handled per frame, and Home
		// takes priority.
		if (Input.GetKeyUp(KeyCode.Home))
		{
			TurnDebugPanelState();
		}
		else if (Input.GetKeyUp(KeyCode.F5))
		{
			LuaScriptMgr.Instance.DoString("require(\"mobdebug\").start()");
		}
		else if (Input.GetKeyUp(KeyCode.F1))
		{
			LuaScriptMgr.Instance.DoString("TogglePanel('MasterTool')");
		}
		else if (Input.GetKeyUp(KeyCode.F2))
		{
			Camera camera = GameObject.Find("UICamera").GetComponent<Camera>();
			if (camera != null)
			{
				// The first press saves the mask and culls everything; the next press restores the
				// saved mask.
				if (currUIShow)
				{
					oldUIMask = camera.cullingMask;
					camera.cullingMask = 0;
					currUIShow = false;
				}
				else
				{
					camera.cullingMask = oldUIMask;
					currUIShow = true;
				}
			}
		}
		else if (Input.GetKeyUp(KeyCode.F3))
		{
			if (Camera.main)
			{
				// XOR flips only the HUD layer bit, so each press toggles that layer's visibility.
				// F4 and F6 do the same for Player and Default.
				Camera.main.cullingMask = Camera.main.cullingMask ^ (1 << LayerMask.NameToLayer("HUD"));
			}
		}
		else if (Input.GetKeyUp(KeyCode.F4))
		{
			if (Camera.main)
			{
				Camera.main.cullingMask = Camera.main.cullingMask ^ (1 << LayerMask.NameToLayer("Player"));
			}
		}
		else if (Input.GetKeyUp(KeyCode.F6))
		{
			if (Camera.main)
			{
				Camera.main.cullingMask = Camera.main.cullingMask ^ (1 << LayerMask.NameToLayer("Default"));
			}
		}
	}

	/// <summary>
	/// Does the same as F1, but first checks that LuaScriptMgr has an instance.
	/// </summary>
	public void OpenMasterTools()
	{
		if (LuaScriptMgr.Instance == null) return;
		LuaScriptMgr.Instance.DoString("TogglePanel('MasterTool')");
	}

	public void TurnDebugPanelState()
	{
		showDebug = !showDebug;
		backImage.enabled = showDebug;
		debugPanel.gameObject.SetActive(showDebug);
	}

	/// <summary>
	/// Requires exactly four touches, and each corner must contain a different touch; a matched
	/// touch is removed, so one touch can't cover two corners. The break right after Remove keeps
	/// the foreach from going on over the changed list.
	/// </summary>
	private bool CheckTouches()
	{
		if (Input.touchCount != 4)
		{
			return false;
		}
		tempList.Clear();
		tempList.AddRange(Input.touches);
		Rect[] rects = GetCheckAreas();
		foreach (var rect in rects)
		{
			var hasOne = false;
			foreach (var touch in tempList)
			{
				if (rect.Contains(touch.position))
				{
					hasOne = true;
					tempList.Remove(touch);
					break;
				}
			}
			if (!hasOne)
			{
				return false;
			}
		}
		return true;
	}

	private List<CommandData> _commandList = new List<CommandData>();

	private string ParseCommand(string str)
	{
		string rtStr = string.Empty;
		if (string.IsNullOrEmpty(str))
		{
			return rtStr;
		}
		if (str.StartsWith("@"))  //----call GM-----
		{
			return string.Format("_GM({0})", str.TrimStart(new char[] { '@' }).Replace('.', ','));
		}
		else if (str.StartsWith("#"))//------call inner command-----
		{
			rtStr = str.TrimStart(new char[] { '#' });
			int commandIndex = 0;
			if (int.TryParse(rtStr, out commandIndex))
			{
				if (commandIndex < 0 || commandIndex >= _commandList.Count)
				{
					return "return " + "未知指令：" + str;
				}
				var command = _commandList[commandIndex];
				command.action();
				return "return " + command.desc;
			}

			return "return " + "未知指令：" + str;
		}
		rtStr = str;
		return rtStr;
	}

	public void DoLuaScrpt()
	{
		// Elapsed seconds become hh:mm:ss with no wrap on the hours; for example, 3725 s gives
		// seconds 5, minutes 62 % 60 = 2, hour (3725-5-120)/3600 = 1, so 01:02:05.
		int timeNum = (int)Time.realtimeSinceStartup;
		int seconds = timeNum % 60;
		int minitue = ((timeNum - seconds) / 60) % 60;
		int hour = (timeNum - seconds - 60 * minitue) / 3600;
		string str = string.Format("{0:D2}:{1:D2}:{2:D2}", hour, minitue, seconds);

		if (LuaManager == null)
		{
			scriptOutput.text = string.Format("{0}: LuaManager尚未初始化！", str);
			return;
		}
		string luaStr = ParseCommand(scriptInput.text);
		// Empty input returns here, leaving the previous output on screen.
		if (string.IsNullOrEmpty(luaStr))
		{
			return;
		}

		object[] resultArr = null;
		bool isGoodResult = true;
		// The stopwatch is created on first use and then reused; Restart zeroes it before each
		// run.
		if (stopWatch == null)
		{
			stopWatch = new Stopwatch();
		}
		stopWatch.Restart();
		try
		{
			resultArr = LuaManager.DoString(luaStr);
		}
		catch (System.Exception e)
		{
			// A thrown exception becomes the single result and turns the output red.
			isGoodResult = false;
			resultArr = new string[] { e.ToString() };
		}
		stopWatch.Stop();

		string outputStr = isGoodResult ? "<color=white>" : "<color=red>";
		outputStr += string.Format("{0}>>    RunTime>>{1}     Result>>\n", str, stopWatch.Elapsed);
		if (resultArr == null)
		{
			outputStr += "Res01>>nil";
		}
		else
		{
			// Each returned value gets its own line, numbered from Res00, and nulls print as nil.
			for (int i = 0; i < resultArr.Length; i++)
			{
				string resultStr = resultArr[i] == null ? "nil" : resultArr[i].ToString();
				outputStr += string.Format("Res{0:D2}>>{1}\n", i, resultStr);
			}
		}
		outputStr += "</color>";
		scriptOutput.text = outputStr;

		// Height allows two font sizes per line for the newline count plus 3; for example, 3
		// newlines at fontSize 20 give 6 lines and a height of 240.
		int lineNum = Regex.Matches(outputStr, "\n").Count + 3;
		RectTransform rt = scriptOutput.transform.parent.GetComponent<RectTransform>();
		rt.sizeDelta = new Vector2(0, 2 * scriptOutput.fontSize * (lineNum));
	}

	public void ClearOutPut()
	{
		scriptOutput.text = string.Empty;
	}

	public void ChangeState()
	{
		showState = !showState;
		StatePanel.SetActive(showState);
	}

	private void CalculateState()
	{
		if (!showState)
		{
			return;
		}
		++frames;
		float nowTime = Time.realtimeSinceStartup;
		if (nowTime > lastInterval + updataInternal)
		{
			// For example, 12 frames over 0.21 s gives about 57.1 fps; the frame count then
			// restarts from this time.
			fps = frames / (nowTime - lastInterval);
			frames = 0;
			lastInterval = nowTime;

			// Setting Length to 0 empties the builder so it is reused on each refresh.
			stateSB.Length = 0;
			stateSB.AppendFormat("FPS:{0:000.0}\t", fps)
			.AppendFormat("Heap:{0:000.00}MB\t", Profiler.GetMonoHeapSizeLong() / 1024 / 1024)
			.AppendFormat("Used:{0:000.00}MB\t", Profiler.GetMonoUsedSizeLong() / 1024 / 1024)
			.AppendFormat("Located:{0:000.00}MB\t", Profiler.GetTotalAllocatedMemoryLong() / 1024 / 1024)
			.AppendFormat("Reserved:{0:000.00}MB\t", Profiler.GetTotalReservedMemoryLong() / 1024 / 1024)
			.AppendFormat("UnusedReserved:{0:000.00}MB\t", Profiler.GetTotalUnusedReservedMemoryLong() / 1024 / 1024);

			StateOutput.text = stateSB.ToString();
		}
	}

	/// <summary>
	/// One entry of _commandList: the text returned to the console and the action that "#index"
	/// runs.
	/// </summary>
	private class CommandData
	{
		public string desc;
		public UnityEngine.Events.UnityAction action;

		public CommandData(string d, UnityEngine.Events.UnityAction a)
		{
			desc = d;
			action = a;
		}
	}

	/// <summary>
	/// Output resets to "None" on each toggle, until the next poll replaces it.
	/// </summary>
	public void ChangeDebugState()
	{
		showDebugData = !showDebugData;
		DebugPanel.SetActive(showDebugData);
		DebugOutput.text = "None";
	}

	/// <summary>
	/// Shows the result of Lua's _Debug_GetData only when it returns exactly one value; a value
	/// that is not a string leaves the text null.
	/// </summary>
	private void UpdateDebugData()
	{
		if (!showDebugData)
		{
			return;
		}
		if (Time.frameCount % updateFrame != 0)
		{
			return;
		}
		object[] resultArr = LuaManager.DoString(" return _Debug_GetData()");
		if (resultArr != null && resultArr.Length == 1)
		{
			DebugOutput.text = resultArr[0] as string;
		}
		else
		{
			DebugOutput.text = "None";
		}
	}

	public void TurnExceptionPanelState()
	{

	}

	/// <summary>
	/// Only LogType.Exception is handled. The content is sized from the line count, as in
	/// DoLuaScrpt, and then the panel is opened.
	/// </summary>
	public void RegisterLogCallBack(string message, string stackTrace, LogType type)
	{
		if (type == LogType.Exception)
		{
			string outputStr = "Exception>>\n" + message + "\n\n" + stackTrace;
			int lineNum = Regex.Matches(outputStr, "\n").Count + 3;
			ExceptionContent.sizeDelta = new Vector2(0, 2 * ExceptionOutput.fontSize * (lineNum));
			ExceptionOutput.text = outputStr;
			ExceptionPanel.SetActive(true);
		}
	}

	public void ClearExceptionData()
	{
		ExceptionOutput.text = string.Empty;
		ExceptionPanel.SetActive(false);
	}

	/// <summary>
	/// Appends a yellow, timestamped line; older lines stay until ClearLog.
	/// </summary>
	public void WriteLog(string str)
	{
		string s = string.Format("<color=yellow>{0}{1}</color>\n", GetRealTimeStr(), str);
		logOut.text += s;
	}

	public void WriteLogFormat(string format, params object[] args)
	{
		string s = string.Format(format, args);
		WriteLog(s);
	}

	public void ClearLog()
	{
		logOut.text = string.Empty;
	}
}
