// Stand-in for the Unity engine (namespace UnityEngine): the types and members the game's scripts
// call, doing the engine's part of each job: objects and components, the Awake/OnEnable/Start/Update
// lifecycle, coroutines, Invoke, SendMessage, time and PlayerPrefs. Engine holds the host's hooks.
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

        public static implicit operator bool(Object o)
        {
            // Only a null reference gives false here; Unity's operator also gives false for a
            // destroyed object, so a destroyed GameObject still tests true in this stub.
            return !(o is null);
        }

        /// <summary>
        /// Makes a new empty object named after the original with "(Clone)" added; unlike Unity, no
        /// components or children of the original are copied.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject clone = new GameObject(original.name + "(Clone)");
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            return clone;
        }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> all = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        internal bool destroyed;
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            all.Add(this);
        }

        public GameObject gameObject => this;

        public bool activeInHierarchy =>
            !destroyed && activeSelf && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            activeSelf = value;
            if (!was && activeInHierarchy)
                Engine.Enable(this);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        Component AddComponent(Type type)
        {
            foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (!components.Any(required.type.IsInstanceOfType))
                    AddComponent(required.type);
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            if (activeInHierarchy && component is MonoBehaviour behaviour)
                Engine.Wake(behaviour);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        // Itself, then the children that are switched on themselves.
        public T GetComponentInChildren<T>()
        {
            T found = GetComponent<T>();
            foreach (Transform child in transform.children)
                if (found == null && child.gameObject.activeSelf)
                    found = child.gameObject.GetComponentInChildren<T>();
            return found;
        }

        public static GameObject Find(string name)
        {
            return all.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return all.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
        }

        public void SendMessage(string methodName, object value = null)
        {
            // A method name that none of the scripts has is skipped silently here, whereas Unity
            // by default logs an error when a message finds no receiver.
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
                behaviour.Call(methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public T GetComponentInChildren<T>()
        {
            return gameObject.GetComponentInChildren<T>();
        }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public void StartCoroutine(string methodName)
        {
            Engine.StartCoroutine(this, (IEnumerator)Call(methodName), methodName);
        }

        public void StopCoroutine(string methodName)
        {
            Engine.StopCoroutine(this, methodName);
        }

        public void StartCoroutine(IEnumerator routine)
        {
            Engine.StartCoroutine(this, routine);
        }

        public void Invoke(string methodName, float time)
        {
            Engine.Invoke(this, methodName, time);
        }

        public static void print(object message)
        {
            Console.WriteLine(message);
        }

        // Calls a method by name, private or not, as the engine calls its messages.
        internal object Call(string methodName, object value = null)
        {
            MethodInfo method = GetType().GetMethod(methodName,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null)
                return null;
            object[] args = method.GetParameters().Length == 0 ? null : new[] { value };
            return method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }

    // The host's hooks, not Unity API: scene builders and the frame loop.
    public static class Engine
    {
        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public string method;
            public float wait;
            public int frame;
        }

        const float Epsilon = 1e-4f;
        internal static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<Routine> invokes = new List<Routine>();
        static int frameCount;

        public static void RegisterScene(string name, Action build)
        {
            scenes[name] = build;
        }

        // Runs frames of a tenth of a second for the given unscaled time.
        public static void Run(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / 0.1f); i++)
                Frame(0.1f);
        }

        // One frame: Start where due, Update, then coroutines and Invokes in scaled time.
        public static void Frame(float frameLength)
        {
            frameCount++;
            Time.deltaTime = frameLength * Time.timeScale;
            List<MonoBehaviour> live = GameObject.all.Where(g => g.activeInHierarchy)
                .SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour behaviour in live)
                if (!behaviour.started && Runs(behaviour))
                {
                    behaviour.started = true;
                    behaviour.Call("Start");
                }
            foreach (MonoBehaviour behaviour in live)
                if (Runs(behaviour))
                    behaviour.Call("Update");
            foreach (Routine routine in routines.ToList())
                if (!routine.owner.gameObject.activeInHierarchy)
                    routines.Remove(routine);
                else if (routine.frame != frameCount && Due(routine))
                    Advance(routine);
            foreach (Routine invoke in invokes.ToList())
                if (invoke.owner.gameObject.destroyed)
                    invokes.Remove(invoke);
                else if (Due(invoke) && invokes.Remove(invoke))
                    invoke.owner.Call(invoke.method);
        }

        static bool Runs(MonoBehaviour behaviour)
        {
            return behaviour.enabled && behaviour.gameObject.activeInHierarchy;
        }

        static bool Due(Routine routine)
        {
            routine.wait -= Time.deltaTime;
            return routine.wait <= Epsilon;
        }

        static void Advance(Routine routine)
        {
            if (!routine.body.MoveNext())
            {
                routines.Remove(routine);
                return;
            }
            WaitForSeconds delay = routine.body.Current as WaitForSeconds;
            // Any yielded value other than WaitForSeconds resumes on the next frame, so a yielded
            // nested IEnumerator is not run and waited for as Unity does.
            routine.wait = delay == null ? 0 : delay.seconds;
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body, string method = null)
        {
            Routine routine = new Routine { owner = owner, body = body, method = method, frame = frameCount };
            routines.Add(routine);
            Advance(routine);
        }

        // Ends the coroutines the owner started by that method's name.
        internal static void StopCoroutine(MonoBehaviour owner, string method)
        {
            routines.RemoveAll(r => r.owner == owner && r.method == method);
        }

        internal static void Invoke(MonoBehaviour owner, string method, float time)
        {
            invokes.Add(new Routine { owner = owner, method = method, wait = time });
        }

        // Awake and OnEnable for an object just switched on, and for its children that are on.
        internal static void Enable(GameObject gameObject)
        {
            foreach (MonoBehaviour behaviour in gameObject.components.OfType<MonoBehaviour>().ToList())
                Wake(behaviour);
            foreach (Transform child in gameObject.transform.children.ToList())
                if (child.gameObject.activeSelf)
                    Enable(child.gameObject);
        }

        internal static void Wake(MonoBehaviour behaviour)
        {
            if (!behaviour.awoken)
            {
                behaviour.awoken = true;
                behaviour.Call("Awake");
            }
            if (behaviour.enabled)
                behaviour.Call("OnEnable");
        }

        internal static void DestroyAll()
        {
            foreach (GameObject gameObject in GameObject.all)
                gameObject.destroyed = true;
            GameObject.all.Clear();
            routines.Clear();
            invokes.Clear();
        }
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Time
    {
        public static float deltaTime;
        public static float timeScale = 1;
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            return ints.TryGetValue(key, out int value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            // Values live only in memory for this run and only ints are kept; Unity writes
            // PlayerPrefs to disk so they outlast the program.
            ints[key] = value;
        }

        public static void DeleteAll()
        {
            ints.Clear();
        }
    }
}
