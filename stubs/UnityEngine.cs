// Stand-in for the Unity engine and TextMeshPro, not the engine: only the members that the game's
// scripts in src/ call, and a Host through which the example program plays the engine's part
// (frames, input, contacts). There is no renderer, editor, audio or scene file: animations, sounds and
// scene loads are written to the console.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }

        public static Vector2 MoveTowards(Vector2 current, Vector2 target, float maxDistanceDelta)
        {
            float dx = target.x - current.x, dy = target.y - current.y, distance = MathF.Sqrt(dx * dx + dy * dy);
            if (distance <= maxDistanceDelta) return target;
            return new Vector2(current.x + dx / distance * maxDistanceDelta, current.y + dy / distance * maxDistanceDelta);
        }

        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public override string ToString() => FormattableString.Invariant($"({x:0.##}, {y:0.##}, {z:0.##})");
    }

    /// <summary>Keeps the Euler angles it was made from; nothing here rotates.</summary>
    public struct Quaternion
    {
        public Vector3 eulerAngles;
        public static Quaternion Euler(float x, float y, float z) => new Quaternion { eulerAngles = new Vector3(x, y, z) };
    }

    /// <summary>One bit for each layer.</summary>
    public struct LayerMask
    {
        public int value;
        public static implicit operator LayerMask(int value) => new LayerMask { value = value };
    }

    public enum KeyCode { E, J, K, L, P, Q, LeftShift, RightShift }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    public class WaitForSeconds
    {
        public readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class GameObject
    {
        public string name, tag = "Untagged";
        public int layer;
        public bool activeSelf { get; private set; } = true;
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Host.objects.Add(this);
        }

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        /// <summary>
        /// Only the flag changes here; Unity also calls OnEnable or OnDisable on the object's
        /// scripts.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        /// <summary>
        /// Unity runs a new script's Awake and OnEnable at once; here nothing runs until Start in
        /// the next Host.Frame.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string name => gameObject.name;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        public void StartCoroutine(IEnumerator routine) => Host.Resume(routine);
        public static void print(object message) => Debug.Log(message);
    }

    /// <summary>A child's position is its parent's plus its local position.</summary>
    public class Transform : Component
    {
        public Transform parent;
        public Vector3 localPosition;
        public Quaternion rotation;

        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }
    }

    /// <summary>
    /// There is no gravity or mass: Host.Frame only adds velocity times deltaTime to the position,
    /// while a dynamic body in Unity also falls under gravity.
    /// </summary>
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
    }

    /// <summary>A circle around its object's position.</summary>
    public class Collider2D : Behaviour
    {
        public float radius = 0.5f;
        public bool isTrigger;

        internal bool Meets(Vector2 point, float otherRadius)
        {
            Vector2 center = transform.position;
            float dx = center.x - point.x, dy = center.y - point.y, reach = radius + otherRadius;
            return dx * dx + dy * dy <= reach * reach;
        }
    }

    public class Collision2D
    {
        public GameObject gameObject;
    }

    /// <summary>Writes each trigger, and each bool whose value changes.</summary>
    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetTrigger(string trigger) => Debug.Log($"{name} animator: {trigger}");

        public void SetBool(string parameter, bool value)
        {
            if (bools.GetValueOrDefault(parameter) != value) Debug.Log($"{name} animator: {parameter} = {value}");
            bools[parameter] = value;
        }
    }

    /// <summary>A blank placeholder sound: a name only.</summary>
    public class AudioClip
    {
        public string name;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public void Play() => Debug.Log($"{name} plays {clip.name}");
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
    }

    public static class Input
    {
        internal static float axis;
        internal static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
        /// <summary>
        /// Returns the held value at once for any axis name, so GetAxis and GetAxisRaw agree here;
        /// Unity's GetAxis eases keyboard input toward the held value over several frames.
        /// </summary>
        public static float GetAxis(string axisName) => axis;
        public static float GetAxisRaw(string axisName) => axis;
        public static bool GetKeyDown(KeyCode key) => pressed.Contains(key);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    /// <summary>
    /// Unity's OverlapCircleAll also returns triggers unless queriesHitTriggers is turned off.
    /// </summary>
    public static class Physics2D
    {
        /// <summary>Solid colliders only: a trigger is a sight range, not a body.</summary>
        public static Collider2D[] OverlapCircleAll(Vector2 point, float radius, LayerMask layerMask) =>
            Host.Colliders().Where(c => !c.isTrigger && (layerMask.value & 1 << c.gameObject.layer) != 0 && c.Meets(point, radius)).ToArray();
    }

    /// <summary>No renderer and no editor: draws nothing.</summary>
    public static class Gizmos
    {
        public static void DrawSphere(Vector3 center, float radius) { }
    }

    public static class Application
    {
        public static void Quit()
        {
            Debug.Log("the game quits");
            Host.quit = true;
        }
    }

    /// <summary>The engine's part: the scene's objects, the player's input, and one frame at a time.</summary>
    public static class Host
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<(IEnumerator routine, float at)> routines = new List<(IEnumerator, float)>();
        static HashSet<(Collider2D, Collider2D)> triggers = new HashSet<(Collider2D, Collider2D)>();
        public static bool quit { get; internal set; }

        public static void Reset()
        {
            objects.Clear();
            routines.Clear();
            triggers.Clear();
            Time.time = Time.deltaTime = 0;
            Input.axis = 0;
            Input.pressed.Clear();
            SceneManager.active = 0;
            quit = false;
        }

        public static void Hold(float axis) => Input.axis = axis;
        public static void Press(KeyCode key) => Input.pressed.Add(key);

        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            foreach (var script in Scripts())
                if (!script.started && Live(script)) { script.started = true; Call(script, "Start"); }
            foreach (var script in Scripts())
                if (script.started && Live(script)) Call(script, "Update");
            Input.pressed.Clear();
            foreach (var waiting in routines.Where(r => r.at <= Time.time).ToList())
            {
                routines.Remove(waiting);
                Resume(waiting.routine);
            }
            foreach (var body in objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Rigidbody2D>()).Where(b => b != null))
                body.transform.position += new Vector3(body.velocity.x * deltaTime, body.velocity.y * deltaTime, 0);
            Contacts();
        }

        internal static void Resume(IEnumerator routine)
        {
            if (routine.MoveNext()) routines.Add((routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
        }

        internal static List<Collider2D> Colliders() => objects.SelectMany(o => o.components).OfType<Collider2D>().Where(Live).ToList();

        static List<MonoBehaviour> Scripts() => objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
        static bool Live(Behaviour b) => b.enabled && b.gameObject.activeInHierarchy;

        static void Call(Component script, string method, params object[] args) =>
            script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, args);

        static void Send(GameObject to, string method, object arg)
        {
            foreach (var script in to.components.OfType<MonoBehaviour>().ToList()) Call(script, method, arg);
        }

        /// <summary>Trigger enter and exit when an overlap with a trigger starts and stops; a stay
        /// every frame that two solid colliders overlap.</summary>
        static void Contacts()
        {
            // Unity sends none of these messages unless one of the two objects has a Rigidbody2D.
            // Here any two live colliders on different objects meet, and solid pairs get only a
            // stay, never a collision enter or exit.
            var live = Colliders();
            var now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < live.Count; i++)
                for (int j = i + 1; j < live.Count; j++)
                {
                    Collider2D a = live[i], b = live[j];
                    if (a.gameObject == b.gameObject || !a.Meets(b.transform.position, b.radius)) continue;
                    if (a.isTrigger || b.isTrigger)
                    {
                        now.Add((a, b));
                        if (triggers.Contains((a, b))) continue;
                        Send(a.gameObject, "OnTriggerEnter2D", b);
                        Send(b.gameObject, "OnTriggerEnter2D", a);
                    }
                    else
                    {
                        Send(a.gameObject, "OnCollisionStay2D", new Collision2D { gameObject = b.gameObject });
                        Send(b.gameObject, "OnCollisionStay2D", new Collision2D { gameObject = a.gameObject });
                    }
                }
            foreach (var (a, b) in triggers.Except(now))
            {
                Send(a.gameObject, "OnTriggerExit2D", b);
                Send(b.gameObject, "OnTriggerExit2D", a);
            }
            triggers = now;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
    }

    /// <summary>No scene files: a load only records the index and says which scene was asked for.</summary>
    public static class SceneManager
    {
        internal static int active;
        public static Scene GetActiveScene() => new Scene { buildIndex = active };

        public static void LoadScene(int sceneBuildIndex)
        {
            active = sceneBuildIndex;
            Debug.Log($"load scene {sceneBuildIndex}");
        }
    }
}

namespace TMPro
{
    public class TMP_Text : UnityEngine.Component
    {
        public string text = "";
    }
}
