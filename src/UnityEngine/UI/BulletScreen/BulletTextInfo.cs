namespace UnityEngine.UI.BulletScreen
{
    /// <summary>A message sent on a row: how wide it is and when it set off.</summary>
    public class BulletTextInfo
    {
        public float TextWidth;
        public float SendTime;
    }
}
