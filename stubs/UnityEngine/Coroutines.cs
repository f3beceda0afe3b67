// Stand-in for Unity's coroutines (Coroutine, WaitForSeconds...) and Invoke: a per-frame scheduler in game time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal bool done;
        internal int frame;
        internal float wake = -1;
        internal Coroutine waitFor;
    }

    internal static class Scheduler
    {
        static readonly List<Coroutine> running = new List<Coroutine>();
        static readonly List<(MonoBehaviour owner, string method, float time)> invokes = new List<(MonoBehaviour, string, float)>();

        internal static void Clear() { running.Clear(); invokes.Clear(); }

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine == null) return null;
            // For an inactive object this stub returns null silently, where Unity also logs an
            // error that the coroutine could not be started because the game object is inactive.
            if (owner.destroyed || owner.gameObject.dying || !owner.gameObject.activeInHierarchy) return null;
            var c = new Coroutine { owner = owner, routine = routine };
            running.Add(c);
            Step(c);
            return c;
        }

        // Runs the routine to its next yield and notes what it waits for.
        static void Step(Coroutine c)
        {
            bool more;
            try { more = c.routine.MoveNext(); }
            catch (Exception e) { Host.Report(e); more = false; }
            if (c.done) return;
            if (!more) { Finish(c); return; }
            c.frame = Time.frameCount + 1;
            c.wake = -1;
            c.waitFor = null;
            switch (c.routine.Current)
            {
                case WaitForSeconds w: c.wake = Time.time + w.seconds; break;
                case Coroutine k: if (!k.done) c.waitFor = k; break;
            }
        }

        static void Finish(Coroutine c)
        {
            c.done = true;
            running.Remove(c);
            foreach (Coroutine r in running.Where(r => r.waitFor == c).ToArray())
                if (!r.done) { r.waitFor = null; Step(r); }
        }

        internal static void Stop(Predicate<Coroutine> which)
        {
            foreach (Coroutine c in running.Where(c => which(c)).ToArray()) { c.done = true; running.Remove(c); }
        }

        internal static void StopAll(MonoBehaviour owner)
        {
            Stop(c => c.owner == owner);
            invokes.RemoveAll(i => i.owner == owner);
        }

        internal static void Invoke(MonoBehaviour owner, string method, float delay)
        {
            invokes.Add((owner, method, Time.time + delay));
        }

        // Once a frame after Update: due invokes, then every coroutine whose wait is over.
        internal static void Tick()
        {
            foreach (var i in invokes.ToArray())
            {
                if (i.time > Time.time + 1e-4f || !invokes.Remove(i) || i.owner.destroyed) continue;
                Engine.Call(i.owner, i.method);
            }
            foreach (Coroutine c in running.ToArray())
            {
                if (c.done || c.frame > Time.frameCount) continue;
                if (c.waitFor != null && !c.waitFor.done) continue;
                if (c.wake >= 0 && c.wake > Time.time + 1e-4f) continue;
                c.waitFor = null;
                Step(c);
            }
        }
    }
}
