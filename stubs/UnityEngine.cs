// A plain stand-in for the Unity engine, not the engine itself: only the members that the scripts in
// src/ call, and the engine's part that they rely on (a clock, Destroy at the end of the frame, and
// messages such as Awake, Start and OnTriggerEnter delivered by name). Each effect the engine would
// show is printed as one line; there is no rendering, physics or real sound.
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The engine's own loop: timed work waits here until a frame ends past its time.
    /// </summary>
    public static class Engine
    {
        static float time;
        static readonly List<(float due, Action work)> pending = new();

        internal static void Later(float seconds, Action work) => pending.Add((time + seconds, work));

        internal static void Print(string text) => Console.WriteLine($"  {time:0.00}s {text}");

        /// <summary>
        /// Ends the frame and moves the clock on by seconds; what falls due by then takes effect in
        /// the order of its time.
        /// </summary>
        public static void EndFrame(float seconds)
        {
            float end = time + seconds;
            while (pending.Count > 0)
            {
                var next = pending.MinBy(p => p.due);
                if (next.due > end) break;
                pending.Remove(next);
                time = next.due;
                next.work();
            }
            time = end;
        }
    }

    public class Object
    {
        public string name;

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var clone = new GameObject(original.name + "(Clone)") { tag = original.tag };
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            Engine.Print($"spawn {clone.name} at {position}");
            return clone;
        }

        public static void Destroy(Object obj, float t = 0f) => Engine.Later(t, () => Engine.Print($"destroy {obj.name}"));
    }

    public class GameObject : Object
    {
        public string tag;
        public readonly Transform transform = new();
        readonly List<Component> components = new();

        public GameObject(string name) => this.name = name;

        public bool CompareTag(string tag) => this.tag == tag;

        public void SetActive(bool value) => Engine.Print((value ? "show " : "hide ") + name);

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// Calls the method of that name, private ones too, on each of this object's scripts that has it.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var component in components.ToList())
            {
                var method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        /// <summary>
        /// Runs the routine up to its first wait, and on from there when the wait is over.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext()) Engine.Later((routine.Current as WaitForSeconds)?.seconds ?? 0f, () => StartCoroutine(routine));
        }
    }

    public class Collider : Component { }

    public class AudioClip : Object { }

    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip) => Engine.Print($"play {clip.name}");
    }

    public class Transform
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

        public override string ToString() => $"({x}, {y}, {z})";
    }

    /// <summary>
    /// No rotation is ever worked out here, so a rotation is only carried from one place to another.
    /// </summary>
    public struct Quaternion
    {
        public static readonly Quaternion identity;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class RequireComponent : Attribute
    {
        public RequireComponent(Type type) { }
    }
}
