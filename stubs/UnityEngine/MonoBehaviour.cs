// Stand-in for Unity's MonoBehaviour and the engine's bookkeeping: lifecycle messages found by reflection, Destroy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        internal override void Sync()
        {
            if (destroyed) return;
            if (!awoken && gameObject.activeInHierarchy) { awoken = true; Engine.Call(this, "Awake"); }
            bool want = !destroyed && enabledValue && gameObject.activeInHierarchy;
            if (want && !live) { live = true; Engine.Call(this, "OnEnable"); }
            else if (!want && live) { live = false; Engine.Call(this, "OnDisable"); }
            if (!gameObject.activeInHierarchy) Scheduler.StopAll(this);
        }

        public Coroutine StartCoroutine(IEnumerator routine) { return Scheduler.Start(this, routine); }
        public void StopAllCoroutines() { Scheduler.StopAll(this); }

        public void Invoke(string methodName, float time) { Scheduler.Invoke(this, methodName, time); }
    }

    internal static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Component> components = new List<Component>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static bool building;
        static readonly Dictionary<(Type, string), MethodInfo[]> methods = new Dictionary<(Type, string), MethodInfo[]>();
        static readonly Dictionary<(Type, string), MethodInfo> plain = new Dictionary<(Type, string), MethodInfo>();

        internal static void Refresh(GameObject go)
        {
            if (building || go.destroyed) return;
            foreach (Component c in go.components.ToArray()) if (!c.destroyed) c.Sync();
            foreach (Transform t in go.transform.children.ToArray()) Refresh(t.gameObject);
        }

        internal static void Compact()
        {
            objects.RemoveAll(o => o.destroyed);
            components.RemoveAll(c => c.destroyed);
            behaviours.RemoveAll(b => b.destroyed);
        }

        /// <summary>
        /// When a GameObject is destroyed here, its whole hierarchy is disabled and marked
        /// destroyed at once, and no script gets OnDestroy. Unity defers this to the end of the
        /// frame and sends OnDestroy.
        /// </summary>
        internal static void DestroyObject(GameObject go)
        {
            if (go.destroyed || go.dying) return;
            var all = new List<GameObject>();
            Collect(go.transform, all);
            foreach (GameObject g in all) g.dying = true;
            foreach (GameObject g in all)
                foreach (Component c in g.components.ToArray()) Disable(c);
            foreach (GameObject g in all)
                foreach (Component c in g.components.ToArray()) Retire(c);
            foreach (GameObject g in all)
            {
                g.destroyed = true;
                foreach (Component c in g.components) c.destroyed = true;
            }
            go.transform.parent?.children.Remove(go.transform);
        }

        static void Collect(Transform t, List<GameObject> into)
        {
            into.Add(t.gameObject);
            foreach (Transform c in t.children) Collect(c, into);
        }

        static void Disable(Component c)
        {
            if (!c.live) return;
            c.live = false;
            if (c is MonoBehaviour m) Call(m, "OnDisable");
            else c.OnLive(false);
        }

        // A component leaving: its coroutines stopped.
        static void Retire(Component c)
        {
            if (c is MonoBehaviour mb) Scheduler.StopAll(mb);
        }

        /// <summary>
        /// This stub disables the component, stops its coroutines and unlinks it at once, without
        /// OnDestroy. Unity's Destroy takes effect after the current Update loop and calls
        /// OnDestroy on scripts.
        /// </summary>
        internal static void DestroyComponent(Component c)
        {
            Disable(c);
            Retire(c);
            c.destroyed = true;
            c.gameObject.components.Remove(c);
        }

        static MethodInfo[] Methods(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out MethodInfo[] found)) return found;
            var list = new List<MethodInfo>();
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                list.AddRange(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(m => m.Name == name && m.GetParameters().Length <= 1 && !m.IsGenericMethodDefinition));
            return methods[(type, name)] = list.ToArray();
        }

        // Calls the method of that name taking no argument, if the script has one.
        internal static object Call(MonoBehaviour target, string name)
        {
            if (!plain.TryGetValue((target.GetType(), name), out MethodInfo m))
                plain[(target.GetType(), name)] = m = Methods(target.GetType(), name).FirstOrDefault(x => x.GetParameters().Length == 0);
            return m == null ? null : Run(m, target, null);
        }

        // Sends a message to every script on the object (disabled ones too).
        internal static void Deliver(GameObject go, string name, object value)
        {
            if (go == null || !go.activeInHierarchy) return;
            foreach (Component c in go.components.ToArray())
                if (!c.destroyed && c is MonoBehaviour mb) Send(mb, name, value);
        }

        // Calls the method taking the value if there is one, else the one taking nothing.
        internal static void Send(MonoBehaviour mb, string name, object value)
        {
            MethodInfo[] ms = Methods(mb.GetType(), name);
            MethodInfo one = ms.FirstOrDefault(m => m.GetParameters().Length == 1 && Accepts(m.GetParameters()[0].ParameterType, value));
            MethodInfo m = one ?? ms.FirstOrDefault(x => x.GetParameters().Length == 0);
            if (m != null) Run(m, mb, one != null ? new[] { value } : null);
        }

        static bool Accepts(Type p, object value)
        {
            return value == null ? !p.IsValueType || Nullable.GetUnderlyingType(p) != null : p.IsInstanceOfType(value);
        }

        internal static object Run(MethodInfo m, object target, object[] args)
        {
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException e) { Host.Report(e.InnerException); return null; }
        }
    }
}
