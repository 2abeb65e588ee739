namespace UnityEngine.UI
{
    /// <summary>
    /// Property setter helpers for UI components: a value is stored only when it differs, and the
    /// caller learns whether it changed so it can mark itself dirty.
    /// </summary>
    public static class UISetPropertyUtility
    {
        public static bool SetStruct<T>(ref T currentValue, T newValue) where T : struct
        {
            if (currentValue.Equals(newValue))
                return false;

            currentValue = newValue;
            return true;
        }
    }
}
