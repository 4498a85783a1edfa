// Stand-in for the Unity engine, not the engine itself: the player loop that runs the scene's
// scripts frame by frame, and the input the host gives them (taps, drags, trigger contact and GUI
// button presses). Tests and the example build a scene's objects in code, then drive it from here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(MonoBehaviour owner, IEnumerator routine)> coroutines = new List<(MonoBehaviour, IEnumerator)>();
        internal static readonly List<(Object target, float time)> destroys = new List<(Object, float)>();
        internal static float mouseX, mouseY;
        internal static string button;
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>
        /// An empty scene at build index 0 and time 0, with no build list and nothing logged.
        /// </summary>
        public static void Reset()
        {
            objects.Clear();
            coroutines.Clear();
            destroys.Clear();
            Time.time = 0;
            SceneManager.active = new Scene();
            SceneManager.pending = null;
            SceneManager.scenesInBuild = new string[0];
            Debug.log.Clear();
            Debug.errors.Clear();
            Application.openedURL = null;
            Application.quitRequested = false;
            AudioListener.volume = 1;
        }

        /// <summary>
        /// An object outside the scene, for Instantiate to copy; it never runs itself.
        /// </summary>
        public static GameObject Prefab(string name)
        {
            GameObject prefab = new GameObject(name);
            objects.Remove(prefab);
            return prefab;
        }

        public static void Frame(float deltaTime = 0.02f) => Step(null, deltaTime);

        public static void Frames(int count, float deltaTime = 0.02f)
        {
            for (int i = 0; i < count; i++) Frame(deltaTime);
        }

        public static void Press(GameObject target) => Step(() => Mouse(target, "OnMouseDown"));

        public static void Release(GameObject target) => Step(() => Mouse(target, "OnMouseUp"));

        public static void Tap(GameObject target)
        {
            Press(target);
            Release(target);
        }

        /// <summary>
        /// Holds the mouse on the target for some frames, moving it by (x, y) in each.
        /// </summary>
        public static void Drag(GameObject target, float x, float y, int frames)
        {
            for (int i = 0; i < frames; i++)
            {
                mouseX = x;
                mouseY = y;
                Step(() => Mouse(target, "OnMouseDrag"));
            }
            mouseX = mouseY = 0;
        }

        public static void Enter(GameObject a, GameObject b) => Step(() => Contact(a, b, "OnTriggerEnter"));

        public static void Exit(GameObject a, GameObject b) => Step(() => Contact(a, b, "OnTriggerExit"));

        /// <summary>
        /// A frame in which GUI.Button with this text returns true.
        /// </summary>
        public static void PressButton(string text)
        {
            button = text;
            Frame();
        }

        /// <summary>
        /// Awake for objects that became active, Start, the host's input, Update, coroutines,
        /// OnGUI, then the destroys that are due and a pending scene load.
        /// </summary>
        static void Step(Action input, float deltaTime = 0.02f)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            foreach (GameObject o in objects.ToArray().Where(o => o.activeInHierarchy)) o.Wake();
            foreach (MonoBehaviour b in Scripts().Where(b => !b.started && b.enabled && b.gameObject.activeInHierarchy))
            {
                b.started = true;
                Call(b, "Start");
            }
            input?.Invoke();
            foreach (MonoBehaviour b in Scripts()) if (Runs(b)) Call(b, "Update");
            foreach (var c in coroutines.ToArray())
                if (!c.owner.gameObject.activeInHierarchy || !Resume(c.routine)) coroutines.Remove(c);
            foreach (MonoBehaviour b in Scripts()) if (Runs(b)) Call(b, "OnGUI");
            button = null;
            foreach (var d in destroys.Where(d => d.time <= Time.time).ToArray())
            {
                destroys.Remove(d);
                Kill(d.target);
            }
            if (SceneManager.pending is Scene next)
            {
                foreach (GameObject o in objects.ToArray()) Kill(o);
                coroutines.Clear();
                destroys.Clear();
                SceneManager.active = next;
                SceneManager.pending = null;
            }
        }

        static MonoBehaviour[] Scripts() => objects.ToArray().SelectMany(o => o.Behaviours()).ToArray();

        static bool Runs(MonoBehaviour b) => b.started && b.enabled && !b.destroyed && b.gameObject.activeInHierarchy;

        static bool Resume(IEnumerator routine)
        {
            try
            {
                return routine.MoveNext();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                return false;
            }
        }

        static void Kill(Object target)
        {
            target.destroyed = true;
            if (target is GameObject o)
            {
                objects.Remove(o);
                o.components.ForEach(c => c.destroyed = true);
            }
            else if (target is Component c)
            {
                c.gameObject.components.Remove(c);
            }
        }

        /// <summary>
        /// A tap reaches an active object through its enabled collider.
        /// </summary>
        static void Mouse(GameObject target, string message)
        {
            Collider collider = target.GetComponent<Collider>();
            if (target.activeInHierarchy && collider != null && collider.enabled)
                foreach (MonoBehaviour b in target.Behaviours()) Call(b, message);
        }

        static void Contact(GameObject a, GameObject b, string message)
        {
            foreach (MonoBehaviour s in a.Behaviours()) Call(s, message, b.GetComponent<Collider>());
            foreach (MonoBehaviour s in b.Behaviours()) Call(s, message, a.GetComponent<Collider>());
        }

        /// <summary>
        /// The message method of that name on the class or its base classes, private ones too.
        /// </summary>
        internal static MethodInfo Find(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out MethodInfo found)) return found;
            for (Type t = type; found == null && t != typeof(MonoBehaviour); t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
            return methods[(type, name)] = found;
        }

        /// <summary>
        /// Calls the method if the script has it; an exception is logged and the frame goes on.
        /// </summary>
        internal static void Call(MonoBehaviour b, string name, object value = null)
        {
            MethodInfo m = Find(b.GetType(), name);
            if (m == null) return;
            try
            {
                if (m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { value }) is IEnumerator routine) b.StartCoroutine(routine);
            }
            catch (Exception e)
            {
                Debug.LogException(e is TargetInvocationException t ? t.InnerException : e);
            }
        }
    }
}
