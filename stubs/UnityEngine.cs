// Stand-in for the Unity engine (namespace UnityEngine), not the engine itself: only the members that
// src/ and the example call. Objects, components, messages and coroutines, and the Engine class that
// plays the player loop in fixed 0.02 s frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static implicit operator bool(Object exists) => (object)exists != null && !exists.destroyed;

        public static Object Instantiate(Object original)
        {
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            GameObject copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
            copy.components.Clear();
            foreach (Component component in source.components)
            {
                // Components are copied field by field, so references the copy holds still point
                // at the original's objects, while Unity remaps references inside the copied
                // object to the clone.
                Component clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                if (clone is MonoBehaviour behaviour) behaviour.started = false;
                copy.components.Add(clone);
            }
            foreach (Component clone in copy.components) Engine.Send(clone, "Awake", null);
            return original is GameObject ? copy : copy.components[source.components.IndexOf((Component)original)];
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            Object copy = Instantiate(original);
            Transform transform = (copy as GameObject ?? ((Component)copy).gameObject).transform;
            transform.position = position;
            transform.rotation = rotation;
            return copy;
        }

        public static void Destroy(Object obj, float t = 0f) => Engine.destroys.Add((obj, Engine.time + t));
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        private bool isActive = true;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        /// <summary>Deactivating stops the coroutines of the object's behaviours.</summary>
        public bool active
        {
            get => isActive;
            set
            {
                isActive = value;
                if (!value) Engine.coroutines.RemoveAll(routine => routine.owner.gameObject == this);
            }
        }

        public GameObject gameObject => this;
        public Transform transform => GetComponent<Transform>();
        public Collider collider => GetComponent<Collider>();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            // Awake is sent even when the object is inactive, while Unity defers it until the
            // object is first activated.
            Engine.Send(component, "Awake", null);
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
        public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type);

        public void SendMessage(string methodName, object value = null)
        {
            // A message with no handler is silently ignored here, while Unity's default
            // SendMessage logs an error when there is no receiver.
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList()) Engine.Send(behaviour, methodName, value);
        }

        public static GameObject Find(string name) => Engine.Live.FirstOrDefault(o => o.name == name);
        public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();
        /// <summary>
        /// An unknown tag gives an empty array here, while Unity throws for a tag that is not
        /// defined.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.Live.Where(o => o.tag == tag).ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public Animation animation => gameObject.GetComponent<Animation>();
        public AudioSource audio => gameObject.GetComponent<AudioSource>();
        public Rigidbody rigidbody => gameObject.GetComponent<Rigidbody>();
        public Light light => gameObject.GetComponent<Light>();
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
        public Component GetComponent(string type) => gameObject.GetComponent(type);
        public void SendMessage(string methodName, object value = null) => gameObject.SendMessage(methodName, value);
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// Switching enabled sends no OnEnable or OnDisable, unlike Unity.
        /// </summary>
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        /// <summary>Runs the routine at once up to its first yield; the Engine resumes it when due.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Engine.Routine running = new Engine.Routine { owner = this, body = routine };
            Engine.coroutines.Add(running);
            Engine.Step(running);
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        public Vector3 forward => new Vector3(2f * (rotation.x * rotation.z + rotation.w * rotation.y),
            2f * (rotation.y * rotation.z - rotation.w * rotation.x), 1f - 2f * (rotation.x * rotation.x + rotation.y * rotation.y));
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>The player loop: the example builds a scene, then runs frames with the touches of each.</summary>
    public static class Engine
    {
        public const float frame = 0.02f;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Routine> coroutines = new List<Routine>();
        internal static readonly List<(Object target, double due)> destroys = new List<(Object, double)>();
        internal static readonly List<string> labels = new List<string>();
        internal static double time;
        internal static Touch[] touches = new Touch[0];
        private static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public double due;
        }

        internal static IEnumerable<GameObject> Live => objects.Where(o => o.active);

        /// <summary>Ends the scene: every object, coroutine and pending destroy is dropped.</summary>
        public static void Reset()
        {
            objects.Clear();
            coroutines.Clear();
            destroys.Clear();
            labels.Clear();
            time = 0;
            touches = new Touch[0];
            Application.loadedLevelName = null;
        }

        public static void Frame(params Touch[] input)
        {
            time += frame;
            touches = input;
            Each("Start", starting: true);
            // Exactly one FixedUpdate runs per frame, while Unity runs as many fixed steps as the
            // elapsed time calls for.
            Each("FixedUpdate");
            Each("Update");
            foreach (Routine routine in coroutines.Where(r => r.due <= time + 1e-6).ToList())
                if (coroutines.Contains(routine)) Step(routine);
            labels.Clear();
            Each("OnGUI");
            foreach (var pending in destroys.Where(d => d.due <= time + 1e-6).ToList())
            {
                destroys.Remove(pending);
                Remove(pending.target);
            }
        }

        /// <summary>Calls the method on every enabled behaviour of an active object: Start on those not yet
        /// started, the others on those that are.</summary>
        private static void Each(string method, bool starting = false)
        {
            foreach (GameObject owner in objects.ToList())
                foreach (MonoBehaviour behaviour in owner.components.OfType<MonoBehaviour>().ToList())
                    if (owner.active && !owner.destroyed && behaviour.enabled && behaviour.started != starting)
                    {
                        behaviour.started = true;
                        Send(behaviour, method, null);
                    }
        }

        internal static void Step(Routine routine)
        {
            if (!routine.body.MoveNext()) coroutines.Remove(routine);
            else routine.due = time + ((routine.body.Current as WaitForSeconds)?.seconds ?? 0f);
        }

        /// <summary>Calls the method, public or not, with the value where it takes one; an IEnumerator it returns runs as a coroutine.</summary>
        internal static void Send(Component target, string name, object value)
        {
            var key = (target.GetType(), name);
            if (!methods.TryGetValue(key, out MethodInfo method))
                methods[key] = method = key.Item1.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null) return;
            object result = method.Invoke(target, method.GetParameters().Length == 1 ? new[] { value } : null);
            if (result is IEnumerator routine) ((MonoBehaviour)target).StartCoroutine(routine);
        }

        private static void Remove(Object target)
        {
            target.destroyed = true;
            if (target is GameObject gone)
            {
                gone.active = false;
                objects.Remove(gone);
            }
            else if (target is Component component) component.gameObject.components.Remove(component);
        }
    }
}
