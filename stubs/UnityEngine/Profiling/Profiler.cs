// Engine stand-in: UnityEngine.Profiling.Profiler. Memory figures come from the .NET runtime's
// own counters; samples are markers with nothing recording them.
using System;

namespace UnityEngine.Profiling
{
    public static class Profiler
    {
        public static long GetMonoHeapSizeLong() { return GC.GetGCMemoryInfo().HeapSizeBytes; }
        public static long GetMonoUsedSizeLong() { return GC.GetTotalMemory(false); }
        public static long GetTotalAllocatedMemoryLong() { return GC.GetTotalAllocatedBytes(); }
        public static long GetTotalReservedMemoryLong() { return GC.GetGCMemoryInfo().TotalCommittedBytes; }
        public static long GetTotalUnusedReservedMemoryLong() { return Math.Max(0, GetTotalReservedMemoryLong() - GetMonoUsedSizeLong()); }
        public static void BeginSample(string name) { }
        public static void EndSample() { }
    }
}
