// A plain stand-in for the Unity engine, not the engine: only the UnityEngine members that the
// scripts in src/ call, and the least that a host's part needs to drive them (make objects, attach
// scripts, hold and press keys, move time on, click). There is no rendering, no collision
// detection, no sound and no scene file: what it shows and plays it writes on standard output.
using System;
using System.Collections.Generic;
using N = System.Numerics;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static void Destroy(Object obj, float t = 0f)
        {
            // Called again, the earliest time stands.
            if (obj is GameObject gameObject)
                gameObject.destroyAt = Math.Min(gameObject.destroyAt, Time.time + t);
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var source = (GameObject)original;
            var copy = new GameObject(source.name + "(Clone)");
            foreach (var component in source.components)
            {
                if (component is Transform)
                    continue;
                var clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        public static Object FindObjectOfType(Type type)
        {
            foreach (var gameObject in GameObject.scene)
            {
                var found = gameObject.live ? gameObject.GetComponent(type) : null;
                if (found != null)
                    return found;
            }
            return null;
        }

        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).kept = true;
        }
    }

    public class GameObject : Object
    {
        // The host's scene: every object made since the last level load, destroyed ones too until then.
        public static readonly List<GameObject> scene = new List<GameObject>();
        // What is attached, in order: the host's view of an object.
        public readonly List<Component> components = new List<Component>();
        internal float destroyAt = float.PositiveInfinity;
        internal bool kept;
        public readonly Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        internal bool live => Time.time < destroyAt;

        public Rigidbody rigidbody => GetComponent<Rigidbody>();

        // Awake is not called here: the host sets the inspector's fields first, then calls it.
        public Component AddComponent(Type componentType)
        {
            var component = (Component)Activator.CreateInstance(componentType);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);

        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

        public static GameObject Find(string name) => scene.Find(g => g.name == name && g.live);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public Rigidbody rigidbody => gameObject.rigidbody;

        public Component GetComponent(Type type) => gameObject.GetComponent(type);

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        public static void print(object message) => Console.WriteLine(message);
    }

    public class Collider : Component
    {
    }

    // No parenting: position and localPosition are the same.
    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        public Vector3 localPosition
        {
            get => position;
            set => position = value;
        }

        public Vector3 forward
        {
            get => rotation * Vector3.forward;
            set => rotation = Quaternion.LookRotation(value);
        }

        public void Translate(float x, float y, float z) => position += rotation * new Vector3(x, y, z);

        public void Rotate(float xAngle, float yAngle, float zAngle) =>
            rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);

        public void LookAt(Transform target) => forward = target.position - position;
    }

    // Mass 1 and no collisions: the host calls OnTriggerEnter and OnCollisionEnter/Exit itself.
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool isKinematic;
        public bool freezeRotation;

        public void AddForce(Vector3 force)
        {
            if (!isKinematic)
                velocity += force * Time.deltaTime;
        }
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public float volume = 1f;
        public float pitch = 1f;
        public bool loop;
        public bool playOnAwake;

        // Nothing plays on awake here: a source plays once Play is called.
        public void Play() => Console.WriteLine("play " + clip?.name);

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) =>
            Console.WriteLine("play " + clip?.name + " at " + position);
    }

    public class AudioClip : Object
    {
    }

    public class GUISkin : Object
    {
    }

    public class ExecuteInEditMode : Attribute
    {
    }

    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 zero => new Vector2(0f, 0f);
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 up => new Vector3(0f, 1f, 0f);
        public static Vector3 right => new Vector3(1f, 0f, 0f);
        public static Vector3 left => new Vector3(-1f, 0f, 0f);
        public static Vector3 forward => new Vector3(0f, 0f, 1f);

        public float sqrMagnitude => x * x + y * y + z * z;
        public float magnitude => MathF.Sqrt(sqrMagnitude);
        public Vector3 normalized => this * (1f / magnitude);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1f;
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator *(float d, Vector3 a) => a * d;

        public override string ToString() => $"({x:F1}, {y:F1}, {z:F1})";
    }

    // The rotation math is System.Numerics'; Unity's Euler order (z, then x, then y) is its roll, pitch, yaw.
    public struct Quaternion
    {
        N.Quaternion value;

        Quaternion(N.Quaternion value)
        {
            this.value = value;
        }

        public static Quaternion identity => new Quaternion(N.Quaternion.Identity);

        internal static Quaternion Euler(float x, float y, float z) =>
            new Quaternion(N.Quaternion.CreateFromYawPitchRoll(y * MathF.PI / 180f, x * MathF.PI / 180f, z * MathF.PI / 180f));

        // Forward along the given direction, with the world's up kept up.
        internal static Quaternion LookRotation(Vector3 forward)
        {
            var f = N.Vector3.Normalize(new N.Vector3(forward.x, forward.y, forward.z));
            var r = N.Vector3.Normalize(N.Vector3.Cross(N.Vector3.UnitY, f));
            var u = N.Vector3.Cross(f, r);
            return new Quaternion(N.Quaternion.CreateFromRotationMatrix(new N.Matrix4x4(
                r.X, r.Y, r.Z, 0f, u.X, u.Y, u.Z, 0f, f.X, f.Y, f.Z, 0f, 0f, 0f, 0f, 1f)));
        }

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(a.value * b.value);

        public static Vector3 operator *(Quaternion rotation, Vector3 point)
        {
            var v = N.Vector3.Transform(new N.Vector3(point.x, point.y, point.z), rotation.value);
            return new Vector3(v.X, v.Y, v.Z);
        }
    }

    public struct Rect
    {
        public float x;
        public float y;
        public float width;
        public float height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        internal bool Contains(Vector2 point) =>
            point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
    }

    // Keys held (Hold until Release), keys pressed in this frame (Press), axes and a click, all set
    // by the host; EndFrame clears what lasts one frame, Reset clears everything.
    public static class Input
    {
        static readonly HashSet<string> held = new HashSet<string>();
        static readonly HashSet<string> pressed = new HashSet<string>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        internal static Vector2? click;

        public static bool GetKey(string name) => held.Contains(name) || pressed.Contains(name);

        public static bool GetKeyDown(string name) => pressed.Contains(name);

        public static bool GetButtonDown(string buttonName) => pressed.Contains(buttonName);

        public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);

        public static void Press(string name) => pressed.Add(name);

        public static void Hold(string name) => held.Add(name);

        public static void Release(string name) => held.Remove(name);

        public static void SetAxis(string axisName, float value) => axes[axisName] = value;

        public static void Click(float x, float y) => click = new Vector2(x, y);

        public static void EndFrame()
        {
            pressed.Clear();
            click = null;
        }

        public static void Reset()
        {
            EndFrame();
            held.Clear();
            axes.Clear();
        }
    }

    // Set and moved on by the host.
    public static class Time
    {
        public static float deltaTime = 0.02f;
        public static float time;
    }

    public static class Screen
    {
        public static int width = 1024;
        public static int height = 768;
    }

    // The console is the stand-in's screen.
    public static class GUI
    {
        public static GUISkin skin;

        public static void Label(Rect position, string text) => Console.WriteLine(text);

        // True in a frame where the host clicked inside its rect.
        public static bool Button(Rect position, string text)
        {
            Console.WriteLine("[" + text + "]");
            return Input.click is Vector2 point && position.Contains(point);
        }
    }

    // Scenes are not written: a load takes out every object that DontDestroyOnLoad did not keep
    // and loads nothing in their place.
    public static class Application
    {
        public static void LoadLevel(int index)
        {
            Console.WriteLine("load level " + index);
            GameObject.scene.RemoveAll(g => !g.kept || !g.live);
        }
    }
}
