// Engine stand-in: the frame loop that Unity's player runs. A host program or a test calls
// Host.RunFrames(n); each frame runs Start, Update, Invoke timers, coroutines, Start of what those
// made, LateUpdate, the cameras' OnPreCull/OnPostRender/OnRenderImage, renderers'
// OnBecameVisible/OnBecameInvisible, end-of-frame coroutines and the destroy queue, with the
// messages found by name as Unity finds them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        /// <summary>Seconds each frame advances Time.time by.</summary>
        public static float FrameTime = 1f / 60f;

        static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
        static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        static readonly List<InvokeEntry> s_Invokes = new List<InvokeEntry>();
        static readonly List<KeyValuePair<Object, float>> s_DestroyQueue = new List<KeyValuePair<Object, float>>();
        static readonly Dictionary<Type, Dictionary<string, MethodInfo>> s_Methods = new Dictionary<Type, Dictionary<string, MethodInfo>>();
        static readonly object[] s_NoArgs = new object[0];

        class InvokeEntry
        {
            public MonoBehaviour owner;
            public string method;
            public float at;
            public float repeat;
        }

        /// <summary>Runs frames until n have run or Application.Quit was called; returns how many ran.</summary>
        public static int RunFrames(int n)
        {
            int i = 0;
            for (; i < n && !Application.s_QuitRequested; i++) Step();
            return i;
        }

        /// <summary>Destroys every object and clears the loop, as loading an empty scene would.</summary>
        public static void Reset()
        {
            foreach (GameObject go in GameObject.s_All.ToArray())
            {
                if (go.transform.parent == null) go.DestroyNow();
            }
            GameObject.s_All.Clear();
            s_Behaviours.Clear();
            s_Coroutines.Clear();
            s_Invokes.Clear();
            s_DestroyQueue.Clear();
            Time.Reset();
            Application.s_QuitRequested = false;
        }

        /// <summary>
        /// Unlike Unity's player, no FixedUpdate or physics step runs, and time advances by the
        /// fixed FrameTime rather than by the real frame duration.
        /// </summary>
        public static void Step()
        {
            Time.Advance(FrameTime);
            RunStarts();
            CallAll("Update");
            RunInvokes();
            RunCoroutines(false);
            // What Update and coroutines made starts before LateUpdate and the render, as in Unity.
            RunStarts();
            CallAll("LateUpdate");
            UI.CanvasUpdateRegistry.PerformUpdate();
            Render();
            RunCoroutines(true);
            RunDestroyQueue();
            Input.EndFrame();
        }

        static void RunStarts()
        {
            foreach (MonoBehaviour mb in s_Behaviours.ToArray())
            {
                if (!mb.m_Started && Runs(mb))
                {
                    mb.m_Started = true;
                    Call(mb, "Start");
                }
            }
        }

        static bool Runs(MonoBehaviour mb) { return !mb.m_Destroyed && mb.enabled && mb.gameObject.activeInHierarchy; }

        static void CallAll(string message)
        {
            foreach (MonoBehaviour mb in s_Behaviours.ToArray())
            {
                if (mb.m_Started && Runs(mb)) Call(mb, message);
            }
        }

        /// <summary>
        /// Camera behaviours get only OnPreCull and OnPostRender here, whereas Unity also sends
        /// OnPreRender, OnWillRenderObject and OnRenderObject.
        /// </summary>
        static void Render()
        {
            List<Camera> cams = new List<Camera>(Camera.allCameras);
            cams.Sort((a, b) => a.depth.CompareTo(b.depth));
            foreach (Camera cam in cams)
            {
                Camera.current = cam;
                foreach (Component c in cam.gameObject.m_Components.ToArray())
                {
                    if (c is MonoBehaviour mb && Runs(mb)) Call(mb, "OnPreCull");
                }
                if (cam == cams[0]) UpdateVisibility(true);
                foreach (Component c in cam.gameObject.m_Components.ToArray())
                {
                    if (c is MonoBehaviour mb && Runs(mb)) Call(mb, "OnPostRender");
                }
                // Each image effect gets the image the one before it wrote, as in Unity.
                RenderTexture source = null;
                foreach (Component c in cam.gameObject.m_Components.ToArray())
                {
                    if (!(c is MonoBehaviour mb) || !Runs(mb) || FindMethod(mb.GetType(), "OnRenderImage", 2) == null) continue;
                    // Unity fills the first source with the camera's rendered image and shows the
                    // last destination, whereas here the first source is a fresh texture and the
                    // last destination is dropped.
                    source = source ?? new RenderTexture(cam.pixelWidth, cam.pixelHeight, 24);
                    RenderTexture destination = new RenderTexture(cam.pixelWidth, cam.pixelHeight, 24);
                    Call(mb, "OnRenderImage", source, destination);
                    source = destination;
                }
            }
            if (cams.Count == 0) UpdateVisibility(false);
            Camera.current = null;
        }

        /// <summary>
        /// A renderer is drawn while it is enabled on an active object and a camera renders; its
        /// object's behaviours get OnBecameVisible when that starts and OnBecameInvisible when it ends.
        /// </summary>
        static void UpdateVisibility(bool rendering)
        {
            foreach (GameObject go in GameObject.s_All.ToArray())
            {
                foreach (Component c in go.m_Components.ToArray())
                {
                    if (!(c is Renderer r) || r.m_Destroyed || r.m_Drawn == (rendering && r.isVisible)) continue;
                    r.m_Drawn = !r.m_Drawn;
                    if (go.activeInHierarchy) go.SendMessage(r.m_Drawn ? "OnBecameVisible" : "OnBecameInvisible", null, SendMessageOptions.DontRequireReceiver);
                }
            }
        }

        internal static MethodInfo FindMethod(Type type, string name, int parameters = 1)
        {
            Dictionary<string, MethodInfo> map;
            if (!s_Methods.TryGetValue(type, out map))
            {
                map = new Dictionary<string, MethodInfo>();
                s_Methods[type] = map;
            }
            MethodInfo m;
            string key = parameters == 1 ? name : name + "/" + parameters;
            if (map.TryGetValue(key, out m)) return m;
            for (Type t = type; t != null && m == null; t = t.BaseType)
            {
                foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (mi.Name == name && mi.GetParameters().Length <= parameters && !mi.ContainsGenericParameters)
                    {
                        if (m == null || mi.GetParameters().Length == 0) m = mi;
                    }
                }
            }
            map[key] = m;
            return m;
        }

        /// <summary>Calls a message by name if the behaviour has it; an exception is logged as Unity logs it.</summary>
        internal static bool Call(MonoBehaviour mb, string message, object arg = null, object arg2 = null)
        {
            MethodInfo m = FindMethod(mb.GetType(), message, arg2 == null ? 1 : 2);
            if (m == null) return false;
            try
            {
                int n = m.GetParameters().Length;
                object r = m.Invoke(mb, n == 0 ? s_NoArgs : n == 1 ? new[] { arg } : new[] { arg, arg2 });
                if (r is IEnumerator e && m.ReturnType == typeof(IEnumerator)) StartCoroutine(mb, e, message);
            }
            catch (TargetInvocationException ex)
            {
                Debug.LogException(ex.InnerException ?? ex);
            }
            return true;
        }

        internal static bool SendMessage(MonoBehaviour mb, string message, object arg) { return Call(mb, message, arg); }

        internal static void OnComponentAdded(Component c)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb == null) return;
            s_Behaviours.Add(mb);
            if (c.gameObject.activeInHierarchy) Activate(mb);
        }

        static void Activate(MonoBehaviour mb)
        {
            if (!mb.m_Awoken)
            {
                mb.m_Awoken = true;
                Call(mb, "Awake");
            }
            if (mb.enabled && !mb.m_Destroyed && mb.gameObject.activeInHierarchy) Enable(mb);
        }

        internal static void Enable(Behaviour b)
        {
            if (b is MonoBehaviour mb && !mb.m_OnEnableCalled)
            {
                mb.m_OnEnableCalled = true;
                Call(mb, "OnEnable");
            }
            else if (!(b is MonoBehaviour)) b.OnEnableInternal();
        }

        internal static void Disable(Behaviour b)
        {
            if (b is MonoBehaviour mb && mb.m_OnEnableCalled)
            {
                mb.m_OnEnableCalled = false;
                Call(mb, "OnDisable");
            }
            else if (!(b is MonoBehaviour)) b.OnDisableInternal();
        }

        internal static void OnHierarchyActiveChanged(GameObject go, bool active)
        {
            List<Component> comps = new List<Component>();
            Collect(go, comps);
            foreach (Component c in comps)
            {
                if (c.m_Destroyed) continue;
                if (active)
                {
                    if (c is MonoBehaviour mb) { if (!mb.m_Awoken || mb.enabled) Activate(mb); }
                    else if (c is Behaviour b && b.enabled) Enable(b);
                }
                else if (c is Behaviour b && b.enabled)
                {
                    Disable(b);
                    if (b is MonoBehaviour mb) StopAllCoroutines(mb);
                }
            }
        }

        /// <summary>OnTransformParentChanged to the moved hierarchy, and OnCanvasHierarchyChanged when its canvas changed.</summary>
        internal static void OnParentChanged(GameObject go, bool canvasChanged)
        {
            List<Component> comps = new List<Component>();
            Collect(go, comps);
            foreach (Component c in comps)
            {
                if (!(c is MonoBehaviour mb) || mb.m_Destroyed) continue;
                Call(mb, "OnTransformParentChanged");
                if (canvasChanged) Call(mb, "OnCanvasHierarchyChanged");
            }
        }

        static void Collect(GameObject go, List<Component> comps, bool root = true)
        {
            if (!root && !go.activeSelf) return;
            comps.AddRange(go.m_Components);
            foreach (Transform t in go.transform.m_Children.ToArray()) Collect(t.gameObject, comps, false);
        }

        internal static void OnMonoBehaviourDestroyed(MonoBehaviour mb)
        {
            if (mb.m_Awoken) Call(mb, "OnDestroy");
            s_Behaviours.Remove(mb);
            StopAllCoroutines(mb);
            CancelInvoke(mb, null);
        }

        internal static void ScheduleDestroy(Object obj, float t)
        {
            if (obj.m_DestroyPending) return;
            obj.m_DestroyPending = true;
            s_DestroyQueue.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
        }

        static void RunDestroyQueue()
        {
            foreach (KeyValuePair<Object, float> e in s_DestroyQueue.ToArray())
            {
                if (e.Value > Time.time) continue;
                s_DestroyQueue.Remove(e);
                e.Key.DestroyNow();
            }
        }

        // ---- coroutines ----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            Coroutine co = new Coroutine { m_Routine = routine, m_Owner = owner, m_MethodName = methodName };
            s_Coroutines.Add(co);
            Advance(co);
            return co;
        }

        /// <summary>Runs the routine to its next yield and records what it waits on.</summary>
        static void Advance(Coroutine co)
        {
            bool more;
            try
            {
                more = co.m_Routine.MoveNext();
            }
            catch (Exception ex)
            {
                Debug.LogException(ex);
                more = false;
            }
            if (!more || co.m_Done)
            {
                Finish(co);
                return;
            }
            object y = co.m_Routine.Current;
            co.m_Waiting = y;
            co.m_Child = null;
            if (y is WaitForSeconds w) co.m_WaitUntil = Time.time + w.m_Seconds;
            else if (y is IEnumerator nested && !(y is CustomYieldInstruction)) co.m_Child = StartCoroutine(co.m_Owner, nested, null);
            else if (y is Coroutine c) co.m_Child = c;
        }

        static void Finish(Coroutine co)
        {
            co.m_Done = true;
            s_Coroutines.Remove(co);
        }

        static bool Ready(Coroutine co, bool endOfFrame)
        {
            object y = co.m_Waiting;
            if (y is WaitForEndOfFrame) return endOfFrame;
            if (endOfFrame) return false;
            // With no FixedUpdate, a WaitForFixedUpdate resumes in the same Update pass as yield
            // null, whereas Unity resumes it after the next FixedUpdate.
            if (y == null || y is WaitForFixedUpdate) return true;
            if (y is WaitForSeconds) return Time.time >= co.m_WaitUntil;
            if (co.m_Child != null) return co.m_Child.m_Done;
            if (y is CustomYieldInstruction cy) return !cy.keepWaiting;
            if (y is AsyncOperation op) return op.isDone;
            return true;
        }

        static void RunCoroutines(bool endOfFrame)
        {
            foreach (Coroutine co in s_Coroutines.ToArray())
            {
                if (co.m_Done || !s_Coroutines.Contains(co)) continue;
                if (co.m_Owner != null && (co.m_Owner.m_Destroyed || !co.m_Owner.gameObject.activeInHierarchy)) { Finish(co); continue; }
                if (Ready(co, endOfFrame)) Advance(co);
            }
        }

        internal static void StopCoroutine(MonoBehaviour owner, IEnumerator routine, Coroutine handle, string methodName)
        {
            foreach (Coroutine co in s_Coroutines.ToArray())
            {
                if (co.m_Owner != owner) continue;
                if ((handle != null && co == handle) || (routine != null && co.m_Routine == routine) || (methodName != null && co.m_MethodName == methodName))
                {
                    StopTree(co);
                }
            }
        }

        static void StopTree(Coroutine co)
        {
            if (co.m_Child != null && !co.m_Child.m_Done && co.m_Child.m_MethodName == null) StopTree(co.m_Child);
            Finish(co);
        }

        internal static void StopAllCoroutines(MonoBehaviour owner)
        {
            foreach (Coroutine co in s_Coroutines.ToArray())
            {
                if (co.m_Owner == owner) Finish(co);
            }
        }

        // ---- Invoke ----

        internal static void AddInvoke(MonoBehaviour owner, string method, float time, float repeat)
        {
            s_Invokes.Add(new InvokeEntry { owner = owner, method = method, at = Time.time + time, repeat = repeat });
        }

        internal static void CancelInvoke(MonoBehaviour owner, string method)
        {
            s_Invokes.RemoveAll(e => e.owner == owner && (method == null || e.method == method));
        }

        internal static bool IsInvoking(MonoBehaviour owner, string method)
        {
            return s_Invokes.Exists(e => e.owner == owner && (method == null || e.method == method));
        }

        static void RunInvokes()
        {
            foreach (InvokeEntry e in s_Invokes.ToArray())
            {
                if (!s_Invokes.Contains(e) || e.at > Time.time) continue;
                if (e.owner.m_Destroyed) { s_Invokes.Remove(e); continue; }
                if (e.repeat > 0f) e.at += e.repeat; else s_Invokes.Remove(e);
                if (e.owner.gameObject.activeInHierarchy || e.repeat <= 0f) Call(e.owner, e.method);
            }
        }
    }
}
