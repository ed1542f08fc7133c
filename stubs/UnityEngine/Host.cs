// Stand-in for the Unity engine, not Unity's code: the player loop that the host drives one frame at a time,
// with time, input, saved settings, quitting and scenes. What a player would see or hear is written as one line.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Host
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<(Object obj, float time)> destroys = new List<(Object, float)>();
        static readonly HashSet<string> errors = new HashSet<string>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        // The scene's objects, inactive ones too, in the order they were made.
        public static IReadOnlyList<GameObject> Objects => objects;
        // Set by Application.Quit: the host's run ends.
        public static bool quit;

        internal static void Log(string line) => Console.WriteLine(line);

        // Takes an object out of the scene: a prefab neither updates nor collides until it is copied.
        public static void MakePrefab(GameObject go)
        {
            objects.Remove(go);
            foreach (Transform child in go.transform.children)
            {
                MakePrefab(child.gameObject);
            }
        }

        // One frame at 60 frames a second: Start, Update, the host's events (clicks, pointer), physics, delayed
        // destroys, then a scene load asked for.
        public static void Frame(Action events = null)
        {
            Time.frameCount++;
            Time.unscaledDeltaTime = 1f / 60;
            Time.deltaTime = Time.unscaledDeltaTime * Time.timeScale;
            Time.time += Time.deltaTime;
            MonoBehaviour[] scripts = objects.Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<MonoBehaviour>()).Where(s => s.enabled).ToArray();
            foreach (MonoBehaviour s in scripts.Where(s => !s.started && Alive(s)))
            {
                s.started = true;
                Send(s, "Start");
            }
            foreach (MonoBehaviour s in scripts.Where(Alive))
            {
                Send(s, "Update");
            }
            if (events != null)
            {
                Call(events);
            }
            if (Time.deltaTime > 0)
            {
                Physics2D.Step(Time.deltaTime);
            }
            foreach (var due in destroys.Where(d => d.time <= Time.time).ToList())
            {
                destroys.Remove(due);
                Destroy(due.obj, 0);
            }
            Input.EndFrame();
            SceneManager.LoadPending();
        }

        static bool Alive(MonoBehaviour s) => !s.destroyed && s.enabled && s.gameObject.activeInHierarchy;

        // Calls a script's message method, private ones too, as the engine finds them.
        internal static void Send(Component c, string message, object arg = null)
        {
            if (!methods.TryGetValue((c.GetType(), message), out MethodInfo m))
            {
                methods[(c.GetType(), message)] = m = c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            }
            if (m != null)
            {
                Call(() => m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { arg }), $" ({m.DeclaringType.Name}.{message})");
            }
        }

        // An exception is written as one line, as the console logs it (repeats collapsed), and the frame goes on.
        internal static void Call(Action action, string where = "")
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                e = e is TargetInvocationException t ? t.InnerException : e;
                string line = e.GetType().Name + ": " + e.Message + where;
                if (errors.Add(line))
                {
                    Log(line);
                }
            }
        }

        internal static void Destroy(Object obj, float t)
        {
            if (obj == null || obj.destroyed)
            {
                return;
            }
            if (t > 0)
            {
                destroys.Add((obj, Time.time + t));
            }
            else if (obj is GameObject go)
            {
                go.transform.SetParent(null, false);
                Remove(go);
                Log("destroyed " + go.name);
            }
            else if (obj is Component c)
            {
                c.destroyed = true;
                c.gameObject.components.Remove(c);
            }
        }

        static void Remove(GameObject go)
        {
            go.destroyed = true;
            objects.Remove(go);
            go.components.ForEach(c => c.destroyed = true);
            go.transform.children.ForEach(child => Remove(child.gameObject));
        }

        // A scene load: the old scene's objects and everything waiting on them go.
        internal static void Clear()
        {
            objects.ToList().ForEach(Remove);
            destroys.Clear();
            errors.Clear();
            Physics2D.Clear();
        }
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime { get; internal set; }
        public static float unscaledDeltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static int frameCount { get; internal set; }
    }

    public static class Input
    {
        static HashSet<KeyCode> held = new HashSet<KeyCode>(), before = new HashSet<KeyCode>();

        // The host sets the keys held from the next frame on.
        public static void Hold(IEnumerable<KeyCode> keys) => held = new HashSet<KeyCode>(keys);
        internal static void EndFrame() => before = new HashSet<KeyCode>(held);

        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => held.Contains(key) && !before.Contains(key);
        public static bool GetKeyUp(KeyCode key) => !held.Contains(key) && before.Contains(key);
        // "Horizontal", the only axis: A and D or the arrows, as -1, 0 or 1.
        public static float GetAxisRaw(string axis) => (GetKey(KeyCode.D) || GetKey(KeyCode.RightArrow) ? 1 : 0) - (GetKey(KeyCode.A) || GetKey(KeyCode.LeftArrow) ? 1 : 0);
        public static float GetAxis(string axis) => GetAxisRaw(axis);
    }

    // Kept in memory for the whole run, across scene loads.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();
        public static int GetInt(string key) => values.TryGetValue(key, out int v) ? v : 0;
        public static void SetInt(string key, int value) => values[key] = value;
        public static void DeleteAll() => values.Clear();
    }

    public static class Application
    {
        public static void Quit()
        {
            Host.quit = true;
            Host.Log("quit");
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        static Scene active;
        static int pending = -1;

        // The host registers the scenes in build order, each as the code that builds it.
        public static void Register(string name, Action build) => scenes.Add((name, build));
        public static Scene GetActiveScene() => active;

        public static void LoadScene(int buildIndex)
        {
            if (buildIndex < 0 || buildIndex >= scenes.Count)
            {
                Host.Log($"Scene with build index {buildIndex} couldn't be loaded: it is not in the build settings");
                return;
            }
            pending = buildIndex;
        }

        public static void LoadScene(string name)
        {
            int i = scenes.FindIndex(s => s.name == name);
            if (i < 0)
            {
                Host.Log($"Scene '{name}' couldn't be loaded: it is not in the build settings");
                return;
            }
            pending = i;
        }

        // Called by the frame's end, or by the host at its start: the old scene goes and the new one is built.
        public static void LoadPending()
        {
            if (pending < 0)
            {
                return;
            }
            active = new Scene { name = scenes[pending].name, buildIndex = pending };
            pending = -1;
            Host.Clear();
            Host.Log("scene " + active.name);
            scenes[active.buildIndex].build();
        }
    }
}
