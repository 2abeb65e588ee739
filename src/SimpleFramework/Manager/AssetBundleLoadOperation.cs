using System.Collections;

namespace SimpleFramework.Manager {
    /// <summary>
    /// A load in progress that a coroutine can yield: it is waited on until IsDone.
    /// </summary>
    public abstract class AssetBundleLoadOperation : IEnumerator {
        public object Current {
            get { return null; }
        }

        public bool MoveNext() {
            return !IsDone();
        }

        public void Reset() {
        }

        public abstract bool IsDone();
    }
}
