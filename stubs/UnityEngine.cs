// Stand-in for the Unity engine (UnityEngine): only the members the game's scripts call, plus the
// host's part of the player loop in Engine. Physics, rendering and sound are not rebuilt.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        /// <summary>
        /// Unity also overloads ==, so a destroyed object equals null there; here only this bool
        /// test turns false.
        /// </summary>
        public static implicit operator bool(Object obj) => obj != null && !obj.destroyed;

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            // The copy is always active and its scripts keep the original's started flag, unlike
            // Unity, where a copy of an inactive object stays inactive and each copy's scripts get
            // their own Start.
            var copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (var component in original.components.Where(c => !(c is Transform)))
                copy.components.Add(component.CopyTo(copy));
            return copy;
        }

        public static void Destroy(GameObject obj, float t = 0f) => Engine.removals.Add((obj, Engine.time + t));

        public static void DontDestroyOnLoad(GameObject target) => Engine.kept.Add(target);
    }

    public class GameObject : Object
    {
        public string name;
        public string tag = "Untagged";
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeSelf { get; private set; } = true;
        public Transform transform => GetComponent<Transform>();
        public IEnumerable<Component> Components => components;

        public void SetActive(bool value) => activeSelf = value;

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        /// <summary>
        /// A tag that is not defined gives null here, unlike Unity, which throws.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) =>
            Engine.objects.FirstOrDefault(o => o.activeSelf && o.tag == tag);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        internal Component CopyTo(GameObject owner)
        {
            var copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        internal void Send(string message, params object[] args) =>
            GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        // Turns by the given degrees about the object's own axes: z first, then x, then y.
        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            const float radians = MathF.PI / 180;
            rotation = rotation * Quaternion.Turn(yAngle * radians, Vector3.up) * Quaternion.Turn(xAngle * radians, Vector3.right)
                * Quaternion.Turn(zAngle * radians, Vector3.forward);
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 force;

        /// <summary>
        /// Unity turns the force by the body's rotation and moves the body; here the vector is only
        /// summed as given.
        /// </summary>
        public void AddRelativeForce(Vector3 relativeForce) => force = force + relativeForce;
    }

    public class AudioSource : Component
    {
        public int plays;

        public void Play() => plays++;
    }

    public class Collider : Component
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 forward => new Vector3(0, 0, 1);
        internal static Vector3 up => new Vector3(0, 1, 0);
        internal static Vector3 right => new Vector3(1, 0, 0);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public void Normalize()
        {
            var magnitude = MathF.Sqrt(x * x + y * y + z * z);
            this = magnitude > 1e-5f ? this * (1 / magnitude) : default;
        }

        public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public static Quaternion identity => new Quaternion(0, 0, 0, 1);

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
            a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
            a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
            a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
            a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

        internal static Quaternion Turn(float radians, Vector3 axis)
        {
            var s = MathF.Sin(radians / 2);
            return new Quaternion(axis.x * s, axis.y * s, axis.z * s, MathF.Cos(radians / 2));
        }

        // Faces along forward with no roll, so that its up axis stays as near world up as it can.
        public static Quaternion LookRotation(Vector3 forward)
        {
            forward.Normalize();
            return Turn(MathF.Atan2(forward.x, forward.z), Vector3.up) * Turn(-MathF.Asin(forward.y), Vector3.right);
        }

        public override string ToString() => $"({x:0.###}, {y:0.###}, {z:0.###}, {w:0.###})";
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public enum KeyCode
    {
        Space
    }

    public static class Input
    {
        public static bool GetKeyUp(KeyCode key) => Engine.released.Contains(key);
    }

    public static class PlayerPrefs
    {
        internal static readonly SortedDictionary<string, int> saved = new SortedDictionary<string, int>();

        public static int GetInt(string key) => saved.TryGetValue(key, out var value) ? value : 0;
        /// <summary>
        /// Values live in memory only, unlike Unity, which keeps them between runs.
        /// </summary>
        public static void SetInt(string key, int value) => saved[key] = value;
        public static void DeleteAll() => saved.Clear();
        public static IEnumerable<KeyValuePair<string, int>> All => saved;
    }

    public static class Application
    {
        public static bool quitting;

        /// <summary>
        /// Unity closes the player; here only a flag is set, which the host's loop reads.
        /// </summary>
        public static void Quit() => quitting = true;
    }
}
