using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Local notifications (reminders shown by the device while the game is closed). This class keeps
/// the schedule, so it can take back what it set; the device side is Android's notification plug-in behind AndroidJavaClass (a
/// stand-in that records the calls).
/// </summary>
public class LocalNotificationImpl
{
	const string PluginClass = "com.game.notification.LocalNotification";
	const long Day = 24L * 60 * 60;

	/// <summary>id -> when it is first shown (seconds since 1970, UTC); then every day.</summary>
	static readonly Dictionary<int, long> schedule = new Dictionary<int, long>();

	static AndroidJavaClass plugin;

	public static void Init()
	{
		if (plugin == null)
			plugin = new AndroidJavaClass(PluginClass);
	}

	/// <summary>
	/// Shows the message every day, the first time delay seconds from now; gives back the id.
	/// </summary>
	public static int SendDayRepeatingNotification(int id, long delay, string title, string message, bool sound, bool vibrate, bool lights)
	{
		Init();
		schedule[id] = System.DateTimeOffset.UtcNow.ToUnixTimeSeconds() + delay;
		plugin.CallStatic("SetRepeatingNotification", id, delay * 1000, title, message, Day * 1000, sound ? 1 : 0, vibrate ? 1 : 0, lights ? 1 : 0);
		return id;
	}

	public static void CancelNotification(int id)
	{
		Init();
		schedule.Remove(id);
		plugin.CallStatic("CancelNotification", id);
	}

	public static void ClearNotifications()
	{
		Init();
		foreach (int id in new List<int>(schedule.Keys))
			CancelNotification(id);
	}
}
