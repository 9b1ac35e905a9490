// Stand-in for the Unity engine: the frame loop and lifecycle, time, scenes, PlayerPrefs and the device.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    // Stand-in only: the host's part of the frame loop.
    public static class PlayerLoop
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<(MonoBehaviour owner, string method, double at)> invokes = new List<(MonoBehaviour, string, double)>();
        static readonly List<Object> toDestroy = new List<Object>();
        static bool inFrame, sceneAsked;
        static int sceneIndex;
        static string sceneName;
        static double time;

        // One frame: pending Starts, FixedUpdate, Update, coroutines, invokes, LateUpdate, then the end of frame.
        public static void Step(float seconds)
        {
            inFrame = true;
            try
            {
                Time.deltaTime = seconds * Time.timeScale;
                time += Time.deltaTime;
                Time.time = (float)time;
                Time.frameCount++;
                foreach (MonoBehaviour mb in behaviours.ToArray())
                    if (mb.running && !mb.started) { mb.started = true; Call(mb, "Start", null); }
                // FixedUpdate runs once per Step with the frame's deltaTime. Unity runs it on a
                // fixed step (0.02 s by default), so Step(0.1f) would give five calls there.
                Run("FixedUpdate");
                Run("Update");
                foreach (Coroutine c in coroutines.ToArray())
                    if (coroutines.Contains(c) && Time.frameCount > c.frame && time >= c.resumeAt) Advance(c);
                foreach (var i in invokes.ToArray())
                    if (time >= i.at && invokes.Remove(i) && !i.owner.destroyed) Call(i.owner, i.method, null);
                Run("LateUpdate");
            }
            finally
            {
                inFrame = false;
                Input.keysDown.Clear();
            }
            EndOfFrame();
        }

        static void Run(string message)
        {
            foreach (MonoBehaviour mb in behaviours.ToArray())
                if (mb.running && mb.started) Call(mb, message, null);
        }

        internal static void Schedule(MonoBehaviour owner, string method, float delay)
        {
            invokes.Add((owner, method, time + delay));
        }

        internal static void Advance(Coroutine c)
        {
            if (!c.routine.MoveNext()) { coroutines.Remove(c); return; }
            c.frame = Time.frameCount;
            // Only WaitForSeconds delays here; any other yielded value, a nested Coroutine
            // included, resumes next frame. Unity waits for a yielded Coroutine to finish.
            c.resumeAt = time + (c.routine.Current is WaitForSeconds w ? w.seconds : 0);
        }

        // Runs Awake and OnEnable, or OnDisable, for each behaviour under go whose state changed.
        internal static void Refresh(GameObject go)
        {
            foreach (Component c in go.components.ToArray())
            {
                if (!(c is MonoBehaviour mb)) continue;
                bool on = go.activeInHierarchy && mb.enabled && !mb.destroyed;
                if (on == mb.running) continue;
                mb.running = on;
                if (on)
                {
                    if (!mb.awoken) { mb.awoken = true; Call(mb, "Awake", null); }
                    Call(mb, "OnEnable", null);
                }
                else
                {
                    if (!go.activeInHierarchy) coroutines.RemoveAll(r => r.owner == mb);
                    Call(mb, "OnDisable", null);
                }
            }
            foreach (Transform child in go.transform.children.ToArray()) Refresh(child.gameObject);
        }

        // Finds the method on the class or its base classes, private ones included.
        internal static void Call(Component target, string name, object value)
        {
            for (Type t = target.GetType(); t != typeof(Component); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name != name) continue;
                    ParameterInfo[] ps = m.GetParameters();
                    // Exceptions pass out unwrapped and leave Step, skipping the rest of the frame
                    // and EndOfFrame. Unity logs a script's exception and goes on with the other
                    // scripts.
                    if (ps.Length == 0) { m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null); return; }
                    if (ps.Length == 1 && (value == null || ps[0].ParameterType.IsInstanceOfType(value)))
                    {
                        m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, new[] { value }, null);
                        return;
                    }
                }
            }
        }

        internal static void Destroy(Object obj)
        {
            toDestroy.Add(obj);
            if (!inFrame) EndOfFrame();
        }

        internal static void RequestScene(int index, string name)
        {
            sceneAsked = true;
            sceneIndex = index;
            sceneName = name;
            if (!inFrame) EndOfFrame();
        }

        static void EndOfFrame()
        {
            foreach (Object obj in toDestroy.ToArray()) DestroyNow(obj);
            toDestroy.Clear();
            if (!sceneAsked) return;
            sceneAsked = false;
            foreach (GameObject go in objects.ToArray()) DestroyNow(go);
            Application.loadedLevel = sceneIndex;
            // LoadLevel by name leaves loadedLevel at -1, and LoadLevel by index leaves
            // loadedLevelName empty; Unity sets both from the loaded scene.
            Application.loadedLevelName = sceneName ?? "";
            SceneManagement.SceneManager.sceneBuilder?.Invoke(sceneIndex, sceneName);
        }

        static void DestroyNow(Object obj)
        {
            if (obj == null) return;
            GameObject go = obj as GameObject;
            if (go == null)
            {
                Component c = (Component)obj;
                c.destroyed = true;
                Refresh(c.gameObject);
                c.gameObject.components.Remove(c);
                behaviours.Remove(c as MonoBehaviour);
                coroutines.RemoveAll(r => r.owner == c);
                return;
            }
            Transform[] all = go.SelfAndDescendants().ToArray();
            foreach (Transform t in all) t.gameObject.destroyed = true;
            Refresh(go);
            foreach (Transform t in all)
            {
                foreach (Component c in t.gameObject.components) { c.destroyed = true; behaviours.Remove(c as MonoBehaviour); }
                objects.Remove(t.gameObject);
            }
            go.transform.parent?.children.Remove(go.transform);
        }

        static IEnumerable<Transform> SelfAndDescendants(this GameObject go)
        {
            yield return go.transform;
            foreach (Transform child in go.transform.children.ToArray())
                foreach (Transform t in child.gameObject.SelfAndDescendants()) yield return t;
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static int frameCount { get; internal set; }
        public static float timeScale = 1f;
    }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        public static int loadedLevel;
        public static string loadedLevelName = "";
        public static NetworkReachability internetReachability;
        // What the scripts asked of the device, for the host to read.
        public static string openedURL;
        public static bool quitRequested;

        // The scene is loaded at the end of the frame; the host's SceneManager.sceneBuilder builds it.
        public static void LoadLevel(int index) { PlayerLoop.RequestScene(index, null); }
        public static void LoadLevel(string name) { PlayerLoop.RequestScene(-1, name); }
        /// <summary>
        /// Only records and logs the URL; nothing is opened.
        /// </summary>
        public static void OpenURL(string url) { openedURL = url; Debug.Log("OpenURL: " + url); }
        public static void Quit() { quitRequested = true; Debug.Log("Quit"); }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public static int GetInt(string key) { return values.TryGetValue(key, out object v) && v is int i ? i : 0; }
        public static string GetString(string key) { return values.TryGetValue(key, out object v) && v is string s ? s : ""; }
        public static void SetInt(string key, int value) { values[key] = value; }
        public static void SetString(string key, string value) { values[key] = value; }
        /// <summary>
        /// Values live only in memory; Unity's Save writes them to disk.
        /// </summary>
        public static void Save() { }
        public static void DeleteAll() { values.Clear(); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        /// <summary>
        /// Prints the line instead of drawing it in the Scene view as Unity does.
        /// </summary>
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { Console.WriteLine("DrawLine " + start + " " + end + " " + color); }
    }

    public enum KeyCode { Escape = 27 }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        public static Vector3 mousePosition;
        // The host presses a key for the next frame and sets the axes.
        public static void SetKeyDown(KeyCode key) { keysDown.Add(key); }
        public static void SetAxis(string axisName, float value) { axes[axisName] = value; }
        public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
        public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float v) ? v : 0f; }
    }

    public static class Screen
    {
        public static int width = 960;
        public static int height = 640;
    }

    public static class Handheld
    {
        public static int vibrations;
        public static void Vibrate() { vibrations++; }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        /// <summary>
        /// NextDouble never returns 1, while Unity's value includes both 0 and 1.
        /// </summary>
        public static float value { get { return (float)random.NextDouble(); } }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // Stand-in only: the host builds the scene that was loaded, by index or by name (the other is -1 or null).
        public static Action<int, string> sceneBuilder;
    }
}
