// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.SceneManagement): only the
// members the game's scripts call, plus what the host needs to drive them. Engine.cs runs the frames.
// It is not Unity: no rendering, no physics engine, no audio; what a person would see or hear is
// printed as a line instead.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public override string ToString() => $"({x:0.###}, {y:0.###})";
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 one => new Vector3(1, 1, 1);
        public static Vector3 forward => new Vector3(0, 0, 1);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public override string ToString() => $"({x:0.###}, {y:0.###}, {z:0.###})";
    }

    public struct Quaternion
    {
        public static Quaternion identity => new Quaternion();
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color white => new Color(1, 1, 1, 1);
        public override string ToString() => $"RGBA({r:0.###}, {g:0.###}, {b:0.###}, {a:0.###})";
    }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
        public Vector3 GetPoint(float distance) => origin + direction * distance;
    }

    public struct RaycastHit
    {
        public Transform transform { get; internal set; }
    }

    public enum KeyCode { Escape }

    public class Object
    {
        public virtual string name { get; set; }
        internal bool destroyed;

        /// <summary>Marks the object destroyed; nothing here holds a material's memory.</summary>
        public static void Destroy(Object target) => target.destroyed = true;

        public static void DontDestroyOnLoad(Object target)
        {
            ((target as Component)?.gameObject ?? (GameObject)target).kept = true;
        }

        /// <summary>
        /// Unlike Unity, which copies every component, the copy here has only a Transform, so
        /// asking it for a script type gives null.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Component
        {
            GameObject source = original.gameObject;
            var copy = new GameObject(source.name + "(Clone)") { HasCollider = source.HasCollider };
            copy.transform.position = position;
            copy.transform.localScale = source.transform.localScale;
            return copy.GetComponent<T>();
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true, kept;
        internal readonly int order;
        /// <summary>Set by the host: the object's unit box collider (scaled with it).</summary>
        public bool HasCollider = true;

        public GameObject(string name)
        {
            this.name = name;
            order = Engine.Register(this);
            transform = AddComponent<Transform>();
            transform.position = Engine.PlaceOf(order);
        }

        public Transform transform { get; }
        public GameObject gameObject => this;
        public bool activeSelf => active;
        public bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// Only the first waking calls Awake; Unity also calls OnEnable and OnDisable here, which
        /// this stub never does.
        /// </summary>
        public void SetActive(bool value)
        {
            bool waking = value && !active;
            active = value;
            if (waking)
                foreach (var script in components.OfType<MonoBehaviour>().ToList())
                    Engine.Awake(script);
        }

        /// <summary>
        /// Unlike Unity, which gives null, a name no object has makes a new object here; an
        /// inactive one gives null, as in Unity.
        /// </summary>
        public static GameObject Find(string name) => Engine.Find(name);

        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

        internal Component GetComponent(Type type)
        {
            Component found = components.FirstOrDefault(type.IsInstanceOfType);
            // A missing script gives null as in Unity, but any other missing component is added
            // here, where Unity gives null.
            if (found != null || typeof(MonoBehaviour).IsAssignableFrom(type))
                return found;
            return Add((Component)Activator.CreateInstance(type));
        }

        public T AddComponent<T>() where T : Component, new() => (T)Add(new T());

        Component Add(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            component.Attached();
            if (component is MonoBehaviour script && active)
                Engine.Awake(script);
            return component;
        }

        /// <summary>Calls the method on each of the object's scripts that has it, as Unity's SendMessage.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var script in components.OfType<MonoBehaviour>().ToList())
                Engine.Call(script, methodName, value == null ? new object[0] : new[] { value });
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
        internal virtual void Attached() { }
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken, started;
        public void Invoke(string methodName, float time) => Engine.Invoke(this, methodName, time);
        public void StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
    }

    public class Transform : Component
    {
        public Vector3 position { get; set; }
        public Transform parent { get; set; }
        /// <summary>The stand-in keeps the hierarchy for activity alone (an object under an inactive parent is inactive): a local position is the position.</summary>
        public Vector3 localPosition { get => position; set => position = value; }
        public Vector3 localScale { get; set; } = Vector3.one;
    }

    public class Camera : Component
    {
        /// <summary>
        /// Fixed to a 1280 by 720 screen and a view 10 units high, unlike Unity, which uses the
        /// real screen and the camera's settings.
        /// </summary>
        const float HalfHeight = 5, Width = 1280, Height = 720, HalfWidth = HalfHeight * Width / Height;

        public static Camera main => Engine.FindActive("Main Camera")?.GetComponent<Camera>();

        public Vector3 ViewportToWorldPoint(Vector3 v) =>
            new Vector3(transform.position.x + (v.x - 0.5f) * 2 * HalfWidth, transform.position.y + (v.y - 0.5f) * 2 * HalfHeight, transform.position.z + v.z);

        public Vector3 ScreenToWorldPoint(Vector3 p) => ViewportToWorldPoint(new Vector3(p.x / Width, p.y / Height, p.z));

        public Ray ScreenPointToRay(Vector3 p)
        {
            Vector3 world = ScreenToWorldPoint(p);
            // Every ray runs straight along +z from the camera's depth, whatever the camera is set
            // to.
            return new Ray(new Vector3(world.x, world.y, transform.position.z), Vector3.forward);
        }

        /// <summary>For the host: the screen point over a world point.</summary>
        public Vector3 WorldToScreenPoint(Vector3 w) =>
            new Vector3(((w.x - transform.position.x) / (2 * HalfWidth) + 0.5f) * Width, ((w.y - transform.position.y) / (2 * HalfHeight) + 0.5f) * Height, w.z - transform.position.z);
    }

    public class Animation : Component
    {
        string playing;
        float playedAt = -1;

        public void Play() => Play("default");

        public void Play(string animation)
        {
            if (playing != animation || playedAt != Time.time)
                Engine.Print("animation: " + name + " " + animation);
            playing = animation;
            playedAt = Time.time;
        }

        public void Stop() => Engine.Print("animation stopped: " + name);
    }

    public class AudioClip : Object
    {
        /// <summary>
        /// Every clip lasts one second here, unlike Unity, where the length comes from the audio.
        /// </summary>
        public float length = 1;
    }

    public class AudioSource : Component
    {
        float startedAt = -1;
        bool playing;
        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public bool isPlaying => playing && (loop || Time.time < startedAt + clip.length);

        internal override void Attached() => clip = new AudioClip { name = name };

        public void Play()
        {
            if (startedAt != Time.time)
                Engine.Print("sound: " + name);
            startedAt = Time.time;
            playing = true;
        }

        /// <summary>Printed only where the source was playing: a silent one's stop is not heard.</summary>
        public void Stop()
        {
            if (isPlaying)
                Engine.Print("sound stopped: " + name);
            playing = false;
        }
    }

    public class Sprite : Object { }

    public class Material : Object
    {
        readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
        public Color color = Color.white;
        public Material() { }
        public Material(Material source) { color = source.color; }
        public void SetTextureOffset(string propertyName, Vector2 offset) => offsets[propertyName] = offset;
        public Vector2 GetTextureOffset(string propertyName) => offsets.TryGetValue(propertyName, out var offset) ? offset : new Vector2();
    }

    public class Renderer : Component
    {
        public Material sharedMaterial { get; set; } = new Material();
        /// <summary>
        /// Unlike Unity, which hands a renderer its own copy on first use, material here is the
        /// shared material itself.
        /// </summary>
        public Material material { get => sharedMaterial; set => sharedMaterial = value; }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
        internal override void Attached() => sprite = new Sprite { name = name };
    }

    public class TextMesh : Component
    {
        public string text { get; set; } = string.Empty;
    }

    public class ParticleSystem : Component
    {
        public void Play() => Engine.Print("particles: " + name);
    }

    public class Collision
    {
        public GameObject gameObject { get; internal set; }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Physics
    {
        /// <summary>Hits the front-most active box the ray enters (one holding its origin is passed by, as in Unity).</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            float best = float.MaxValue;
            GameObject hit = null;
            foreach (var go in Engine.Bodies())
            {
                float enter = Engine.Enter(go, ray);
                if (enter > 0 && enter <= maxDistance && (enter < best || enter == best && go.order > hit.order))
                {
                    best = enter;
                    hit = go;
                }
            }
            if (hit == null)
                return false;
            hitInfo.transform = hit.transform;
            return true;
        }
    }

    public static class Input
    {
        internal static bool down, up, escape;
        public static Vector3 mousePosition { get; internal set; }
        /// <summary>
        /// Only button 0 and Escape are ever reported; Unity reads every button and key.
        /// </summary>
        public static bool GetMouseButtonDown(int button) => button == 0 && down;
        public static bool GetMouseButtonUp(int button) => button == 0 && up;
        public static bool GetKeyUp(KeyCode key) => key == KeyCode.Escape && escape;
    }

    public static class Time
    {
        public static float time { get; internal set; }
    }

    public static class Random
    {
        internal static System.Random source = new System.Random();
        /// <summary>As Unity's: the top is excluded.</summary>
        public static int Range(int min, int max) => source.Next(min, max);
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Print("log: " + message);
    }

    public static class Screen
    {
        public static int sleepTimeout { get; set; }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Application
    {
        public static void LoadLevel(string name) => Engine.RequestScene(name);
        public static void OpenURL(string url) => Engine.Print("URL opened: " + url);
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();
        /// <summary>The file Save writes and the next start reads back.</summary>
        public static string Path { get; private set; }

        public static void Load(string path)
        {
            Path = path;
            values.Clear();
            if (System.IO.File.Exists(path))
                foreach (var line in System.IO.File.ReadAllLines(path))
                {
                    int cut = line.LastIndexOf('=');
                    values[line.Substring(0, cut)] = int.Parse(line.Substring(cut + 1));
                }
        }

        public static bool HasKey(string key) => values.ContainsKey(key);
        public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out int value) ? value : defaultValue;
        public static void SetInt(string key, int value) => values[key] = value;
        public static void Save() => System.IO.File.WriteAllLines(Path, values.Select(pair => pair.Key + "=" + pair.Value));
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Engine.RequestScene(sceneName);
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text { get; set; } = string.Empty;
    }
}
