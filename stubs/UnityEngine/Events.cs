// Engine stand-in: UnityEngine.Events, listeners that fire when the event is invoked.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);
    public delegate void UnityAction<T0, T1, T2>(T0 arg0, T1 arg1, T2 arg2);

    public abstract class UnityEventBase
    {
        public abstract int GetPersistentEventCount();
    }

    public abstract class UnityEventList<TAction> : UnityEventBase where TAction : System.Delegate
    {
        protected readonly List<TAction> m_Listeners = new List<TAction>();
        public void AddListener(TAction call) { m_Listeners.Add(call); }
        public void RemoveListener(TAction call) { m_Listeners.Remove(call); }
        public void RemoveAllListeners() { m_Listeners.Clear(); }
        public int ListenerCount { get { return m_Listeners.Count; } }
        /// <summary>
        /// Always 0 in this stub, whereas Unity counts listeners set in the Inspector, since only
        /// AddListener listeners exist here.
        /// </summary>
        public override int GetPersistentEventCount() { return 0; }
    }

    public class UnityEvent : UnityEventList<UnityAction>
    {
        public void Invoke() { foreach (UnityAction a in m_Listeners.ToArray()) a(); }
    }

    public class UnityEvent<T0> : UnityEventList<UnityAction<T0>>
    {
        public void Invoke(T0 arg0) { foreach (UnityAction<T0> a in m_Listeners.ToArray()) a(arg0); }
    }

    public class UnityEvent<T0, T1> : UnityEventList<UnityAction<T0, T1>>
    {
        public void Invoke(T0 arg0, T1 arg1) { foreach (UnityAction<T0, T1> a in m_Listeners.ToArray()) a(arg0, arg1); }
    }

    public class UnityEvent<T0, T1, T2> : UnityEventList<UnityAction<T0, T1, T2>>
    {
        public void Invoke(T0 arg0, T1 arg1, T2 arg2) { foreach (UnityAction<T0, T1, T2> a in m_Listeners.ToArray()) a(arg0, arg1, arg2); }
    }
}
