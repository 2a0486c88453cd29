// Stand-in for the Unity engine's player loop: frames (Awake, Start, Update, Invoke, coroutines),
// box collisions, scene loads and the input a host gives. Not Unity; the host drives it. An object
// that a load removes is gone from the scene, but what a script still holds of it keeps working.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        const float FrameTime = 1f / 30;

        class Invocation { public MonoBehaviour owner; public string method; public float at; }
        class Routine { public MonoBehaviour owner; public IEnumerator steps; public int frame; public float at; }

        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Invocation> invocations = new List<Invocation>();
        static readonly List<Routine> routines = new List<Routine>();
        static HashSet<(GameObject, GameObject)> touching = new HashSet<(GameObject, GameObject)>();
        static int made, frame;
        static string requestedScene;
        static DateTime lastFrame;

        /// <summary>Every printed line: what a person would see or hear.</summary>
        public static readonly List<string> Lines = new List<string>();
        /// <summary>Set up for each scene name; a name with none loads an empty scene.</summary>
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
        /// <summary>Print each line to the console as it comes.</summary>
        public static bool Echo;
        /// <summary>Run frames no faster than 30 a second of real time, as a phone does.</summary>
        public static bool RealTime;
        /// <summary>The game has closed.</summary>
        public static bool Closed;

        public static void Print(string line)
        {
            Lines.Add(line);
            if (Echo)
                Console.WriteLine(line);
        }

        /// <summary>Starts anew: no objects, time 0, PlayerPrefs read from the file, the phone's side as on a new phone.</summary>
        public static void Reset(string playerPrefsPath)
        {
            objects.Clear();
            invocations.Clear();
            routines.Clear();
            touching.Clear();
            Lines.Clear();
            made = frame = 0;
            requestedScene = null;
            Closed = false;
            Time.time = 0;
            Input.down = Input.up = Input.escape = false;
            PlayerPrefs.Load(playerPrefsPath);
            Android.PhoneActivity.Current = new Android.PhoneActivity();
        }

        internal static int Register(GameObject go)
        {
            objects.Add(go);
            return made++;
        }

        /// <summary>Each object the stand-in makes stands at its own place, far from the view and from every other.</summary>
        internal static Vector3 PlaceOf(int order) => new Vector3(-100 + 4 * (order % 50), -20 - 4 * (order / 50), 0);

        internal static GameObject FindActive(string name) => objects.FirstOrDefault(o => o.activeInHierarchy && o.name == name);

        /// <summary>The object of that name, active or not, for the host.</summary>
        public static GameObject FindAny(string name) => FindActive(name) ?? objects.FirstOrDefault(o => o.name == name);

        internal static GameObject Find(string name)
        {
            if (FindAny(name) is GameObject found)
                return found.activeInHierarchy ? found : null;
            return new GameObject(name);
        }

        internal static List<GameObject> Bodies() => objects.Where(o => o.activeInHierarchy && o.HasCollider).ToList();

        /// <summary>The distance at which the ray enters the object's box, or not above 0 where it misses or starts inside.</summary>
        internal static float Enter(GameObject go, Ray ray)
        {
            float enter = float.MinValue, exit = float.MaxValue;
            Vector3 c = go.transform.position, s = go.transform.localScale;
            float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
            float[] lo = { c.x - s.x / 2, c.y - s.y / 2, c.z - s.z / 2 }, hi = { c.x + s.x / 2, c.y + s.y / 2, c.z + s.z / 2 };
            for (int i = 0; i < 3; i++)
            {
                if (d[i] == 0)
                {
                    if (o[i] < lo[i] || o[i] > hi[i])
                        return -1;
                    continue;
                }
                float a = (lo[i] - o[i]) / d[i], b = (hi[i] - o[i]) / d[i];
                enter = Math.Max(enter, Math.Min(a, b));
                exit = Math.Min(exit, Math.Max(a, b));
            }
            return enter <= exit ? enter : -1;
        }

        static bool Overlap(GameObject a, GameObject b)
        {
            Vector3 p = a.transform.position - b.transform.position, s = (a.transform.localScale + b.transform.localScale) * 0.5f;
            return Math.Abs(p.x) < Math.Abs(s.x) && Math.Abs(p.y) < Math.Abs(s.y) && Math.Abs(p.z) < Math.Abs(s.z);
        }

        internal static void Awake(MonoBehaviour script)
        {
            if (script.awoken)
                return;
            script.awoken = true;
            Call(script, "Awake");
        }

        /// <summary>Calls a Unity message by name, private ones included; an exception is printed, as Unity logs it.</summary>
        public static void Call(MonoBehaviour script, string method, params object[] args)
        {
            MethodInfo info = script.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .FirstOrDefault(m => m.Name == method && m.GetParameters().Length == args.Length);
            if (info == null)
                return;
            try
            {
                info.Invoke(script, args);
            }
            catch (TargetInvocationException e)
            {
                Print("exception: " + e.InnerException);
            }
        }

        internal static void Invoke(MonoBehaviour owner, string method, float delay) =>
            invocations.Add(new Invocation { owner = owner, method = method, at = Time.time + delay });

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator steps) => Step(new Routine { owner = owner, steps = steps });

        static void Step(Routine routine)
        {
            routines.Remove(routine);
            if (!routine.steps.MoveNext())
                return;
            routine.frame = frame + 1;
            routine.at = routine.steps.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0;
            routines.Add(routine);
        }

        internal static void RequestScene(string name) => requestedScene = requestedScene ?? name;

        /// <summary>Every object not kept by DontDestroyOnLoad leaves; then the scene's set-up runs.</summary>
        public static void LoadScene(string name)
        {
            foreach (var go in objects.Where(o => !o.kept))
                go.destroyed = true;
            objects.RemoveAll(o => o.destroyed);
            invocations.RemoveAll(i => i.owner.gameObject.destroyed);
            routines.RemoveAll(r => r.owner.gameObject.destroyed);
            Print("scene loaded: " + name);
            if (Scenes.TryGetValue(name, out Action setUp))
                setUp();
        }

        static bool Alive(MonoBehaviour script) => script.gameObject.activeInHierarchy;

        public static void Frame()
        {
            if (RealTime)
            {
                TimeSpan left = lastFrame.AddSeconds(FrameTime) - DateTime.Now;
                if (left > TimeSpan.Zero)
                    System.Threading.Thread.Sleep(left);
                lastFrame = DateTime.Now;
            }
            frame++;
            Time.time += FrameTime;
            var scripts = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (var script in scripts.Where(s => !s.started))
                if (Alive(script))
                {
                    script.started = true;
                    Call(script, "Start");
                }
            foreach (var script in scripts.Where(Alive))
                Call(script, "Update");
            foreach (var due in invocations.Where(i => i.at <= Time.time + 0.0001f).ToList())
            {
                invocations.Remove(due);
                if (!due.owner.gameObject.destroyed)
                    Call(due.owner, due.method);
            }
            foreach (var routine in routines.ToList())
            {
                if (!Alive(routine.owner))
                    routines.Remove(routine);
                else if (routine.frame <= frame && routine.at <= Time.time + 0.0001f)
                    Step(routine);
            }
            Collide();
            Input.down = Input.up = Input.escape = false;
            if (requestedScene != null)
            {
                string name = requestedScene;
                requestedScene = null;
                LoadScene(name);
            }
        }

        public static void Frames(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / FrameTime) && !Closed; i++)
                Frame();
        }

        static void Collide()
        {
            var bodies = Bodies();
            var now = new HashSet<(GameObject, GameObject)>();
            foreach (var a in bodies.Where(o => o.components.OfType<MonoBehaviour>().Any()))
                foreach (var b in bodies)
                    if (a != b && Overlap(a, b))
                        now.Add(a.order < b.order ? (a, b) : (b, a));
            foreach (var pair in now.Except(touching))
                Touch(pair, "OnCollisionEnter");
            foreach (var pair in touching.Except(now))
                if (pair.Item1.activeInHierarchy && pair.Item2.activeInHierarchy)
                    Touch(pair, "OnCollisionExit");
            touching = now;
        }

        static void Touch((GameObject a, GameObject b) pair, string message)
        {
            pair.a.SendMessage(message, new Collision { gameObject = pair.b });
            pair.b.SendMessage(message, new Collision { gameObject = pair.a });
        }

        /// <summary>The player's input for the next frame (screen points, as Input.mousePosition).</summary>
        public static void Press(Vector3 point) { Input.mousePosition = point; Input.down = true; }
        public static void Move(Vector3 point) => Input.mousePosition = point;
        public static void Release(Vector3 point) { Input.mousePosition = point; Input.up = true; }
        public static void BackKey() => Input.escape = true;
    }
}
