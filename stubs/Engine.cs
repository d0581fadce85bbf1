// Stands in for the Unity engine: the scene's objects, its frame loop and scene loading.
// The start registers a builder for each scene and calls Engine.Frame for each frame.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        public const float frameTime = 1f / 32;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(float due, MonoBehaviour script, string method)> timers = new List<(float, MonoBehaviour, string)>();
        static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        internal static List<Collider> Colliders() =>
            objects.Where(o => o.activeSelf).Select(o => o.GetComponent<Collider>()).Where(c => c != null).ToList();

        static List<MonoBehaviour> Scripts() => objects.Where(o => o.activeSelf).SelectMany(o => o.scripts).Where(s => s.enabled).ToList();

        internal static void Load(Action build)
        {
            objects.Clear();
            timers.Clear();
            touching.Clear();
            build();
            // Awake goes to every script here, on inactive objects too; Unity sends Awake only to
            // scripts on active objects.
            foreach (MonoBehaviour script in objects.SelectMany(o => o.scripts).ToList()) script.Send("Awake");
        }

        public static void Frame()
        {
            Time.deltaTime = frameTime * Time.timeScale;
            Time.time += Time.deltaTime;
            List<Collider> colliders = Colliders();
            // Only the trigger's scripts get OnTriggerEnter here, and no Rigidbody is needed;
            // Unity tells both objects and needs one.
            foreach (Collider trigger in colliders.Where(c => c.isTrigger))
                foreach (Collider other in colliders.Where(c => !c.isTrigger && c.gameObject != trigger.gameObject))
                    if (!trigger.Overlaps(other)) touching.Remove((trigger, other));
                    else if (touching.Add((trigger, other)))
                        foreach (MonoBehaviour script in trigger.gameObject.scripts.ToList()) script.Send("OnTriggerEnter", other);
            foreach (MonoBehaviour script in Scripts().Where(s => !s.started))
            {
                script.started = true;
                script.Send("Start");
            }
            foreach (MonoBehaviour script in Scripts()) script.Send("Update");
            foreach (var timer in timers.Where(t => t.due <= Time.time).ToList())
            {
                timers.Remove(timer);
                timer.script.Send(timer.method);
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static Scene active;

        // The scenes in the build: the start registers a builder for each.
        public static void AddScene(string sceneName, Action build) => builders[sceneName] = build;
        public static Scene GetActiveScene() => active;

        public static void LoadScene(string sceneName)
        {
            if (!builders.TryGetValue(sceneName, out Action build))
            {
                Console.WriteLine($"Scene '{sceneName}' couldn't be loaded: it is not in the build.");
                return;
            }
            // The scene builds at once here, whereas Unity completes a load in the next frame.
            Engine.Load(build);
            active = new Scene { name = sceneName };
        }
    }
}
