namespace UnityEngine.UI.BulletScreen
{
    /// <summary>The settings a bullet screen is created with.</summary>
    public class BulletScreenDisplayerInfo
    {
        /// <summary>Where the screen goes in the UI.</summary>
        public Transform Owner;
        /// <summary>One message: a Text, and optionally a box child named TextBoxNodeName.</summary>
        public GameObject TextElementPrefab;
        public string TextBoxNodeName = "box";
        /// <summary>Width and height of the screen, in the owner's units.</summary>
        public Vector2 ScreenSize = new Vector2(800f, 200f);
        public int TotalRowCount = 4;
        /// <summary>Seconds a message takes to cross the screen's width.</summary>
        public float ScrollDuration = 8f;
        /// <summary>Seconds a message stays after it has left, before it is destroyed.</summary>
        public float KillBulletTextDelay;
    }
}
