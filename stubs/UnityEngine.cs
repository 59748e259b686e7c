// A plain stand-in for the Unity engine, not the engine: the members that src/ and the example call,
// and a player loop. No gravity, drag or collision response.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Numerics = System.Numerics;

namespace UnityEngine
{
    public enum KeyCode { W, A, S, D, Space, Escape }

    public enum ForceMode { Force, Impulse }

    public class RangeAttribute : Attribute
    {
        public RangeAttribute(float min, float max)
        {
        }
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

        public static Vector3 up => new Vector3(0, 1, 0);
        public static Vector3 back => new Vector3(0, 0, -1);
        /// <summary>
        /// Any index other than 0 or 1 gives z in this stub; Unity throws for an index outside 0 to
        /// 2.
        /// </summary>
        public float this[int i] => i == 0 ? x : i == 1 ? y : z;

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => a + -b;
        public static Vector3 operator -(Vector3 a) => a * -1;
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);

        public static float Distance(Vector3 a, Vector3 b)
        {
            var d = a - b;
            return MathF.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
        }

        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    public struct Bounds
    {
        public Vector3 center, extents;
    }

    public class GameObject
    {
        internal static List<GameObject> scene = new List<GameObject>();
        internal List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public Transform transform;
        public bool activeSelf = true;

        public GameObject()
        {
            scene.Add(this);
            transform = AddComponent<Transform>();
        }

        /// <summary>
        /// Only the flag changes here; Unity also calls OnEnable or OnDisable on the object's
        /// scripts.
        /// </summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// Unity throws for a tag that is not defined. This stub returns the first active object
        /// with that tag, or null.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) => scene.FirstOrDefault(o => o.activeSelf && o.tag == tag);
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public bool CompareTag(string tag) => gameObject.tag == tag;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        Numerics.Quaternion rotation = Numerics.Quaternion.Identity;

        public Vector3 up
        {
            get
            {
                var u = Numerics.Vector3.Transform(Numerics.Vector3.UnitY, rotation);
                return new Vector3(u.X, u.Y, u.Z);
            }
        }

        public void Rotate(Vector3 axis, float angle)
        {
            rotation *= Numerics.Quaternion.CreateFromAxisAngle(new Numerics.Vector3(axis.x, axis.y, axis.z), angle * MathF.PI / 180);
        }
    }

    public class Collider : Component
    {
        public Vector3 size = new Vector3(1, 1, 1);
        public bool isTrigger;
        public Bounds bounds => new Bounds { center = transform.position, extents = size * 0.5f };
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;

        public void AddForce(float x, float y, float z) => AddForce(new Vector3(x, y, z), ForceMode.Force);

        /// <summary>
        /// Velocity changes at once and mass plays no part in this stub; Unity applies the force in
        /// its next physics step and divides by the body's mass.
        /// </summary>
        public void AddForce(Vector3 force, ForceMode mode)
        {
            velocity += force * (mode == ForceMode.Impulse ? 1 : Time.fixedDeltaTime);
        }
    }

    public static class Time
    {
        public static float deltaTime, timeScale = 1, fixedDeltaTime = 0.02f;
    }

    public static class Input
    {
        internal static HashSet<string> held = new HashSet<string>(), last = held;

        public static bool anyKey => held.Count > 0;

        public static bool GetKey(string name) => held.Contains(name);

        public static bool GetKey(KeyCode key) => GetKey(key.ToString().ToLower());

        public static bool GetKeyDown(KeyCode key) => GetKey(key) && !last.Contains(key.ToString().ToLower());
    }

    public static class Physics
    {
        // Colliders that hold the origin are passed over.
        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance)
        {
            foreach (var b in PlayerLoop.Live<Collider>().Select(c => c.bounds))
            {
                float near = 0, far = maxDistance;
                bool inside = true;
                for (int i = 0; i < 3; i++)
                {
                    float low = b.center[i] - b.extents[i], high = b.center[i] + b.extents[i];
                    inside &= origin[i] > low && origin[i] < high;
                    if (direction[i] != 0)
                    {
                        float t1 = (low - origin[i]) / direction[i], t2 = (high - origin[i]) / direction[i];
                        near = Math.Max(near, Math.Min(t1, t2));
                        far = Math.Min(far, Math.Max(t1, t2));
                    }
                    else if (origin[i] < low || origin[i] > high)
                    {
                        far = -1;
                    }
                }
                if (!inside && near <= far)
                {
                    return true;
                }
            }
            return false;
        }
    }

    public static class PlayerLoop
    {
        static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        static float unstepped;

        public static void Clear()
        {
            GameObject.scene.Clear();
            started.Clear();
            touching.Clear();
            unstepped = 0;
            Input.held = Input.last = new HashSet<string>();
        }

        public static void Frame(float frameTime, IEnumerable<string> keys)
        {
            Input.last = Input.held;
            Input.held = new HashSet<string>(keys);
            var fresh = Scripts().Where(started.Add).ToList();
            Call(fresh, "Awake");
            Call(fresh, "Start");
            Time.deltaTime = Time.fixedDeltaTime;
            for (unstepped += frameTime * Time.timeScale; unstepped >= Time.fixedDeltaTime; unstepped -= Time.fixedDeltaTime)
            {
                Call(Scripts(), "FixedUpdate");
                Step();
            }
            Time.deltaTime = frameTime * Time.timeScale;
            Call(Scripts(), "Update");
        }

        internal static IEnumerable<T> Live<T>() => GameObject.scene.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<T>());

        static List<MonoBehaviour> Scripts() => Live<MonoBehaviour>().Where(b => b.enabled).ToList();

        static void Call(IEnumerable<MonoBehaviour> scripts, string method, params object[] args)
        {
            foreach (var b in scripts)
            {
                b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(b, args);
            }
        }

        static void Step()
        {
            foreach (var body in Live<Rigidbody>())
            {
                body.transform.position += body.velocity * Time.fixedDeltaTime;
            }
            var colliders = Live<Collider>().ToList();
            foreach (var trigger in colliders.Where(c => c.isTrigger))
            {
                foreach (var other in colliders.Where(c => c != trigger))
                {
                    if (!Overlap(trigger.bounds, other.bounds))
                    {
                        touching.Remove((trigger, other));
                    }
                    else if (touching.Add((trigger, other)))
                    {
                        // Only the trigger's own scripts get OnTriggerEnter here, and no Rigidbody
                        // is needed. Unity also calls it on the other collider's scripts and needs
                        // a Rigidbody on one of the two.
                        Call(Scripts().Where(b => b.gameObject == trigger.gameObject), "OnTriggerEnter", other);
                    }
                }
            }
        }

        static bool Overlap(Bounds a, Bounds b)
        {
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(a.center[i] - b.center[i]) >= a.extents[i] + b.extents[i])
                {
                    return false;
                }
            }
            return true;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
    }

    public static class SceneManager
    {
        static int active;

        /// <summary>
        /// Only the index is recorded and every object stays; Unity replaces the loaded scene's
        /// objects with those of the new scene.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            active = sceneBuildIndex;
        }

        public static Scene GetActiveScene() => new Scene { buildIndex = active };
    }
}
