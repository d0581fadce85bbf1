// Stands in for the Unity engine: a plain stand-in written from what the game's scripts call.
// There is no renderer, sound or physics engine behind it; Engine.cs runs the scene's frames.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 forward => new Vector3(0, 0, 1);
        public float this[int axis] => axis == 0 ? x : axis == 1 ? y : z;
        /// <summary>
        /// A zero vector gives NaN parts here; Unity gives the zero vector.
        /// </summary>
        public Vector3 normalized => this * (1 / (float)Math.Sqrt(x * x + y * y + z * z));

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float k) => new Vector3(a.x * k, a.y * k, a.z * k);
    }

    public struct Color
    {
        public static Color green => new Color();
    }

    public static class Debug
    {
        // Draws nothing: there is no renderer.
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
    }

    public static class Time
    {
        public static float time, deltaTime, timeScale = 1;
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values are kept in memory only, and only as ints; Unity's values persist between runs.
        /// </summary>
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key) => ints.TryGetValue(key, out int value) ? value : 0;
        public static void SetInt(string key, int value) => ints[key] = value;
        public static void DeleteAll() => ints.Clear();
    }

    public static class Application
    {
        // There is no browser here: the address is handed on, for the start to show.
        public static string openedURL;
        public static void OpenURL(string url) => openedURL = url;
    }

    public class GameObject
    {
        readonly List<Component> components = new List<Component>();
        public string name;
        public string tag = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;
        internal IEnumerable<MonoBehaviour> scripts => components.OfType<MonoBehaviour>();

        public void SetActive(bool value) => activeSelf = value;
        public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        /// <summary>
        /// Any tag works here and an unknown one gives null; Unity throws for a tag that is not
        /// defined in the project.
        /// </summary>
        public static GameObject FindWithTag(string tag) => Engine.objects.FirstOrDefault(o => o.activeSelf && o.tag == tag);
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();

        /// <summary>
        /// This also finds components on inactive objects, such as the tests' hidden pause menu;
        /// Unity's call without arguments skips inactive ones.
        /// </summary>
        public T GetComponentInChildren<T>() where T : class
        {
            T found = GetComponent<T>();
            foreach (Transform child in transform.children)
                found ??= child.GetComponentInChildren<T>();
            return found;
        }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Vector3 place;

        // Children move with their parent. The stand-in turns only about the vertical axis.
        public Vector3 position
        {
            get => place;
            set { foreach (Transform child in children) child.position += value - place; place = value; }
        }
        public Vector3 forward { get; set; } = Vector3.forward;

        /// <summary>
        /// The child is never removed from an earlier parent's list here; in Unity an object has
        /// only one parent.
        /// </summary>
        public void SetParent(Transform parent) => parent.children.Add(this);
        public Vector3 TransformDirection(Vector3 d) => new Vector3(forward.z, 0, -forward.x) * d.x + new Vector3(0, d.y, 0) + forward * d.z;
    }

    public class Behaviour : Component
    {
        public virtual bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void Invoke(string methodName, float time) => Engine.timers.Add((Time.time + time, this, methodName));

        internal void Send(string method, params object[] args) =>
            GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public bool GetBool(string name) => bools.TryGetValue(name, out bool value) && value;
        public void SetBool(string name, bool value) => bools[name] = value;
    }

    public class AudioSource : Behaviour
    {
        bool on;
        // It plays each time it becomes enabled, as play-on-awake does; the plays are counted.
        public int plays;
        public override bool enabled { get => on; set { if (value && !on) plays++; on = value; } }
    }

    // A box of the given size around its transform's position.
    public class Collider : Component
    {
        public bool isTrigger;
        public Vector3 size = new Vector3(1, 1, 1);

        // The distance along the ray to where it enters the box; a ray that starts inside misses it.
        internal bool Cast(Vector3 origin, Vector3 direction, out float distance)
        {
            float near = float.NegativeInfinity, far = float.PositiveInfinity;
            for (int axis = 0; axis < 3; axis++)
            {
                float a = (transform.position[axis] - size[axis] / 2 - origin[axis]) / direction[axis];
                float b = (transform.position[axis] + size[axis] / 2 - origin[axis]) / direction[axis];
                near = Math.Max(near, Math.Min(a, b));
                far = Math.Min(far, Math.Max(a, b));
            }
            distance = near;
            return near > 0 && near <= far;
        }

        internal bool Overlaps(Collider other)
        {
            for (int axis = 0; axis < 3; axis++)
                if (Math.Abs(transform.position[axis] - other.transform.position[axis]) * 2 >= size[axis] + other.size[axis]) return false;
            return true;
        }
    }

    public struct RaycastHit
    {
        public float distance;
        public Collider collider;
    }

    public static class Physics
    {
        // Casts against the colliders of the scene's active objects, without end; the nearest hit is given.
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit { distance = float.PositiveInfinity };
            foreach (Collider collider in Engine.Colliders())
                if (collider.Cast(origin, direction.normalized, out float distance) && distance < hitInfo.distance)
                    hitInfo = new RaycastHit { distance = distance, collider = collider };
            return hitInfo.collider != null;
        }
    }
}
