// Stand-in for the Unity player's main loop, with the host's driver of it: the example and the
// tests register scene builders, load the first level, run frames, feed clicks, keys and tilt,
// and read what the last frame drew. It is not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>A GUI button or box drawn in the last frame; rect in pixels from the top-left.</summary>
    public record Drawing(string kind, string label, Rect rect);

    public static class Host
    {
        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public int frame;
            public double until;
        }

        const BindingFlags Messages = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>(), added = new List<MonoBehaviour>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly HashSet<(GameObject, BoxCollider)> inside = new HashSet<(GameObject, BoxCollider)>();
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static readonly List<Drawing> drawn = new List<Drawing>();
        internal static string pendingLevel;
        internal static KeyCode? key;
        static Vector2? click;
        static int frame;
        static double time;

        public static IReadOnlyList<Drawing> Drawn => drawn;
        public static IEnumerable<GameObject> Objects => objects;
        public static bool Quitted { get; internal set; }

        public static void Register(string level, Action build) => builders[level] = build;

        /// <summary>Starts a new run: objects, preferences, time, input and GUI state are cleared, then the level is built.</summary>
        public static void Load(string level)
        {
            if (!builders.ContainsKey(level)) throw new ArgumentException("no scene named " + level);
            foreach (GameObject gameObject in objects.ToArray()) Destroy(gameObject);
            inside.Clear();
            drawn.Clear();
            PlayerPrefs.values.Clear();
            Time.timeScale = 1;
            time = 0;
            Input.acceleration = default;
            key = null;
            click = null;
            Quitted = false;
            GUI.backgroundColor = Color.white;
            GUI.skin = new GUISkin();
            LoadLevel(level);
        }

        /// <summary>A click in the next frame, at fractions of the screen from the top-left.</summary>
        public static void Click(float x, float y) => click = new Vector2(x * Screen.width, y * Screen.height);

        /// <summary>A key pressed in the next frame.</summary>
        public static void Key(KeyCode pressed) => key = pressed;

        public static void Tilt(float x) => Input.acceleration = new Vector3(x, 0, 0);

        public static void Frame(float step)
        {
            frame++;
            if (pendingLevel != null) LoadLevel(pendingLevel);
            MonoBehaviour[] fresh = added.ToArray();
            added.Clear();
            // Unity calls Awake as soon as a component is added, but this stub holds Awake, Main
            // and Start for every new script until the next Frame. It then sends each message to
            // all of them before moving on to the next message.
            foreach (string message in new[] { "Awake", "Main", "Start" })
                foreach (MonoBehaviour script in fresh) Send(script, message);

            Time.deltaTime = step * Time.timeScale;
            time += Time.deltaTime;
            Time.timeSinceLevelLoad += Time.deltaTime;

            foreach (MonoBehaviour script in scripts.ToArray()) Send(script, "Update");
            foreach (Routine routine in routines.ToArray())
                if (!routine.owner.gameObject.destroyed && frame > routine.frame && time + 1e-6 >= routine.until && !Step(routine))
                    routines.Remove(routine);
            Collide();

            drawn.Clear();
            foreach (MonoBehaviour script in scripts.OrderBy(s => s.depth).ToArray())
            {
                GUI.depth = 0;
                // Unity may call OnGUI several times a frame, once for each GUI event, whereas
                // this stub calls it once, after Update, the coroutines and the collisions.
                Send(script, "OnGUI");
                script.depth = GUI.depth;
            }
            key = null;
            click = null;
        }

        static void LoadLevel(string level)
        {
            pendingLevel = null;
            foreach (GameObject gameObject in objects.ToArray())
                if (!gameObject.kept) Destroy(gameObject);
            Application.loadedLevelName = level;
            Time.timeSinceLevelLoad = 0;
            Console.WriteLine("level " + level);
            builders[level]();
        }

        internal static void Added(MonoBehaviour script)
        {
            scripts.Add(script);
            added.Add(script);
        }

        internal static void Destroy(GameObject gameObject)
        {
            if (gameObject == null || gameObject.destroyed) return;
            gameObject.destroyed = true;
            objects.Remove(gameObject);
            scripts.RemoveAll(s => s.gameObject == gameObject);
            added.RemoveAll(s => s.gameObject == gameObject);
            routines.RemoveAll(r => r.owner.gameObject == gameObject);
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            Routine routine = new Routine { owner = owner, body = body };
            if (Step(routine)) routines.Add(routine);
        }

        /// <summary>Runs the routine to its next yield and notes when it is due again; false once it ends.</summary>
        static bool Step(Routine routine)
        {
            if (!routine.body.MoveNext()) return false;
            routine.frame = frame;
            routine.until = routine.body.Current is WaitForSeconds wait ? time + wait.seconds : 0;
            return true;
        }

        static void Send(MonoBehaviour script, string message, params object[] arguments)
        {
            if (script.gameObject.destroyed) return;
            MethodInfo method = script.GetType().GetMethod(message, Messages, null, Array.ConvertAll(arguments, a => a.GetType()), null);
            if (method == null) return;
            object result = method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, arguments, null);
            if (result is IEnumerator body) StartCoroutine(script, body);
        }

        /// <summary>A script's object whose position has entered another object's box since the last check collides with it.</summary>
        static void Collide()
        {
            // Unity raises OnCollisionEnter from physics contacts, which need a Rigidbody. This
            // stub instead tests only the position point of each object carrying a script against
            // every box, counts an edge as inside, and sends the message once for each entry.
            BoxCollider[] boxes = objects.SelectMany(o => o.components.OfType<BoxCollider>()).ToArray();
            foreach (GameObject mover in objects.Where(o => o.components.Any(c => c is MonoBehaviour)).ToArray())
                foreach (BoxCollider box in boxes)
                {
                    if (box.gameObject == mover || !Contains(box, mover.transform.position))
                    {
                        inside.Remove((mover, box));
                        continue;
                    }
                    if (!inside.Add((mover, box))) continue;
                    Collision collision = new Collision { gameObject = box.gameObject };
                    foreach (MonoBehaviour script in mover.components.OfType<MonoBehaviour>().ToArray())
                        Send(script, "OnCollisionEnter", collision);
                }
        }

        static bool Contains(BoxCollider box, Vector3 point)
        {
            Vector3 centre = box.gameObject.transform.position;
            return Math.Abs(point.x - centre.x) <= box.size.x / 2 && Math.Abs(point.y - centre.y) <= box.size.y / 2
                && Math.Abs(point.z - centre.z) <= box.size.z / 2;
        }

        internal static bool Draw(string kind, string label, Rect rect, bool button)
        {
            drawn.Add(new Drawing(kind, label, rect));
            if (!button || click is not Vector2 at || at.x < rect.x || at.x >= rect.x + rect.width || at.y < rect.y || at.y >= rect.y + rect.height)
                return false;
            click = null;
            return true;
        }
    }
}
