// Stand-in for Unity's UnityEngine.Object: a name, Destroy/Instantiate, and a destroyed object compares equal to null.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        internal bool destroyed;

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null) || a.destroyed;
            bool bNull = ReferenceEquals(b, null) || b.destroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public static implicit operator bool(Object o) { return o != null; }

        public override bool Equals(object other) { return other is Object o ? this == o : other == null && destroyed; }

        public override int GetHashCode() { return base.GetHashCode(); }

        public override string ToString() { return name; }

        public static void Destroy(Object obj)
        {
            if (obj == null) return;
            if (obj is GameObject go) Engine.DestroyObject(go);
            else if (obj is Transform) return;      // the transform component is not destroyed
            else if (obj is Component c) Engine.DestroyComponent(c);
            else obj.destroyed = true;
        }

        public static void DontDestroyOnLoad(Object obj)
        {
            GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
            if (go != null) go.transform.root.gameObject.keep = true;
        }

        /// <summary>
        /// Unity's Instantiate can clone any Object, such as a ScriptableObject. This stub throws
        /// for anything that is not a GameObject or a component.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object { return (T)Copy(original, null); }

        static Object Copy(Object original, Transform parent)
        {
            GameObject go = original as GameObject ?? (original as Component)?.gameObject;
            if (go == null) throw new ArgumentException("Instantiate: only live GameObjects and components can be cloned");
            return (Object)Cloner.Clone(go, parent)[original];
        }

        /// <summary>
        /// Only components are searched, so asking for GameObject gives an empty array here. Unity
        /// returns the active GameObjects.
        /// </summary>
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return Engine.components.Where(c => !c.destroyed && c.gameObject.activeInHierarchy).OfType<T>().ToArray();
        }
    }

    // Instantiate's copy: the hierarchy, its components and their fields, with references into it pointed at the copy.
    internal static class Cloner
    {
        internal static Dictionary<object, object> Clone(GameObject original, Transform parent)
        {
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            bool wasBuilding = Engine.building;
            Engine.building = true;
            try
            {
                GameObject root = Make(original, map);
                root.name = original.name + "(Clone)";
                if (parent != null) root.transform.SetParent(parent, false);
                foreach (var pair in map.ToArray())
                    if (pair.Key is Component c && !(c is Transform)) CopyFields(c, pair.Value, map, 0);
            }
            finally { Engine.building = wasBuilding; }
            if (!wasBuilding) Engine.Refresh((GameObject)map[original]);
            return map;
        }

        static GameObject Make(GameObject o, Dictionary<object, object> map)
        {
            var g = new GameObject(o.name) { tag = o.tag, layer = o.layer, activeSelfValue = o.activeSelfValue };
            map[o] = g;
            map[o.transform] = g.transform;
            g.transform.localPosition = o.transform.localPosition;
            g.transform.localRotation = o.transform.localRotation;
            g.transform.localScale = o.transform.localScale;
            foreach (Component c in o.components)
            {
                if (c is Transform || c.destroyed) continue;
                var k = (Component)Activator.CreateInstance(c.GetType(), true);
                if (c is Behaviour b) ((Behaviour)k).enabledValue = b.enabledValue;
                g.Attach(k);
                map[c] = k;
            }
            foreach (Transform child in o.transform.children) Make(child.gameObject, map).transform.SetParent(g.transform, false);
            return g;
        }

        /// <summary>
        /// Every instance field is copied here, private and non-serialized ones included. Unity's
        /// clone copies only serialized fields. So a UnityEvent's AddListener callbacks, which
        /// Unity does not carry over, are copied by this stub.
        /// </summary>
        static void CopyFields(object from, object to, Dictionary<object, object> map, int depth)
        {
            for (Type t = from.GetType(); t != null && t != typeof(object) && t != typeof(MonoBehaviour) && t != typeof(Behaviour)
                && t != typeof(Component) && t != typeof(Object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (TryCopy(f.GetValue(from), map, depth, out object v)) f.SetValue(to, v);
        }

        // Values copy as they are; engine objects are remapped; arrays, lists and [Serializable] classes are copied
        // deep. Anything else (a Dictionary...) is left to the clone's own initialiser.
        static bool TryCopy(object v, Dictionary<object, object> map, int depth, out object result)
        {
            result = v;
            if (v == null || v is string || v.GetType().IsValueType) return true;
            Type t = v.GetType();
            if (v is Object o) { if (map.TryGetValue(o, out object m)) result = m; return true; }
            if (v is Delegate d)
            {
                if (d.Target is Object target && map.TryGetValue(target, out object m) && d.GetInvocationList().Length == 1)
                    result = Delegate.CreateDelegate(t, m, d.Method);
                return true;
            }
            if (t.IsArray && t.GetArrayRank() == 1)
            {
                var a = (Array)v;
                var n = Array.CreateInstance(t.GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++)
                {
                    if (!TryCopy(a.GetValue(i), map, depth, out object e)) return false;
                    n.SetValue(e, i);
                }
                result = n;
                return true;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                var n = (IList)Activator.CreateInstance(t);
                foreach (object item in (IList)v)
                {
                    if (!TryCopy(item, map, depth, out object e)) return false;
                    n.Add(e);
                }
                result = n;
                return true;
            }
            if (t.IsDefined(typeof(SerializableAttribute), false) && !t.FullName.StartsWith("System.") && depth < 10)
            {
                object n;
                try { n = Activator.CreateInstance(t, true); }
                catch (MissingMethodException) { n = RuntimeHelpers.GetUninitializedObject(t); }
                CopyFields(v, n, map, depth + 1);
                result = n;
                return true;
            }
            return false;
        }
    }
}
