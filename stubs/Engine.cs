// Stand-in of the Unity engine, not Unity itself: the objects, components and messages that the
// scripts in src/ use, run frame by frame as Unity's player loop runs them. No rendering, no
// physics simulation, no sound. Engine is the host's part (what a loaded scene and the player
// loop do) and is no Unity API.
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

        public static implicit operator bool(Object o) => o is not null && !o.destroyed;

        // Copies a GameObject with its components and their field values into the scene.
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var source = (GameObject)original;
            var copy = new GameObject(source.name + "(Clone)") { tag = source.tag, active = source.active };
            copy.transform.position = position;
            copy.transform.localScale = source.transform.localScale;
            foreach (var component in source.components.Skip(1))
            {
                var clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                if (clone is MonoBehaviour behaviour) behaviour.started = false;
                copy.components.Add(clone);
            }
            // Awake runs here, as in AddComponent, even on an inactive object, whereas Unity waits
            // until the object is activated.
            foreach (var component in copy.components) Engine.Send(component, "Awake");
            return copy;
        }

        /// <summary>
        /// A component passed here is ignored, while Unity destroys a component on its own.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject gameObject) Engine.destroying.Add(gameObject);
        }

        public static void DontDestroyOnLoad(Object target) => Engine.kept.Add((GameObject)target);

        public static T FindObjectOfType<T>() where T : Component =>
            Engine.Live().SelectMany(o => o.components).OfType<T>().FirstOrDefault();
    }

    public class GameObject : Object
    {
        /// <summary>
        /// Any string is taken as a tag, while Unity throws for a tag not defined in the project.
        /// </summary>
        public string tag = "Untagged";
        internal bool active = true;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name = "New Game Object")
        {
            this.name = name;
            components.Add(new Transform { gameObject = this });
            Engine.scene.Add(this);
        }

        public Transform transform => (Transform)components[0];
        public GameObject gameObject => this;
        public bool activeSelf => active;

        /// <summary>
        /// No OnEnable or OnDisable is sent, unlike Unity.
        /// </summary>
        public void SetActive(bool value) => active = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            Engine.Send(component, "Awake");
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public static GameObject FindGameObjectWithTag(string tag) => Engine.Live().FirstOrDefault(o => o.tag == tag);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public Camera camera => GetComponent<Camera>();

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Vector3 eulerAngles;

        // Moves in world axes: the stand-in keeps no rotation matrix.
        public void Translate(Vector3 translation) => position += translation;
        /// <summary>
        /// Angles only add up and can pass 360, while Unity reads eulerAngles back within 0 to 360.
        /// </summary>
        public void Rotate(Vector3 eulers) => eulerAngles += eulers;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public static class Engine
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly HashSet<GameObject> kept = new HashSet<GameObject>(), destroying = new HashSet<GameObject>();
        static readonly List<Routine> routines = new List<Routine>();
        internal static int pendingLevel = -1;
        static int frame;

        // The scene names in build order, as the build settings list them.
        public static string[] Scenes = new string[0];
        public static string LoadedScene => Application.loadedLevel < Scenes.Length ? Scenes[Application.loadedLevel] : null;
        // The objects of the loaded scene, for the host to look at.
        public static IReadOnlyList<GameObject> Objects => scene;
        // The last address that Application.OpenURL was given.
        public static string OpenedURL;

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public float resumeAt;
            public int frame;
        }

        internal static IEnumerable<GameObject> Live() => scene.Where(o => o.active);

        // Calls a script's message by name, whatever its access, as Unity does.
        internal static void Send(Component target, string message, params object[] args)
        {
            var method = target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (target is MonoBehaviour && method != null && method.GetParameters().Length == args.Length)
                method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            var routine = new Routine { owner = owner, body = body };
            routines.Add(routine);
            Step(routine);
        }

        static void Step(Routine routine)
        {
            routine.frame = frame;
            // A coroutine ends only when its object is destroyed; Unity also stops it when the
            // object is deactivated.
            if (routine.owner.gameObject.destroyed || !routine.body.MoveNext())
                routines.Remove(routine);
            else
                routine.resumeAt = routine.body.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0;
        }

        // One frame of the player loop: pending Starts, Updates, coroutines, then the end of the frame.
        public static void Frame(float seconds)
        {
            frame++;
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            var behaviours = Live().SelectMany(o => o.components).OfType<MonoBehaviour>().Where(b => b.enabled).ToList();
            foreach (var behaviour in behaviours.Where(b => !b.started))
            {
                behaviour.started = true;
                Send(behaviour, "Start");
            }
            foreach (var behaviour in behaviours.Where(b => b.enabled && b.gameObject.active && !b.gameObject.destroyed))
                Send(behaviour, "Update");
            foreach (var routine in routines.ToList().Where(r => r.frame < frame && Time.time >= r.resumeAt))
                Step(routine);

            foreach (var gameObject in destroying) Remove(gameObject);
            destroying.Clear();
            if (pendingLevel >= 0)
            {
                // The loaded scene brings no objects of its own and only kept ones remain, where
                // Unity would build that scene's content.
                foreach (var gameObject in scene.Where(o => !kept.Contains(o)).ToList()) Remove(gameObject);
                Application.loadedLevel = pendingLevel;
                pendingLevel = -1;
            }
            Input.Clear();
        }

        static void Remove(GameObject gameObject)
        {
            gameObject.destroyed = true;
            gameObject.components.ForEach(c => c.destroyed = true);
            scene.Remove(gameObject);
            kept.Remove(gameObject);
        }

        // OnCollisionEnter2D on both sides, unless their colliders ignore each other.
        public static void Collide(GameObject a, GameObject b) =>
            Contact(a, b, "OnCollisionEnter2D", other => new Collision2D { gameObject = other });

        // OnTriggerEnter2D on both sides, each with the other's collider.
        public static void Trigger(GameObject a, GameObject b) =>
            Contact(a, b, "OnTriggerEnter2D", other => other.GetComponent<Collider2D>());

        static void Contact(GameObject a, GameObject b, string message, Func<GameObject, object> with)
        {
            if (Physics2D.Ignoring(a.GetComponent<Collider2D>(), b.GetComponent<Collider2D>())) return;
            foreach (var component in a.components.ToList()) Send(component, message, with(b));
            foreach (var component in b.components.ToList()) Send(component, message, with(a));
        }

        // An empty scene, no saved values, and time, input and services as at the start.
        public static void Reset()
        {
            scene.ToList().ForEach(Remove);
            destroying.Clear();
            routines.Clear();
            pendingLevel = -1;
            Scenes = new string[0];
            OpenedURL = null;
            Application.loadedLevel = 0;
            Time.timeScale = 1;
            Time.time = Time.deltaTime = 0;
            Input.Clear();
            Input.mousePosition = default;
            Screen.width = 800;
            Screen.autorotateToPortrait = Screen.autorotateToPortraitUpsideDown = false;
            Screen.orientation = ScreenOrientation.Unknown;
            PlayerPrefs.DeleteAll();
            Resources.assets.Clear();
            Physics2D.ignored.Clear();
            AudioListener.pause = false;
            Random.generator = new System.Random(0);
            Advertisements.Advertisement.Reset();
            Cloud.Analytics.UnityAnalytics.Reset();
        }
    }
}
