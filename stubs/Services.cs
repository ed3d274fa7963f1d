// Stand-in of the Unity engine, not Unity itself: time, input, screen, scene loading, saved
// values, assets and the plain components that the scripts in src/ use. Nothing is drawn,
// simulated or played; the values are only kept.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime { get; internal set; }
        // The scaled time since the start, which WaitForSeconds counts.
        public static float time { get; internal set; }
    }

    public enum KeyCode { None = 0, Escape = 27 }

    public static class Input
    {
        public static Vector3 mousePosition;
        static readonly HashSet<object> down = new HashSet<object>(), up = new HashSet<object>();

        public static bool GetMouseButtonDown(int button) => down.Contains(button);
        public static bool GetMouseButtonUp(int button) => up.Contains(button);
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
        public static bool GetButtonDown(string buttonName) => down.Contains(buttonName);

        // The host's input: each answers true during the next frame.
        public static void Press(int button) => down.Add(button);
        public static void Release(int button) => up.Add(button);
        public static void PressKey(KeyCode key) => down.Add(key);
        public static void PressButton(string buttonName) => down.Add(buttonName);

        internal static void Clear()
        {
            down.Clear();
            up.Clear();
        }
    }

    public enum ScreenOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, AutoRotation }

    public static class Screen
    {
        public static int width = 800;
        public static bool autorotateToPortrait, autorotateToPortraitUpsideDown;
        public static ScreenOrientation orientation;
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }

        // The load happens at the end of the frame; a scene missing from Engine.Scenes is not loaded.
        public static void LoadLevel(int index)
        {
            if (index >= 0 && index < Engine.Scenes.Length) Engine.pendingLevel = index;
        }

        public static void LoadLevel(string name) => LoadLevel(Array.IndexOf(Engine.Scenes, name));

        public static void OpenURL(string url) => Engine.OpenedURL = url;
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values are kept in memory only and last no longer than the process, while Unity's
        /// PlayerPrefs are stored on the device. Only ints are held.
        /// </summary>
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key) => values.TryGetValue(key, out var value) ? value : 0;
        public static void SetInt(string key, int value) => values[key] = value;
        public static void DeleteAll() => values.Clear();
    }

    public static class Resources
    {
        internal static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

        public static Object Load(string path) => assets.TryGetValue(path, out var asset) ? asset : null;

        // The host's part: an asset under a name; a GameObject added here leaves the scene.
        public static void Add(string name, Object asset)
        {
            assets[name] = asset;
            if (asset is GameObject gameObject) Engine.scene.Remove(gameObject);
        }
    }

    public static class Physics2D
    {
        internal static readonly HashSet<(Collider2D, Collider2D)> ignored = new HashSet<(Collider2D, Collider2D)>();

        public static void IgnoreCollision(Collider2D collider1, Collider2D collider2, bool ignore = true)
        {
            if (ignore)
            {
                ignored.Add((collider1, collider2));
                ignored.Add((collider2, collider1));
            }
            else
            {
                ignored.Remove((collider1, collider2));
                ignored.Remove((collider2, collider1));
            }
        }

        internal static bool Ignoring(Collider2D collider1, Collider2D collider2) => ignored.Contains((collider1, collider2));
    }

    public class Collision2D
    {
        /// <summary>
        /// Only the other GameObject is filled in; Unity's Collision2D also carries the colliders,
        /// contact points and relative velocity.
        /// </summary>
        public GameObject gameObject { get; internal set; }
    }

    public class Collider2D : Behaviour { }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float gravityScale = 1;
    }

    public class Renderer : Component
    {
        /// <summary>
        /// A plain field, so reading it makes no copy, while Unity's Renderer.material makes its
        /// own copy of the material for that renderer.
        /// </summary>
        public Material material;
        public bool enabled = true;
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = new Color(1, 1, 1, 1);
    }

    public class Light : Behaviour
    {
        public Color color = new Color(1, 1, 1, 1);
    }

    public class ParticleSystem : Component
    {
        public Color startColor;
    }

    public class Camera : Behaviour
    {
        public Matrix4x4 projectionMatrix;
        public float nearClipPlane = 0.3f, farClipPlane = 1000;

        public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();
    }

    public class AudioSource : Behaviour
    {
        /// <summary>
        /// Plays and creates nothing, while Unity makes a temporary object with an AudioSource to
        /// play the clip.
        /// </summary>
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
    }

    public class AudioListener : Behaviour
    {
        public static bool pause;
    }

    public class Sprite : Object { }

    public class Material : Object { }

    public class AudioClip : Object { }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }
}
