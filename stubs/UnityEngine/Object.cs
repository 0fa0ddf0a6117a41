// Stand-in for the Unity engine's object model: Object, GameObject, Component, Behaviour,
// MonoBehaviour and Transform, with the lifecycle, Invoke, Instantiate and Destroy that the
// scripts rely on. Only the members the game calls; the frame loop is in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool m_bDestroyed;

        public virtual string name { get; set; } = "";

        static bool Dead(Object o) => o is null || o.m_bDestroyed;

        // A destroyed object compares equal to null, as in Unity.
        public static bool operator ==(Object a, Object b) => Dead(a) || Dead(b) ? Dead(a) && Dead(b) : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object o) => o is Object x ? this == x : o == null && Dead(this);
        public override int GetHashCode() => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
        public override string ToString() => name;

        public static T Instantiate<T>(T original) where T : Object
        {
            GameObject source = original is Component c ? c.gameObject : (GameObject)(Object)original;
            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject clone = GameObject.CloneTree(source, null, map, true);
            foreach (var pair in map)
                if (pair.Key is Component from && !(from is Transform))
                    CopyFields(from, (Component)pair.Value, map);
            clone.AwakeTree();
            return (T)map[original];
        }

        // Copies what Unity serializes: public fields (lists and arrays copied), with references
        // into the cloned hierarchy pointed at the clones; Behaviour.enabled too.
        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            // Only public fields declared on the component's own classes are walked. Unity also
            // copies private fields marked SerializeField, which here keep the values the
            // constructor gave. Objects of plain serializable classes end up shared between
            // original and clone, where Unity gives the clone its own copy.
            for (Type t = from.GetType(); t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
                    f.SetValue(to, Remap(f.GetValue(from), map));
            if (from is Behaviour b)
                ((Behaviour)to).m_bEnabled = b.m_bEnabled;
        }

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            if (value is Object o)
                return map.TryGetValue(o, out Object c) ? c : o;
            if (value is Array a)
            {
                Array copy = (Array)a.Clone();
                for (int i = 0; i < a.Length; i++) copy.SetValue(Remap(a.GetValue(i), map), i);
                return copy;
            }
            if (value is IList l && value.GetType().IsGenericType)
            {
                IList copy = (IList)Activator.CreateInstance(value.GetType());
                foreach (object item in l) copy.Add(Remap(item, map));
                return copy;
            }
            return value;
        }

        public static void Destroy(Object obj) => Destroy(obj, 0f);

        public static void Destroy(Object obj, float t)
        {
            if (obj is null) return;
            Engine.s_lstDestroy.Add(new Engine.PendingDestroy { m_Obj = obj, m_fTime = t });
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> m_lstComponents = new List<Component>();
        internal bool m_bActiveSelf = true;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.s_lstObjects.Add(this);
        }

        public Transform transform => (Transform)m_lstComponents[0];
        public GameObject gameObject => this;

        public bool activeInHierarchy => !m_bDestroyed && m_bActiveSelf && (transform.m_Parent is null || transform.m_Parent.gameObject.activeInHierarchy);

        // Read as activeInHierarchy, set as SetActive.
        public bool active { get => activeInHierarchy; set => SetActive(value); }

        public void SetActive(bool value)
        {
            m_bActiveSelf = value;
            if (value) AwakeTree();
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component c in m_lstComponents)
                if (c is T t && !c.m_bDestroyed) return t;
            return null;
        }

        public Component GetComponent(string type)
        {
            foreach (Component c in m_lstComponents)
                if (c.GetType().Name == type && !c.m_bDestroyed) return c;
            return null;
        }

        public T AddComponent<T>() where T : Component, new() => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            Attach(c);
            if (activeInHierarchy) c.CallAwake();
            return c;
        }

        internal void Attach(Component c)
        {
            c.m_GameObject = this;
            m_lstComponents.Add(c);
        }

        // Awake for components that have not had it, on every object now active in the hierarchy.
        internal void AwakeTree()
        {
            if (!activeInHierarchy) return;
            foreach (Component c in m_lstComponents.ToArray()) c.CallAwake();
            foreach (Transform child in transform.m_lstChildren.ToArray()) child.gameObject.AwakeTree();
        }

        internal static GameObject CloneTree(GameObject src, Transform parent, Dictionary<Object, Object> map, bool root)
        {
            var go = new GameObject(root ? src.name + "(Clone)" : src.name) { m_bActiveSelf = src.m_bActiveSelf };
            map[src] = go;
            map[src.transform] = go.transform;
            go.transform.m_vecPosition = src.transform.m_vecPosition;
            go.transform.m_Rotation = src.transform.m_Rotation;
            go.transform.localScale = src.transform.localScale;
            if (parent != null) go.transform.SetParentRaw(parent);
            foreach (Component c in src.m_lstComponents)
            {
                if (c is Transform || c.m_bDestroyed) continue;
                var copy = (Component)Activator.CreateInstance(c.GetType(), true);
                go.Attach(copy);
                map[c] = copy;
            }
            foreach (Transform child in src.transform.m_lstChildren)
                CloneTree(child.gameObject, go.transform, map, false);
            return go;
        }

        internal void DestroyNow()
        {
            if (m_bDestroyed) return;
            foreach (Transform child in transform.m_lstChildren.ToArray()) child.gameObject.DestroyNow();
            foreach (Component c in m_lstComponents) { c.m_bDestroyed = true; Engine.CancelInvokes(c, null); }
            transform.m_Parent?.m_lstChildren.Remove(transform);
            m_bDestroyed = true;
            Engine.s_lstObjects.Remove(this);
        }
    }

    public class Component : Object
    {
        internal GameObject m_GameObject;

        public GameObject gameObject => m_GameObject;
        public Transform transform => m_GameObject.transform;
        public override string name { get => m_GameObject.name; set => m_GameObject.name = value; }

        public T GetComponent<T>() where T : class => m_GameObject.GetComponent<T>();

        internal bool m_bAwoken;
        internal bool m_bStarted;

        internal void CallAwake()
        {
            if (m_bAwoken || m_bDestroyed) return;
            m_bAwoken = true;
            Engine.Call(this, "Awake");
        }
    }

    public class Behaviour : Component
    {
        internal bool m_bEnabled = true;

        public virtual bool enabled { get => m_bEnabled; set => m_bEnabled = value; }
    }

    public class MonoBehaviour : Behaviour
    {
        // Invoke runs on scaled time and goes on while the object is inactive, until cancelled or
        // destroyed.
        public void Invoke(string methodName, float time) => Engine.AddInvoke(this, methodName, time, -1f);
        public void InvokeRepeating(string methodName, float time, float repeatRate) => Engine.AddInvoke(this, methodName, time, repeatRate);
        public void CancelInvoke() => Engine.CancelInvokes(this, null);
        public void CancelInvoke(string methodName) => Engine.CancelInvokes(this, methodName);
    }

    public class Transform : Component
    {
        internal Transform m_Parent;
        internal readonly List<Transform> m_lstChildren = new List<Transform>();
        internal Vector3 m_vecPosition;
        internal Quaternion m_Rotation;

        /// <summary>
        /// A plain field here: changing it moves and scales no children. In Unity a parent's scale
        /// carries into its children's world positions and sizes.
        /// </summary>
        public Vector3 localScale = new Vector3(1, 1, 1);

        // World position; children move with their parent.
        public Vector3 position
        {
            get => m_vecPosition;
            set
            {
                Vector3 delta = value - m_vecPosition;
                m_vecPosition = value;
                foreach (Transform child in m_lstChildren) child.position = child.position + delta;
            }
        }

        public Quaternion rotation { get => m_Rotation; set => m_Rotation = value; }

        // Setting the parent keeps the world position.
        public Transform parent { get => m_Parent; set { SetParentRaw(value); gameObject.AwakeTree(); } }

        internal void SetParentRaw(Transform value)
        {
            m_Parent?.m_lstChildren.Remove(this);
            m_Parent = value;
            value?.m_lstChildren.Add(this);
        }

        public int childCount => m_lstChildren.Count;
        public int GetChildCount() => m_lstChildren.Count;
        public Transform GetChild(int index) => m_lstChildren[index];

        public void Translate(Vector3 translation) => position = position + translation;
        public void Rotate(Vector3 eulers) => Rotate(eulers.x, eulers.y, eulers.z);
        /// <summary>
        /// Euler angles are added component by component. This matches Unity's Rotate only for
        /// turns about one and the same axis; Unity composes the rotations in local space, so mixed
        /// axes give other results.
        /// </summary>
        public void Rotate(float x, float y, float z) => m_Rotation.eulerAngles = m_Rotation.eulerAngles + new Vector3(x, y, z);
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : Attribute
    {
        /// <summary>
        /// The header text is dropped; Unity's HeaderAttribute keeps it in its header field.
        /// </summary>
        public HeaderAttribute(string header) { }
    }
}

// MainGUI_Ctrl's `using UnityEngine.UI;` uses nothing from it.
namespace UnityEngine.UI { }
