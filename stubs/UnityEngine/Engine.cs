// Stand-in for the Unity engine's player loop: scene building, messages, coroutines, frames and
// destruction. Not Unity; the host drives it in place of the engine on a phone.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal float waitLeft;
        internal int startFrame;
    }

    public class YieldInstruction { }

    public class WaitForSeconds : YieldInstruction
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<GameObject> destroyQueue = new List<GameObject>();
        internal static readonly List<Coroutine> routines = new List<Coroutine>();
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        internal static bool building;
        internal static string pendingScene;
        public static string sceneName { get; private set; }
        public static int frameCount { get; private set; }

        public static void RegisterScene(string name, Action build) => builders[name] = build;

        /// <summary>Empties the engine as at a fresh start of the player (prefs and scene builders stay).</summary>
        public static void Reset()
        {
            foreach (GameObject o in objects) o.gone = true;
            objects.Clear();
            destroyQueue.Clear();
            routines.Clear();
            pendingScene = null;
            sceneName = null;
            frameCount = 0;
            Input.Reset();
            LeanTween.Reset();
        }

        /// <summary>Makes an object a prefab: it leaves the scene, nothing finds it and no message runs on it.</summary>
        public static GameObject Prefab(GameObject go)
        {
            go.prefab = true;
            objects.Remove(go);
            foreach (Transform child in go.transform.children) Prefab(child.gameObject);
            return go;
        }

        public static void LoadScene(string name)
        {
            foreach (GameObject o in objects.Where(o => o.transform.parent == null && !o.kept).ToList()) Kill(o);
            routines.RemoveAll(r => r.owner == null);
            sceneName = name;
            int first = objects.Count;
            building = true;
            try { builders[name](); }
            finally { building = false; }
            foreach (GameObject o in objects.Skip(first).ToList())
            {
                if (o.activeInHierarchy && !o.prefab) WakeOne(o);
            }
        }

        internal static void Wake(GameObject go)
        {
            if (!go.activeInHierarchy || go.prefab) return;
            WakeOne(go);
            foreach (Transform child in go.transform.children.ToList()) Wake(child.gameObject);
        }

        static void WakeOne(GameObject go)
        {
            foreach (Component c in go.components.ToList()) WakeComponent(c);
        }

        internal static void WakeComponent(Component c)
        {
            if (!(c is MonoBehaviour mb)) return;
            if (!mb.awoken)
            {
                mb.awoken = true;
                Send(mb, "Awake");
            }
            // OnEnable is sent even when the behaviour's enabled is false. Unity sends it only to
            // an enabled behaviour, though Awake still runs.
            Send(mb, "OnEnable");
        }

        static void Send(MonoBehaviour mb, string message)
        {
            MethodInfo m = mb.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (m == null) return;
            try { m.Invoke(mb, null); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine c = new Coroutine { owner = owner, routine = routine, startFrame = frameCount };
            routines.Add(c);
            Step(c);
            return c;
        }

        static void Step(Coroutine c)
        {
            bool more;
            try { more = c.routine.MoveNext(); }
            catch (Exception e) { Debug.LogException(e); more = false; }
            if (!more)
            {
                routines.Remove(c);
                return;
            }
            c.waitLeft = c.routine.Current is WaitForSeconds w ? w.seconds : 0;
        }

        /// <summary>Runs one frame: a pending scene load, Start, Update, tweens, coroutines, then destruction.</summary>
        public static void Frame()
        {
            if (pendingScene != null)
            {
                string name = pendingScene;
                pendingScene = null;
                LoadScene(name);
            }
            List<MonoBehaviour> waiting;
            // Start goes to every awoken behaviour, enabled or not, where Unity waits until a
            // disabled script is first enabled. No LateUpdate or FixedUpdate is ever sent.
            while ((waiting = Live().Where(m => m.awoken && !m.started).ToList()).Count > 0)
            {
                foreach (MonoBehaviour mb in waiting.Where(m => m.gameObject != null))
                {
                    mb.started = true;
                    Send(mb, "Start");
                }
            }
            foreach (MonoBehaviour mb in Live().Where(m => m.started && m.enabled)) Send(mb, "Update");
            LeanTween.Update();
            foreach (Coroutine c in routines.ToList())
            {
                if (!routines.Contains(c) || c.startFrame == frameCount) continue;
                // A coroutine keeps running while its owner lives, even if the owner's object is
                // inactive. Unity stops an object's coroutines when it is deactivated.
                if (c.owner == null)
                {
                    routines.Remove(c);
                    continue;
                }
                c.waitLeft -= Time.deltaTime;
                if (c.waitLeft <= 0.0001f) Step(c);
            }
            foreach (GameObject go in destroyQueue.ToList()) Kill(go);
            destroyQueue.Clear();
            routines.RemoveAll(r => r.owner == null);
            Input.EndFrame();
            frameCount++;
        }

        static List<MonoBehaviour> Live() => objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        /// <summary>
        /// No OnDisable or OnDestroy message is sent on destruction, unlike Unity.
        /// </summary>
        static void Kill(GameObject go)
        {
            foreach (Transform child in go.transform.children.ToList()) Kill(child.gameObject);
            go.transform.SetParent(null);
            go.gone = true;
            objects.Remove(go);
        }

        /// <summary>Every live object of the scene, in the order they were made.</summary>
        public static IReadOnlyList<GameObject> Objects => objects;
    }
}
