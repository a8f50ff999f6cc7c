// Stand-in for the Unity engine's player loop: scene loading, frames on simulated time,
// MonoBehaviour messages, coroutines and deferred Destroy. The host (example, tests) drives it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>
        /// Every frame advances simulated time by exactly this step, whereas in Unity the length of
        /// a frame varies from frame to frame.
        /// </summary>
        public const float FrameTime = 0.02f;
        static long frames;
        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Object> pendingDestroy = new List<Object>();
        internal static bool building;

        /// <summary>Builds the scene of that name; the host sets it.</summary>
        public static Action<string> SceneBuilder;
        /// <summary>Runs before each component's Awake; the host fills unassigned fields here.</summary>
        public static Action<MonoBehaviour> BeforeAwake;
        /// <summary>Set by Application.Quit.</summary>
        public static bool QuitRequested;
        internal static string pendingLoad;

        public static IEnumerable<GameObject> AllObjects() => roots.ToList().SelectMany(r => r.Tree());

        /// <summary>Destroys the scene's objects (not those kept) and builds the named scene.</summary>
        public static void LoadScene(string name)
        {
            foreach (var root in roots.Where(r => !r.keep).ToList()) DestroyNow(root);
            Application.loadedLevelName = name;
            building = true;
            // With no SceneBuilder set, the old objects are still destroyed and an empty scene is
            // left, whereas Unity logs an error for a scene it cannot load and keeps the current
            // one.
            try { SceneBuilder?.Invoke(name); }
            finally { building = false; }
            foreach (var root in roots.ToList()) root.ActivateTree();
        }

        /// <summary>Runs one frame: Start, Update, coroutines, end of frame, destroys, level load.</summary>
        public static void Frame()
        {
            // Counted in frames, so that simulated time does not drift as a float sum would.
            Time.time = (float)(++frames * (double)FrameTime);
            Input.BeginFrame();
            var behaviours = AllObjects().Where(g => g.activeInHierarchy)
                .SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(b => b.enabled && b.awoken).ToList();
            foreach (var b in behaviours.Where(b => !b.started))
            {
                b.started = true;
                Send(b, "Start");
            }
            foreach (var b in behaviours) if (b.isActiveAndEnabled) Send(b, "Update");
            RunCoroutines(false);
            foreach (var b in behaviours) if (b.isActiveAndEnabled) Send(b, "LateUpdate");
            RunCoroutines(true);
            Input.EndFrame();
            foreach (var o in pendingDestroy.ToList()) DestroyNow(o);
            pendingDestroy.Clear();
            if (pendingLoad != null)
            {
                string name = pendingLoad;
                pendingLoad = null;
                LoadScene(name);
            }
        }

        /// <summary>Runs frames for that much simulated time.</summary>
        public static void RunFor(float seconds)
        {
            for (float t = 0; t < seconds - FrameTime / 2; t += FrameTime) Frame();
        }

        static void RunCoroutines(bool endOfFrame)
        {
            foreach (var co in coroutines.ToList())
                if (!co.done && co.waitsForEndOfFrame == endOfFrame && co.Ready()) co.Step();
            coroutines.RemoveAll(c => c.done);
        }

        static void DestroyNow(Object o)
        {
            if (o.destroyed) return;
            if (o is GameObject go)
            {
                go.DeactivateTree();
                foreach (var child in go.transform.children.ToList()) DestroyNow(child.gameObject);
                foreach (var b in go.components.OfType<Behaviour>()) if (b.awoken) Send(b, "OnDestroy");
                go.transform.parentTransform?.children.Remove(go.transform);
                roots.Remove(go);
                foreach (var c in go.components) c.destroyed = true;
                go.destroyed = true;
            }
            else if (o is Component c)
            {
                if (c is Behaviour b)
                {
                    b.Deactivate();
                    if (b.awoken) Send(b, "OnDestroy");
                }
                c.gameObject.components.Remove(c);
                c.destroyed = true;
            }
            else o.destroyed = true;
        }

        static MethodInfo Find(object target, string method)
        {
            for (Type t = target.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                var m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (m != null) return m;
            }
            return null;
        }

        /// <summary>Sends a message as the engine does: a script's exception is logged and the frame goes on.</summary>
        internal static void Send(Behaviour target, string method)
        {
            var m = Find(target, method);
            if (m == null) return;
            try
            {
                if (m.Invoke(target, null) is IEnumerator e && target is MonoBehaviour mb) mb.StartCoroutine(e);
            }
            catch (TargetInvocationException ex) { Debug.LogException(ex.InnerException); }
        }
    }

    public sealed class Coroutine : YieldInstruction
    {
        readonly MonoBehaviour owner;
        readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        object waitingOn;
        float waitUntil;
        internal bool done, waitsForEndOfFrame;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            stack.Push(routine);
        }
        internal bool Runs(IEnumerator routine) => stack.Contains(routine);

        internal bool Ready()
        {
            if (owner == null || !owner.gameObject.activeInHierarchy) { done = true; return false; }
            switch (waitingOn)
            {
                case WaitForSeconds _: return Time.time >= waitUntil - 0.0001f;
                case Coroutine c: return c.done;
                default: return true;
            }
        }

        internal void Step()
        {
            while (!done && stack.Count > 0)
            {
                bool more;
                try { more = stack.Peek().MoveNext(); }
                catch (Exception ex) { Debug.LogException(ex); done = true; return; }
                if (!more) { stack.Pop(); continue; }
                object y = stack.Peek().Current;
                waitsForEndOfFrame = y is WaitForEndOfFrame;
                if (y is WaitForSeconds w) waitUntil = Time.time + w.seconds;
                if (y is IEnumerator nested) { stack.Push(nested); continue; }
                waitingOn = y;
                return;
            }
            done = true;
        }
    }

    public class YieldInstruction { }
    public sealed class WaitForEndOfFrame : YieldInstruction { }
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
}
