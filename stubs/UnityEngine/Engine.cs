// Stand-in for the Unity engine's player loop: the host calls Engine.Step once a frame. It runs
// FixedUpdate every 0.02 s of scaled time with the 2D trigger checks after each step, Start and
// Update, the Invoke timers, the Animator clips, and the deferred Destroy at the end of the frame.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal struct PendingDestroy { public Object m_Obj; public float m_fTime; }

        class PendingInvoke { public MonoBehaviour m_Target; public string m_strMethod; public float m_fDue; public float m_fRate; }

        internal static readonly List<GameObject> s_lstObjects = new List<GameObject>();
        internal static readonly List<PendingDestroy> s_lstDestroy = new List<PendingDestroy>();
        static readonly List<PendingInvoke> s_lstInvokes = new List<PendingInvoke>();
        static readonly HashSet<(Collider2D, Collider2D)> s_setContacts = new HashSet<(Collider2D, Collider2D)>();
        static readonly Dictionary<(Type, string), MethodInfo> s_dicMethods = new Dictionary<(Type, string), MethodInfo>();
        internal static float s_fRealTime;
        static float s_fInvokeTime;
        static float s_fFixedTime;

        /// <summary>Where Debug.Log and the other printing members write.</summary>
        public static TextWriter Out = Console.Out;

        /// <summary>Drops every object and timer, for a new scene.</summary>
        public static void Reset()
        {
            s_lstObjects.Clear();
            s_lstDestroy.Clear();
            s_lstInvokes.Clear();
            s_setContacts.Clear();
            s_fInvokeTime = s_fFixedTime = 0;
            Time.timeScale = 1f;
            Input.Clear();
        }

        /// <summary>Runs one frame of dt seconds.</summary>
        public static void Step(float dt)
        {
            float scaled = dt * Time.timeScale;
            s_fRealTime += dt;

            s_fFixedTime += scaled;
            // Unlike Unity, which caps the fixed steps run in one frame at its maximum allowed
            // timestep, this loop runs as many FixedUpdate steps as the gathered scaled time
            // holds, however long the frame was.
            while (s_fFixedTime >= Time.fixedDeltaTime - 1e-6f)
            {
                s_fFixedTime -= Time.fixedDeltaTime;
                // FixedUpdate reaches every live behaviour here, including one whose Start has not
                // run yet, because Start is only called after this loop; in Unity, Start runs
                // before a behaviour's first FixedUpdate.
                foreach (MonoBehaviour mb in Live<MonoBehaviour>()) Call(mb, "FixedUpdate");
                Physics2D.Simulate();
            }

            foreach (MonoBehaviour mb in Live<MonoBehaviour>())
                if (!mb.m_bStarted) { mb.m_bStarted = true; Call(mb, "Start"); }
            foreach (MonoBehaviour mb in Live<MonoBehaviour>())
                if (mb.m_bStarted) Call(mb, "Update");

            RunInvokes(scaled);
            foreach (GameObject go in s_lstObjects.ToArray())
                foreach (Component c in go.m_lstComponents.ToArray())
                    if (c is Animator a) a.Advance(scaled);

            for (int i = 0; i < s_lstDestroy.Count; i++)
                s_lstDestroy[i] = new PendingDestroy { m_Obj = s_lstDestroy[i].m_Obj, m_fTime = s_lstDestroy[i].m_fTime - scaled };
            foreach (PendingDestroy d in s_lstDestroy.FindAll(d => d.m_fTime <= 0))
            {
                s_lstDestroy.Remove(d);
                if (d.m_Obj is GameObject go) go.DestroyNow();
                else if (d.m_Obj is Component c) { c.m_bDestroyed = true; c.gameObject.m_lstComponents.Remove(c); CancelInvokes(c, null); }
                else d.m_Obj.m_bDestroyed = true;
            }
            Input.Clear();
        }

        /// <summary>Enabled components of type T on objects active in the hierarchy, as they stand now.</summary>
        internal static List<T> Live<T>() where T : Component
        {
            var list = new List<T>();
            foreach (GameObject go in s_lstObjects.ToArray())
                if (go.activeInHierarchy)
                    foreach (Component c in go.m_lstComponents)
                        if (c is T t && (!(c is Behaviour b) || b.m_bEnabled)) list.Add(t);
            return list;
        }

        /// <summary>Calls a method with no parameters, found by name whatever its access.</summary>
        internal static void Call(Component target, string method, params object[] args)
        {
            MethodInfo m = Find(target.GetType(), method);
            if (m != null && m.GetParameters().Length == args.Length) m.Invoke(target, args);
        }

        internal static MethodInfo Find(Type type, string method)
        {
            if (s_dicMethods.TryGetValue((type, method), out MethodInfo found)) return found;
            MethodInfo m = null;
            for (Type t = type; t != null && m == null; t = t.BaseType)
                foreach (MethodInfo candidate in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (candidate.Name == method) { m = candidate; break; }
            return s_dicMethods[(type, method)] = m;
        }

        internal static void AddInvoke(MonoBehaviour target, string method, float time, float rate)
        {
            s_lstInvokes.Add(new PendingInvoke { m_Target = target, m_strMethod = method, m_fDue = s_fInvokeTime + time, m_fRate = rate });
        }

        internal static void CancelInvokes(Component target, string method)
        {
            s_lstInvokes.RemoveAll(i => ReferenceEquals(i.m_Target, target) && (method == null || i.m_strMethod == method));
        }

        static void RunInvokes(float scaled)
        {
            s_fInvokeTime += scaled;
            foreach (PendingInvoke inv in s_lstInvokes.ToArray())
            {
                while (s_lstInvokes.Contains(inv) && inv.m_fDue <= s_fInvokeTime + 1e-6f)
                {
                    if (inv.m_fRate > 0) inv.m_fDue += inv.m_fRate;
                    else s_lstInvokes.Remove(inv);
                    Call(inv.m_Target, inv.m_strMethod);
                }
            }
        }

        /// <summary>Sends trigger enter and exit for pairs of colliders that start or stop overlapping.</summary>
        internal static void UpdateContacts(List<Collider2D> colliders)
        {
            var now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                    if (colliders[i].gameObject != colliders[j].gameObject && colliders[i].Overlaps(colliders[j]))
                        now.Add((colliders[i], colliders[j]));

            foreach (var pair in now)
                if (!s_setContacts.Contains(pair)) Send(pair, "OnTriggerEnter2D");
            foreach (var pair in s_setContacts)
                if (!now.Contains(pair) && pair.Item1.gameObject.activeInHierarchy && pair.Item2.gameObject.activeInHierarchy)
                    Send(pair, "OnTriggerExit2D");
            s_setContacts.Clear();
            s_setContacts.UnionWith(now);
        }

        static void Send((Collider2D, Collider2D) pair, string message)
        {
            foreach (Component c in pair.Item1.gameObject.m_lstComponents.ToArray())
                if (c is MonoBehaviour && !c.m_bDestroyed) Call(c, message, pair.Item2);
            foreach (Component c in pair.Item2.gameObject.m_lstComponents.ToArray())
                if (c is MonoBehaviour && !c.m_bDestroyed) Call(c, message, pair.Item1);
        }
    }
}
