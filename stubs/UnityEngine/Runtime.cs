// Stands in for the Unity engine: time, logs, saved settings, the application and the player loop that runs the scripts.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime => 0.02f;
        public static float fixedDeltaTime => 0.02f;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogWarning(object message)
        {
            Console.WriteLine(message);
        }
    }

    // Kept in memory only.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> s_Ints = new Dictionary<string, int>();

        public static int GetInt(string key) => s_Ints.TryGetValue(key, out int value) ? value : 0;

        public static void SetInt(string key, int value)
        {
            s_Ints[key] = value;
        }
    }

    // There is no browser or phone here: opened URLs and Quit are printed.
    public static class Application
    {
        public static event Action quitting;

        public static void LoadLevel(string name)
        {
            PlayerLoop.pendingScene = name;
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL " + url);
        }

        public static void Quit()
        {
            Console.WriteLine("Quit");
            quitting?.Invoke();
        }
    }

    /// <summary>
    /// Holds the current scene's objects, loads a scene through the start's builder and runs frames as Unity does.
    /// </summary>
    public static class PlayerLoop
    {
        public static Action<string> sceneBuilder;
        public static string sceneName;
        public static List<GameObject> objects = new List<GameObject>();
        internal static string pendingScene;

        public static IEnumerable<T> Active<T>() where T : Component => All<T>().Where(c => c.gameObject.activeInHierarchy);

        static IEnumerable<T> All<T>() => objects.ToList().SelectMany(o => o.m_Components.OfType<T>().ToList());

        public static void LoadScene(string name)
        {
            foreach (MonoBehaviour script in All<MonoBehaviour>().Where(s => s.awoken))
            {
                script.Send("OnDestroy");
            }
            objects = new List<GameObject>();
            sceneName = name;
            Console.WriteLine("Scene " + name);
            sceneBuilder(name);
            foreach (MonoBehaviour script in Active<MonoBehaviour>())
            {
                Wake(script);
            }
        }

        public static void RunFrame()
        {
            foreach (MonoBehaviour script in Active<MonoBehaviour>())
            {
                Wake(script);
                if (!script.started)
                {
                    script.started = true;
                    script.Send("Start");
                }
            }
            Send("FixedUpdate");
            Physics.Simulate();
            Send("Update");
            Send("LateUpdate");
            if (pendingScene != null)
            {
                string scene = pendingScene;
                pendingScene = null;
                LoadScene(scene);
            }
        }

        static void Wake(MonoBehaviour script)
        {
            if (!script.awoken)
            {
                script.awoken = true;
                script.Send("Awake");
            }
        }

        static void Send(string method)
        {
            foreach (MonoBehaviour script in Active<MonoBehaviour>())
            {
                script.Send(method);
            }
        }
    }
}
