// Stand-in for Unity's coroutines and yield instructions (not the engine): coroutines are stepped by
// UnityEngine.StandIn.Player's frame loop; WaitForSeconds counts game time, Invoke too.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.StandIn;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator root;
        internal string methodName;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object waitFor;
        internal float resumeAt;
        internal int yieldFrame;
        internal bool done;
        internal Coroutine() { }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current => null;
        public bool MoveNext() => keepWaiting;
        public virtual void Reset() { }
    }

    public sealed class WaitUntil : CustomYieldInstruction
    {
        readonly Func<bool> m_Predicate;
        public WaitUntil(Func<bool> predicate) { m_Predicate = predicate; }
        public override bool keepWaiting => !m_Predicate();
    }

    public sealed class WaitWhile : CustomYieldInstruction
    {
        readonly Func<bool> m_Predicate;
        public WaitWhile(Func<bool> predicate) { m_Predicate = predicate; }
        public override bool keepWaiting => m_Predicate();
    }

    /// <summary>Loading is done at once: isDone is true as soon as the work ran; a scene load whose
    /// allowSceneActivation is false waits (progress 0.9) until it is set to true.</summary>
    public class AsyncOperation : YieldInstruction
    {
        bool allow = true;
        internal Action pending;
        Action<AsyncOperation> completedHandlers;

        public bool isDone { get; private set; }
        /// <summary>
        /// Progress is only ever 0.9 or 1 here; in Unity it rises from 0 as the load runs.
        /// </summary>
        public float progress => isDone ? 1f : 0.9f;
        /// <summary>
        /// Stored only and never read; Unity uses priority to order pending async operations.
        /// </summary>
        public int priority { get; set; }
        public bool allowSceneActivation
        {
            get => allow;
            set { allow = value; if (value) StandIn.Scenes.ActivationAllowed(this); }
        }
        public event Action<AsyncOperation> completed
        {
            add { if (isDone) value?.Invoke(this); else completedHandlers += value; }
            remove { completedHandlers -= value; }
        }

        internal static AsyncOperation Done() { var op = new AsyncOperation(); op.isDone = true; return op; }
        internal void Complete()
        {
            if (isDone) return;
            var work = pending; pending = null;
            work?.Invoke();
            isDone = true;
            completedHandlers?.Invoke(this);
        }
    }
}

namespace UnityEngine.StandIn
{
    internal enum Phase { Update, Fixed, EndOfFrame }

    internal static class Coroutines
    {
        internal static readonly List<Coroutine> all = new List<Coroutine>();

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string methodName = null)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            if (owner.gameObject == null || !owner.gameObject.activeInHierarchy || owner.destroyed)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var co = new Coroutine { owner = owner, root = routine, methodName = methodName };
            co.stack.Push(routine);
            all.Add(co);
            Step(co);
            return co;
        }

        /// <summary>Runs the coroutine until it yields something to wait for, or ends.</summary>
        static void Step(Coroutine co)
        {
            while (!co.done)
            {
                if (co.stack.Count == 0) { Finish(co); return; }
                var top = co.stack.Peek();
                bool moved;
                try { moved = top.MoveNext(); }
                catch (Exception e) { Finish(co); Player.Report(e); return; }
                if (co.done) return; // stopped from inside
                if (!moved) { co.stack.Pop(); continue; }
                var cur = top.Current;
                co.yieldFrame = Time.frameCount;
                co.waitFor = cur;
                switch (cur)
                {
                    case null: return;
                    case WaitForSeconds w: co.resumeAt = Time.time + w.m_Seconds; return;
                    case CustomYieldInstruction c: if (c.keepWaiting) return; co.waitFor = null; continue;
                    case IEnumerator nested: co.waitFor = null; co.stack.Push(nested); continue;
                    default: return;
                }
            }
        }

        static void Finish(Coroutine co)
        {
            co.done = true;
            co.stack.Clear();
            co.waitFor = null;
        }

        static bool Ready(Coroutine co, Phase phase)
        {
            switch (co.waitFor)
            {
                case WaitForEndOfFrame _: return phase == Phase.EndOfFrame;
                case WaitForSeconds _: return phase == Phase.Update && co.yieldFrame < Time.frameCount && Time.time >= co.resumeAt;
                case CustomYieldInstruction c: return phase == Phase.Update && co.yieldFrame < Time.frameCount && !c.keepWaiting;
                case Coroutine other: return phase == Phase.Update && other.done;
                case AsyncOperation op: return phase == Phase.Update && op.isDone;
                default: return phase == Phase.Update && co.yieldFrame < Time.frameCount;
            }
        }

        /// <summary>Resumes every coroutine whose wait is over in this phase.</summary>
        internal static void Run(Phase phase)
        {
            var snapshot = all.ToArray();
            foreach (var co in snapshot)
            {
                if (co.done) continue;
                if (co.owner.destroyed || co.owner.gameObject == null || !co.owner.gameObject.activeInHierarchy) { Finish(co); continue; }
                bool ready;
                try { ready = Ready(co, phase); }
                catch (Exception e) { Finish(co); Player.Report(e); continue; }
                if (ready) Step(co);
            }
            all.RemoveAll(c => c.done);
        }

        internal static void Stop(MonoBehaviour owner, IEnumerator routine)
        {
            foreach (var co in all) if (co.owner == (object)owner && co.root == routine) Finish(co);
        }
        internal static void Stop(MonoBehaviour owner, Coroutine routine) { if (routine != null) Finish(routine); }
        internal static void Stop(MonoBehaviour owner, string methodName)
        {
            foreach (var co in all) if (co.owner == (object)owner && co.methodName == methodName) Finish(co);
        }
        internal static void StopAll(MonoBehaviour owner)
        {
            foreach (var co in all) if (ReferenceEquals(co.owner, owner)) Finish(co);
        }
        internal static void Clear() { foreach (var co in all) Finish(co); all.Clear(); }
    }

    internal static class Invokes
    {
        sealed class Entry { public MonoBehaviour owner; public string name; public float due; public float rate; public bool cancelled; }
        static readonly List<Entry> entries = new List<Entry>();

        internal static void Add(MonoBehaviour owner, string name, float time, float rate)
        {
            entries.Add(new Entry { owner = owner, name = name, due = Time.time + time, rate = rate });
        }
        internal static void Cancel(MonoBehaviour owner, string name)
        {
            foreach (var e in entries) if (ReferenceEquals(e.owner, owner) && (name == null || e.name == name)) e.cancelled = true;
            entries.RemoveAll(e => e.cancelled);
        }
        internal static bool IsInvoking(MonoBehaviour owner, string name)
        {
            foreach (var e in entries) if (!e.cancelled && ReferenceEquals(e.owner, owner) && (name == null || e.name == name)) return true;
            return false;
        }

        /// <summary>Calls each due invoke once (a repeating one at most once a frame).</summary>
        internal static void Run()
        {
            foreach (var e in entries.ToArray())
            {
                if (e.cancelled) continue;
                if (e.owner.destroyed || e.owner.gameObject == null) { e.cancelled = true; continue; }
                if (Time.time < e.due) continue;
                if (!e.owner.gameObject.activeInHierarchy) continue;
                if (e.rate > 0f) e.due += e.rate; else e.cancelled = true;
                if (!LifeCycle.CallByName(e.owner, e.name, null))
                    Debug.LogError("Trying to Invoke method: " + e.owner.GetType().Name + "." + e.name + " couldn't be called.");
            }
            entries.RemoveAll(e => e.cancelled);
        }
        internal static void Clear() => entries.Clear();
    }
}
