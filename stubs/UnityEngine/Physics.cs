// Stand-in for Unity's physics: axis-aligned box triggers (2D and 3D), Rigidbody spin, Physics.Raycast.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Collider2D : Behaviour
    {
        public bool isTrigger;
        public Vector2 offset;
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
    }

    public class Collider : Behaviour
    {
        public bool isTrigger;
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = new Vector3(1, 1, 1);
    }

    /// <summary>
    /// Only spin is simulated: this stub has no velocity, mass or gravity, so a body never moves,
    /// unlike Unity's Rigidbody.
    /// </summary>
    public class Rigidbody : Component
    {
        public Vector3 angularVelocity;
        public float angularDrag = 0.05f;
        public float maxAngularVelocity = 7f;
        public float sleepThreshold = 0.005f;

        public void AddTorque(Vector3 torque)
        {
            angularVelocity = Cap(angularVelocity + torque * Time.fixedDeltaTime);
        }

        Vector3 Cap(Vector3 w)
        {
            float m = w.magnitude;
            return m > maxAngularVelocity ? w * (maxAngularVelocity / m) : w;
        }

        // One fixed step: drag, rest once the spin energy is below sleepThreshold, and the turn about the spin axis.
        internal void Step(float dt)
        {
            Vector3 w = Cap(angularVelocity) * Mathf.Clamp01(1 - angularDrag * dt);
            float m = w.magnitude;
            if (0.5f * m * m < sleepThreshold) { angularVelocity = new Vector3(0, 0, 0); return; }
            angularVelocity = w;
            float s = Mathf.Sin(m * dt / 2) / m;
            transform.rotation = new Quaternion(w.x * s, w.y * s, w.z * s, Mathf.Cos(m * dt / 2)) * transform.rotation;
        }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public float distance;
    }

    public static class Physics
    {
        static List<(Behaviour a, Behaviour b)> touching2D = new List<(Behaviour, Behaviour)>();
        static List<(Behaviour a, Behaviour b)> touching3D = new List<(Behaviour, Behaviour)>();

        internal static void Clear() { touching2D.Clear(); touching3D.Clear(); }

        static bool Live(Behaviour c) { return !c.destroyed && c.enabled && c.gameObject.activeInHierarchy; }

        // World box of a collider: its transform's point at the offset, sized by size and the world scale.
        static (Vector3 min, Vector3 max) Box(Behaviour c)
        {
            Vector3 centre, size;
            if (c is BoxCollider2D b2)
            {
                centre = c.transform.TransformPoint(new Vector3(b2.offset.x, b2.offset.y, 0));
                size = new Vector3(b2.size.x, b2.size.y, 0);
            }
            else
            {
                var b3 = (BoxCollider)c;
                centre = c.transform.TransformPoint(b3.center);
                size = b3.size;
            }
            // The box stays axis-aligned whatever the transform's rotation. Unity's box colliders
            // turn with their transform.
            Vector3 s = c.transform.lossyScale;
            Vector3 half = new Vector3(Mathf.Abs(size.x * s.x), Mathf.Abs(size.y * s.y), Mathf.Abs(size.z * s.z)) * 0.5f;
            return (centre - half, centre + half);
        }

        static bool Overlap((Vector3 min, Vector3 max) a, (Vector3 min, Vector3 max) b, bool flat)
        {
            return a.min.x <= b.max.x && b.min.x <= a.max.x && a.min.y <= b.max.y && b.min.y <= a.max.y
                && (flat || (a.min.z <= b.max.z && b.min.z <= a.max.z));
        }

        // One fixed step: rigidbodies turn, then trigger messages for the pairs that start, stay and stop touching.
        internal static void Step()
        {
            foreach (Rigidbody rb in Engine.components.OfType<Rigidbody>().ToArray())
                if (!rb.destroyed && rb.gameObject.activeInHierarchy) rb.Step(Time.fixedDeltaTime);
            // Unlike Unity, isTrigger and the need for a Rigidbody are ignored here, so any two
            // overlapping live boxes on different objects get messages. 2D pairs also get no
            // OnTriggerStay2D and 3D pairs no OnTriggerExit, both of which Unity sends.
            touching2D = Triggers(Engine.components.OfType<BoxCollider2D>().ToArray(), touching2D, true,
                "OnTriggerEnter2D", null, "OnTriggerExit2D");
            touching3D = Triggers(Engine.components.OfType<BoxCollider>().ToArray(), touching3D, false,
                "OnTriggerEnter", "OnTriggerStay", null);
        }

        static List<(Behaviour a, Behaviour b)> Triggers(Behaviour[] all, List<(Behaviour a, Behaviour b)> before, bool flat,
            string enter, string stay, string exit)
        {
            Behaviour[] cs = all.Where(Live).ToArray();
            var boxes = cs.Select(Box).ToArray();
            var now = new List<(Behaviour a, Behaviour b)>();
            for (int i = 0; i < cs.Length; i++)
                for (int j = i + 1; j < cs.Length; j++)
                    if (cs[i].gameObject != cs[j].gameObject && Overlap(boxes[i], boxes[j], flat)) now.Add((cs[i], cs[j]));
            var was = new HashSet<(Behaviour, Behaviour)>(before);
            var isNow = new HashSet<(Behaviour, Behaviour)>(now);
            if (exit != null)
                foreach (var p in before.Where(p => !isNow.Contains(p))) Send(p, exit);
            foreach (var p in now)
                if (!was.Contains(p)) Send(p, enter);
                else if (stay != null) Send(p, stay);
            return now;
        }

        static void Send((Behaviour a, Behaviour b) p, string message)
        {
            Engine.Deliver(p.a.gameObject, message, p.b);
            Engine.Deliver(p.b.gameObject, message, p.a);
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance = float.PositiveInfinity)
        {
            hit = default(RaycastHit);
            Vector3 d = direction.normalized;
            float[] o = { origin.x, origin.y, origin.z }, dir = { d.x, d.y, d.z };
            foreach (BoxCollider c in Engine.components.OfType<BoxCollider>().Where(Live).ToArray())
            {
                var box = Box(c);
                float[] lo = { box.min.x, box.min.y, box.min.z }, hi = { box.max.x, box.max.y, box.max.z };
                float near = float.NegativeInfinity, far = float.PositiveInfinity;
                for (int i = 0; i < 3; i++)
                {
                    if (Mathf.Abs(dir[i]) < 1e-9f)
                    {
                        if (o[i] < lo[i] || o[i] > hi[i]) far = -1;
                        continue;
                    }
                    float t1 = (lo[i] - o[i]) / dir[i], t2 = (hi[i] - o[i]) / dir[i];
                    near = Mathf.Max(near, Mathf.Min(t1, t2));
                    far = Mathf.Min(far, Mathf.Max(t1, t2));
                }
                if (near <= far && near >= 0 && near <= maxDistance && (hit.collider == null || near < hit.distance))
                    hit = new RaycastHit { collider = c, distance = near };
            }
            return hit.collider != null;
        }
    }
}
