// Engine stand-in: the device's description, values a host or a test may set.
using System;

namespace UnityEngine
{
    public static class SystemInfo
    {
        public static int processorCount { get; set; } = Environment.ProcessorCount;
        /// <summary>0..1, or -1 when the level is unknown (no battery here).</summary>
        public static float batteryLevel { get; set; } = -1f;
        public static string deviceUniqueIdentifier { get; set; } = "0123456789abcdef";
        public static string deviceModel { get; set; } = "PC";
        public static string operatingSystem { get; set; } = Environment.OSVersion.ToString();
    }
}
