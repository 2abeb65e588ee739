using System.Collections.Generic;

namespace UnityEngine.UI
{
    /// <summary>
    /// Reuses temporary lists: Get hands out an empty list, Release clears it and keeps it for the
    /// next Get.
    /// </summary>
    public static class UIListPool<T>
    {
        static readonly Stack<List<T>> s_Pool = new Stack<List<T>>();

        public static List<T> Get()
        {
            return s_Pool.Count > 0 ? s_Pool.Pop() : new List<T>();
        }

        public static void Release(List<T> list)
        {
            list.Clear();
            s_Pool.Push(list);
        }
    }
}
