namespace UnityEngine.UI.Async
{
    public class AssetBundleKey
    {
        private string assetBundleName;
        private string assetName;
        private int delateFrameCount;

        public string AssetBundleName
        {
            get { return assetBundleName; }
            set { assetBundleName = value; }
        }

        public string AssetName
        {
            get { return assetName; }
            set { assetName = value; }
        }

        public int DelateFrameCount
        {
            get { return delateFrameCount; }
            set { delateFrameCount = value; }
        }

        /// <summary>
        /// Two keys are equal when bundle and asset names match; DelateFrameCount is ignored. A null
        /// key equals only null.
        /// </summary>
        public static bool operator ==(AssetBundleKey k1, AssetBundleKey k2)
        {
            if (ReferenceEquals(k1, null) || ReferenceEquals(k2, null))
                return ReferenceEquals(k1, k2);
            if (k1.AssetBundleName == k2.AssetBundleName && k1.AssetName == k2.AssetName)
                return true;
            else
                return false;
        }

        public static bool operator !=(AssetBundleKey k1, AssetBundleKey k2)
        {
            if (ReferenceEquals(k1, null) || ReferenceEquals(k2, null))
                return !ReferenceEquals(k1, k2);
            if (k1.AssetBundleName != k2.AssetBundleName || k1.AssetName != k2.AssetName)
                return true;
            else
                return false;
        }

        public override bool Equals(object other)
        {
            if (other is AssetBundleKey)
                return this == (AssetBundleKey)other;
            return false;
        }

        /// <summary>
        /// The hash combines bundle and asset names, so equal keys hash alike and are
        /// found as dictionary keys.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                return ((assetBundleName != null ? assetBundleName.GetHashCode() : 0) * 397)
                    ^ (assetName != null ? assetName.GetHashCode() : 0);
            }
        }
    }
}
