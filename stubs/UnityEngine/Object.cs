// Engine stand-in: Unity's object model (Object, GameObject, Component, Behaviour, MonoBehaviour),
// with activation, destruction at the end of the frame and the lifecycle messages that Host runs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public enum HideFlags { None = 0, HideInHierarchy = 1, HideInInspector = 2, DontSaveInEditor = 4, NotEditable = 8, DontSaveInBuild = 16, DontUnloadUnusedAsset = 32, DontSave = 52, HideAndDontSave = 61 }

    public class Object
    {
        static int s_NextId = 1;
        /// <summary>
        /// IDs here count up from 1 for every object. In Unity, objects made at runtime get
        /// negative instance IDs.
        /// </summary>
        readonly int m_InstanceID = s_NextId++;
        internal bool m_Destroyed;
        internal bool m_DestroyPending;
        string m_Name = string.Empty;

        public virtual string name { get { return m_Name; } set { m_Name = value ?? string.Empty; } }
        public HideFlags hideFlags { get; set; }

        public int GetInstanceID() { return m_InstanceID; }

        // A component made with new, not added to an object, is null as in Unity.
        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.m_Destroyed || (o is Component c && c.m_GameObject == null); }

        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public static implicit operator bool(Object o) { return !IsNull(o); }

        public override bool Equals(object other)
        {
            if (other == null) return IsNull(this);
            return other is Object o && this == o;
        }

        public override int GetHashCode() { return m_InstanceID; }

        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        /// <summary>
        /// Destruction happens at the end of the current frame (or after t seconds), as in Unity.
        /// </summary>
        public static void Destroy(Object obj, float t)
        {
            if (IsNull(obj)) return;
            Host.ScheduleDestroy(obj, t);
        }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }

        /// <summary>
        /// The flag is ignored here. Unity refuses to destroy an asset unless it is true.
        /// </summary>
        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets) { DestroyImmediate(obj); }

        public static void DestroyImmediate(Object obj)
        {
            if (IsNull(obj)) return;
            obj.DestroyNow();
        }

        public static void DestroyObject(Object obj) { Destroy(obj); }

        internal virtual void DestroyNow() { m_Destroyed = true; }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (go != null) go.transform.root.gameObject.m_DontDestroyOnLoad = true;
        }

        public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }

        public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)Instantiate((Object)original, parent); }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return (T)Instantiate((Object)original, position, rotation);
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            Object clone = Instantiate(original);
            Transform t = (clone as GameObject)?.transform ?? (clone as Component)?.transform;
            // Position and rotation are set only after Instantiate(original) has built the copy
            // and made any Host call Clone makes for it. That call therefore sees the original's
            // pose, whereas Unity places the copy before its Awake.
            if (t != null) { t.position = position; t.rotation = rotation; }
            return clone;
        }

        public static Object Instantiate(Object original, Transform parent) { return Instantiate(original, parent, false); }

        /// <summary>The copy is under its parent before it wakes, as in Unity.</summary>
        public static Object Instantiate(Object original, Transform parent, bool instantiateInWorldSpace)
        {
            GameObject g = original as GameObject ?? (original as Component)?.gameObject;
            if (parent == null || IsNull(g)) return Instantiate(original);
            GameObject go = g.Clone(parent, instantiateInWorldSpace);
            return original is Component c ? go.GetComponent(c.GetType()) : go;
        }

        public static Object Instantiate(Object original)
        {
            if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            if (original is Component c)
            {
                GameObject go = Instantiate(c.gameObject);
                return go.GetComponent(c.GetType());
            }
            if (original is GameObject g) return g.Clone();
            // This copy is shallow, so arrays, lists and class values are shared with the
            // original. Unity copies such objects through serialization.
            Object copy = (Object)original.MemberwiseClone();
            copy.m_Destroyed = false;
            copy.m_DestroyPending = false;
            copy.name = original.name + "(Clone)";
            return copy;
        }

        /// <summary>
        /// A new object of this type (its field initializers run) given the fields Unity serializes:
        /// the stand-in's own, and in scripts the public or [SerializeField] ones, not [NonSerialized]
        /// nor readonly, of a serializable type. Arrays, lists and [Serializable] class values are
        /// copied too, so no two copies share them.
        /// </summary>
        internal Object SerializedCopy()
        {
            Object copy = (Object)Activator.CreateInstance(GetType(), true);
            CopyFields(this, copy, typeof(Component), 0);
            return copy;
        }

        static void CopyFields(object from, object to, Type stop, int depth)
        {
            for (Type t = from.GetType(); t != stop && t != null; t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    bool saved = t.Assembly == typeof(Object).Assembly || f.IsPublic || f.IsDefined(typeof(SerializeField), false);
                    if (saved && !f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute), false) && Serializable(f.FieldType)) f.SetValue(to, CopyValue(f.GetValue(from), depth));
                }
            }
        }

        static bool Serializable(Type t)
        {
            // A nested array or list passes when its innermost element type does; for example,
            // List<List<int>> or int[][] is copied. Unity does not serialize nested arrays or
            // lists.
            if (t.IsArray) return t.GetArrayRank() == 1 && Serializable(t.GetElementType());
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Serializable(t.GetGenericArguments()[0]);
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
            if (t.IsValueType && t.Assembly == typeof(Object).Assembly) return true;
            return t.IsDefined(typeof(SerializableAttribute), false) && !t.IsAbstract && t.Assembly != typeof(object).Assembly && !typeof(Delegate).IsAssignableFrom(t);
        }

        static object CopyValue(object v, int depth)
        {
            // A null class value, list or array stays null here. Unity's serializer gives a null
            // field of a [Serializable] class, list or array a new empty value.
            if (v == null || v is string || v is Object || v.GetType().IsValueType) return v;
            // Unity stops serializing nested class values ten levels down.
            if (depth > 10) return null;
            if (v is IList list)
            {
                IList r = v is Array a ? Array.CreateInstance(a.GetType().GetElementType(), a.Length) : (IList)Activator.CreateInstance(v.GetType());
                for (int i = 0; i < list.Count; i++)
                {
                    if (r.IsFixedSize) r[i] = CopyValue(list[i], depth); else r.Add(CopyValue(list[i], depth));
                }
                return r;
            }
            object copy = Activator.CreateInstance(v.GetType(), true);
            CopyFields(v, copy, null, depth + 1);
            return copy;
        }

        public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }

        public static Object FindObjectOfType(Type type)
        {
            Object[] all = FindObjectsOfType(type);
            return all.Length > 0 ? all[0] : null;
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            Object[] all = FindObjectsOfType(typeof(T));
            T[] r = new T[all.Length];
            for (int i = 0; i < all.Length; i++) r[i] = (T)all[i];
            return r;
        }

        public static Object[] FindObjectsOfType(Type type)
        {
            List<Object> result = new List<Object>();
            foreach (GameObject go in GameObject.s_All.ToArray())
            {
                if (go == null || !go.activeInHierarchy) continue;
                if (type.IsAssignableFrom(typeof(GameObject))) { result.Add(go); continue; }
                foreach (Component c in go.m_Components)
                {
                    if (type.IsInstanceOfType(c) && (!(c is Behaviour b) || b.enabled)) result.Add(c);
                }
            }
            return result.ToArray();
        }
    }

    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> s_All = new List<GameObject>();

        internal readonly List<Component> m_Components = new List<Component>();
        internal Transform m_Transform;
        internal bool m_DontDestroyOnLoad;
        bool m_ActiveSelf = true;
        string m_Tag = "Untagged";

        public GameObject() : this("New Game Object") { }

        public GameObject(string name) : this(name, null) { }

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            bool rect = components != null && Array.IndexOf(components, typeof(RectTransform)) >= 0;
            m_Transform = rect ? new RectTransform() : new Transform();
            m_Transform.m_GameObject = this;
            m_Components.Add(m_Transform);
            s_All.Add(this);
            if (components != null)
            {
                foreach (Type t in components)
                {
                    if (!typeof(Transform).IsAssignableFrom(t)) AddComponent(t);
                }
            }
        }

        public Transform transform { get { return m_Transform; } }
        public GameObject gameObject { get { return this; } }
        /// <summary>
        /// Any int is accepted here. Unity logs an error and keeps the old layer for values outside
        /// 0 to 31.
        /// </summary>
        public int layer { get; set; }
        public bool isStatic { get; set; }
        /// <summary>
        /// Any string is accepted as a tag here. Unity throws when the tag is not defined in its
        /// tag list.
        /// </summary>
        public string tag { get { return m_Tag; } set { m_Tag = value; } }
        public bool CompareTag(string tag) { return m_Tag == tag; }
        public bool activeSelf { get { return m_ActiveSelf; } }
        public bool activeInHierarchy
        {
            get
            {
                if (m_Destroyed || !m_ActiveSelf) return false;
                Transform p = m_Transform.parent;
                return p == null || p.gameObject.activeInHierarchy;
            }
        }
        public bool active { get { return activeInHierarchy; } set { SetActive(value); } }

        public void SetActive(bool value)
        {
            if (m_ActiveSelf == value) return;
            bool before = activeInHierarchy;
            m_ActiveSelf = value;
            bool after = activeInHierarchy;
            if (before != after) Host.OnHierarchyActiveChanged(this, after);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type componentType)
        {
            foreach (RequireComponent req in componentType.GetCustomAttributes(typeof(RequireComponent), true))
            {
                foreach (Type t in new[] { req.m_Type0, req.m_Type1, req.m_Type2 })
                {
                    if (t != null && GetComponent(t) == null) AddComponent(t);
                }
            }
            if (componentType == typeof(RectTransform) || typeof(Transform).IsAssignableFrom(componentType))
            {
                if (componentType == typeof(RectTransform) && !(m_Transform is RectTransform)) ReplaceTransform(new RectTransform());
                return m_Transform;
            }
            // [DisallowMultipleComponent] is not checked, so a second copy of such a type is
            // added. Unity refuses to add it.
            Component c = (Component)Activator.CreateInstance(componentType, true);
            c.m_GameObject = this;
            m_Components.Add(c);
            Host.OnComponentAdded(c);
            return c;
        }

        void ReplaceTransform(Transform t)
        {
            Transform old = m_Transform;
            t.m_GameObject = this;
            t.CopyFrom(old);
            m_Components[m_Components.IndexOf(old)] = t;
            m_Transform = t;
            old.m_Destroyed = true;
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

        public Component GetComponent(Type type)
        {
            foreach (Component c in m_Components)
            {
                if (!c.m_Destroyed && type.IsInstanceOfType(c)) return c;
            }
            return null;
        }

        public Component GetComponent(string type)
        {
            foreach (Component c in m_Components)
            {
                if (!c.m_Destroyed && (c.GetType().Name == type || c.GetType().FullName == type)) return c;
            }
            return null;
        }

        public T[] GetComponents<T>() { return ConvertList<T>(GetComponents(typeof(T))); }

        public Component[] GetComponents(Type type)
        {
            List<Component> r = new List<Component>();
            foreach (Component c in m_Components)
            {
                if (!c.m_Destroyed && type.IsInstanceOfType(c)) r.Add(c);
            }
            return r.ToArray();
        }

        public void GetComponents<T>(List<T> results)
        {
            results.Clear();
            results.AddRange(GetComponents<T>());
        }

        public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }

        public T GetComponentInChildren<T>(bool includeInactive) { return (T)(object)GetComponentInChildren(typeof(T), includeInactive); }

        public Component GetComponentInChildren(Type type) { return GetComponentInChildren(type, false); }

        public Component GetComponentInChildren(Type type, bool includeInactive)
        {
            Component[] all = GetComponentsInChildren(type, includeInactive);
            return all.Length > 0 ? all[0] : null;
        }

        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }

        public T[] GetComponentsInChildren<T>(bool includeInactive) { return ConvertList<T>(GetComponentsInChildren(typeof(T), includeInactive)); }

        public void GetComponentsInChildren<T>(bool includeInactive, List<T> results)
        {
            results.Clear();
            results.AddRange(GetComponentsInChildren<T>(includeInactive));
        }

        public Component[] GetComponentsInChildren(Type type) { return GetComponentsInChildren(type, false); }

        public Component[] GetComponentsInChildren(Type type, bool includeInactive)
        {
            List<Component> r = new List<Component>();
            CollectInChildren(this, type, includeInactive, r);
            return r.ToArray();
        }

        static void CollectInChildren(GameObject go, Type type, bool includeInactive, List<Component> r)
        {
            if (!includeInactive && !go.activeInHierarchy) return;
            r.AddRange(go.GetComponents(type));
            foreach (Transform child in go.m_Transform.m_Children.ToArray()) CollectInChildren(child.gameObject, type, includeInactive, r);
        }

        public T GetComponentInParent<T>() { return (T)(object)GetComponentInParent(typeof(T)); }

        public Component GetComponentInParent(Type type)
        {
            // Inactive objects on the way up are not skipped here, unlike GetComponentsInParent
            // below. Unity's GetComponentInParent returns components only from active game
            // objects.
            for (Transform t = m_Transform; t != null; t = t.parent)
            {
                Component c = t.gameObject.GetComponent(type);
                if (c != null) return c;
            }
            return null;
        }

        public T[] GetComponentsInParent<T>(bool includeInactive = false)
        {
            List<T> r = new List<T>();
            for (Transform t = m_Transform; t != null; t = t.parent)
            {
                if (includeInactive || t.gameObject.activeInHierarchy) r.AddRange(t.gameObject.GetComponents<T>());
            }
            return r.ToArray();
        }

        public void GetComponentsInParent<T>(bool includeInactive, List<T> results) { results.Clear(); results.AddRange(GetComponentsInParent<T>(includeInactive)); }

        static T[] ConvertList<T>(Component[] list)
        {
            T[] r = new T[list.Length];
            for (int i = 0; i < list.Length; i++) r[i] = (T)(object)list[i];
            return r;
        }

        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }

        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }

        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool found = false;
            foreach (Component c in m_Components.ToArray())
            {
                if (c is MonoBehaviour mb && !c.m_Destroyed) found |= Host.SendMessage(mb, methodName, value);
            }
            if (!found && options == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        public void BroadcastMessage(string methodName, object parameter = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            // The options argument is ignored and no error is logged when nothing receives the
            // message. Unity logs "has no receiver" under RequireReceiver.
            SendMessage(methodName, parameter, SendMessageOptions.DontRequireReceiver);
            foreach (Transform child in m_Transform.m_Children.ToArray()) child.gameObject.BroadcastMessage(methodName, parameter, SendMessageOptions.DontRequireReceiver);
        }

        /// <summary>
        /// Finds an active object by name, or by a path such as "Root/Child".
        /// </summary>
        public static GameObject Find(string name)
        {
            if (name == null) return null;
            // A leading slash is trimmed, so "/Hand" matches any active object named Hand at any
            // depth. In Unity a leading slash limits the match to root objects.
            string first = name.TrimStart('/');
            int slash = first.IndexOf('/');
            string rootName = slash < 0 ? first : first.Substring(0, slash);
            foreach (GameObject go in s_All)
            {
                if (go.m_Destroyed || !go.activeInHierarchy) continue;
                if (slash < 0)
                {
                    if (go.name == first) return go;
                }
                else if (go.m_Transform.parent == null && go.name == rootName)
                {
                    Transform t = go.m_Transform.Find(first.Substring(slash + 1));
                    if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                }
            }
            return null;
        }

        public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            GameObject[] all = FindGameObjectsWithTag(tag);
            return all.Length > 0 ? all[0] : null;
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            List<GameObject> r = new List<GameObject>();
            foreach (GameObject go in s_All)
            {
                if (!go.m_Destroyed && go.activeInHierarchy && go.m_Tag == tag) r.Add(go);
            }
            return r.ToArray();
        }

        internal override void DestroyNow()
        {
            if (m_Destroyed) return;
            bool wasActive = activeInHierarchy;
            foreach (Transform child in m_Transform.m_Children.ToArray()) child.gameObject.DestroyNow();
            if (wasActive)
            {
                foreach (Component c in m_Components.ToArray())
                {
                    if (c is Behaviour b && b.enabled) Host.Disable(b);
                }
            }
            foreach (Component c in m_Components.ToArray())
            {
                if (!(c is Transform)) c.DestroyNow();
            }
            m_Transform.SetParent(null, false);
            m_Transform.m_Destroyed = true;
            m_Destroyed = true;
            s_All.Remove(this);
        }

        /// <summary>
        /// Copies the hierarchy and its components; fields that point into the copied hierarchy are
        /// pointed at the copies, as Unity's Instantiate does.
        /// </summary>
        internal GameObject Clone(Transform parent = null, bool worldPositionStays = false)
        {
            Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject copy = CloneTree(map, null);
            copy.name = name + "(Clone)";
            if (parent != null)
            {
                bool activeSelf = copy.m_ActiveSelf;
                copy.m_ActiveSelf = false;
                if (worldPositionStays) { copy.m_Transform.SetPositionAndRotation(m_Transform.position, m_Transform.rotation); copy.m_Transform.localScale = m_Transform.lossyScale; }
                copy.m_Transform.SetParent(parent, worldPositionStays);
                copy.m_ActiveSelf = activeSelf;
            }
            foreach (Object o in map.Values)
            {
                if (o is Component c && !(c is Transform)) RemapFields(c, map);
            }
            if (copy.activeInHierarchy) Host.OnHierarchyActiveChanged(copy, true);
            return copy;
        }

        GameObject CloneTree(Dictionary<Object, Object> map, Transform parent)
        {
            GameObject go = new GameObject(name);
            go.m_ActiveSelf = false;
            go.layer = layer;
            go.m_Tag = m_Tag;
            if (m_Transform is RectTransform) go.ReplaceTransform(new RectTransform());
            go.m_Transform.CopyLocal(m_Transform);
            if (parent != null) go.m_Transform.SetParent(parent, false);
            map[this] = go;
            map[m_Transform] = go.m_Transform;
            foreach (Component c in m_Components)
            {
                if (c is Transform || c.m_Destroyed) continue;
                Component cc = (Component)c.SerializedCopy();
                cc.m_GameObject = go;
                cc.ResetInstanceState();
                go.m_Components.Add(cc);
                Host.OnComponentAdded(cc);
                map[c] = cc;
            }
            foreach (Transform child in m_Transform.m_Children) child.gameObject.CloneTree(map, go.m_Transform);
            go.m_ActiveSelf = m_ActiveSelf;
            return go;
        }

        /// <summary>
        /// Only fields that hold an Object, or an array or list of Objects, are remapped.
        /// References inside [Serializable] class values or nested lists still point at the
        /// originals, whereas Unity remaps every serialized reference into the copied hierarchy.
        /// </summary>
        static void RemapFields(Component c, Dictionary<Object, Object> map)
        {
            for (Type t = c.GetType(); t != null && t != typeof(Component); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    Object mapped;
                    Type item = f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType.IsGenericType ? f.FieldType.GetGenericArguments()[0] : null;
                    if (item != null && typeof(Object).IsAssignableFrom(item) && f.GetValue(c) is IList list)
                    {
                        for (int i = 0; i < list.Count; i++)
                        {
                            if (list[i] is Object e && map.TryGetValue(e, out mapped)) list[i] = mapped;
                        }
                    }
                    if (!typeof(Object).IsAssignableFrom(f.FieldType)) continue;
                    Object v = f.GetValue(c) as Object;
                    if (!ReferenceEquals(v, null) && map.TryGetValue(v, out mapped)) f.SetValue(c, mapped);
                }
            }
        }
    }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public class Component : Object
    {
        internal GameObject m_GameObject;

        public GameObject gameObject { get { return m_GameObject; } }
        public Transform transform { get { return m_GameObject.m_Transform; } }
        public override string name { get { return m_GameObject.name; } set { m_GameObject.name = value; } }
        public string tag { get { return m_GameObject.tag; } set { m_GameObject.tag = value; } }
        public bool CompareTag(string tag) { return m_GameObject.CompareTag(tag); }

        public T GetComponent<T>() { return m_GameObject.GetComponent<T>(); }
        public Component GetComponent(Type type) { return m_GameObject.GetComponent(type); }
        public Component GetComponent(string type) { return m_GameObject.GetComponent(type); }
        public T[] GetComponents<T>() { return m_GameObject.GetComponents<T>(); }
        public Component[] GetComponents(Type type) { return m_GameObject.GetComponents(type); }
        public void GetComponents<T>(List<T> results) { m_GameObject.GetComponents(results); }
        public T GetComponentInChildren<T>() { return m_GameObject.GetComponentInChildren<T>(); }
        public T GetComponentInChildren<T>(bool includeInactive) { return m_GameObject.GetComponentInChildren<T>(includeInactive); }
        public Component GetComponentInChildren(Type type) { return m_GameObject.GetComponentInChildren(type); }
        public T[] GetComponentsInChildren<T>() { return m_GameObject.GetComponentsInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return m_GameObject.GetComponentsInChildren<T>(includeInactive); }
        public void GetComponentsInChildren<T>(bool includeInactive, List<T> results) { m_GameObject.GetComponentsInChildren(includeInactive, results); }
        public Component[] GetComponentsInChildren(Type type, bool includeInactive = false) { return m_GameObject.GetComponentsInChildren(type, includeInactive); }
        public T GetComponentInParent<T>() { return m_GameObject.GetComponentInParent<T>(); }
        public Component GetComponentInParent(Type type) { return m_GameObject.GetComponentInParent(type); }
        public T[] GetComponentsInParent<T>(bool includeInactive = false) { return m_GameObject.GetComponentsInParent<T>(includeInactive); }
        public void SendMessage(string methodName) { m_GameObject.SendMessage(methodName); }
        public void SendMessage(string methodName, object value) { m_GameObject.SendMessage(methodName, value); }
        public void SendMessage(string methodName, object value, SendMessageOptions options) { m_GameObject.SendMessage(methodName, value, options); }
        public void BroadcastMessage(string methodName, object parameter = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) { m_GameObject.BroadcastMessage(methodName, parameter, options); }

        internal virtual void ResetInstanceState() { m_Destroyed = false; m_DestroyPending = false; }

        internal override void DestroyNow()
        {
            if (m_Destroyed) return;
            // Destroying a Transform here destroys its whole game object. Unity logs an error and
            // destroys nothing, since a Transform cannot be destroyed on its own.
            if (this is Transform && m_GameObject != null && !m_GameObject.m_Destroyed)
            {
                m_GameObject.DestroyNow();
                return;
            }
            if (this is Behaviour b && b.enabled && m_GameObject.activeInHierarchy) Host.Disable(b);
            if (this is MonoBehaviour mb) Host.OnMonoBehaviourDestroyed(mb);
            m_Destroyed = true;
            m_GameObject.m_Components.Remove(this);
        }
    }

    public class Behaviour : Component
    {
        bool m_Enabled = true;

        public bool enabled
        {
            get { return m_Enabled; }
            set
            {
                if (m_Enabled == value) return;
                m_Enabled = value;
                if (m_GameObject != null && !m_Destroyed && m_GameObject.activeInHierarchy)
                {
                    if (value) Host.Enable(this); else Host.Disable(this);
                }
            }
        }

        public bool isActiveAndEnabled { get { return m_Enabled && m_GameObject != null && m_GameObject.activeInHierarchy; } }

        internal virtual void OnEnableInternal() { }

        internal virtual void OnDisableInternal() { }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool m_Awoken;
        internal bool m_Started;
        internal bool m_OnEnableCalled;

        internal override void ResetInstanceState()
        {
            base.ResetInstanceState();
            m_Awoken = m_Started = m_OnEnableCalled = false;
        }

        public bool useGUILayout { get; set; }

        public Coroutine StartCoroutine(IEnumerator routine) { return Host.StartCoroutine(this, routine, null); }

        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }

        public Coroutine StartCoroutine(string methodName, object value)
        {
            MethodInfo m = Host.FindMethod(GetType(), methodName);
            if (m == null) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started!"); return null; }
            object[] args = m.GetParameters().Length == 1 ? new[] { value } : null;
            return Host.StartCoroutine(this, (IEnumerator)m.Invoke(this, args), methodName);
        }

        public void StopCoroutine(IEnumerator routine) { Host.StopCoroutine(this, routine, null, null); }

        public void StopCoroutine(Coroutine routine) { Host.StopCoroutine(this, null, routine, null); }

        public void StopCoroutine(string methodName) { Host.StopCoroutine(this, null, null, methodName); }

        public void StopAllCoroutines() { Host.StopAllCoroutines(this); }

        public void Invoke(string methodName, float time) { Host.AddInvoke(this, methodName, time, -1f); }

        public void InvokeRepeating(string methodName, float time, float repeatRate) { Host.AddInvoke(this, methodName, time, repeatRate); }

        public void CancelInvoke() { Host.CancelInvoke(this, null); }

        public void CancelInvoke(string methodName) { Host.CancelInvoke(this, methodName); }

        public bool IsInvoking() { return Host.IsInvoking(this, null); }

        public bool IsInvoking(string methodName) { return Host.IsInvoking(this, methodName); }

        public static void print(object message) { Debug.Log(message); }
    }

    public class YieldInstruction
    {
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal IEnumerator m_Routine;
        internal MonoBehaviour m_Owner;
        internal string m_MethodName;
        internal bool m_Done;
        internal object m_Waiting;
        internal float m_WaitUntil;
        internal Coroutine m_Child;
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    public sealed class WaitForFixedUpdate : YieldInstruction
    {
    }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public virtual void Reset() { }
    }

    public sealed class WaitForSecondsRealtime : CustomYieldInstruction
    {
        readonly float m_Until;
        public WaitForSecondsRealtime(float time) { m_Until = Time.realtimeSinceStartup + time; }
        public override bool keepWaiting { get { return Time.realtimeSinceStartup < m_Until; } }
    }

    public sealed class WaitUntil : CustomYieldInstruction
    {
        readonly Func<bool> m_Predicate;
        public WaitUntil(Func<bool> predicate) { m_Predicate = predicate; }
        public override bool keepWaiting { get { return !m_Predicate(); } }
    }

    public sealed class WaitWhile : CustomYieldInstruction
    {
        readonly Func<bool> m_Predicate;
        public WaitWhile(Func<bool> predicate) { m_Predicate = predicate; }
        public override bool keepWaiting { get { return m_Predicate(); } }
    }

    /// <summary>
    /// An operation that finishes later; a coroutine yielding it resumes once isDone is true.
    /// </summary>
    public class AsyncOperation : YieldInstruction
    {
        bool m_IsDone;
        public bool allowSceneActivation { get; set; } = true;
        public int priority { get; set; }
        /// <summary>
        /// Progress jumps from 0 to 1 here. Unity reports values in between, stopping at 0.9 while
        /// allowSceneActivation is false.
        /// </summary>
        public virtual float progress { get { return isDone ? 1f : 0f; } }
        public virtual bool isDone { get { return m_IsDone; } }
        public event Action<AsyncOperation> completed;

        protected internal void SetDone()
        {
            if (m_IsDone) return;
            m_IsDone = true;
            completed?.Invoke(this);
        }
    }

    public interface ISerializationCallbackReceiver
    {
        void OnBeforeSerialize();
        void OnAfterDeserialize();
    }
}
