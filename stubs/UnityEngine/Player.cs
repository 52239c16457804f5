// The host's part, which Unity's player does: runs frames (Start, mouse, FixedUpdate, Update,
// triggers, Invokes, coroutines, destroys, level loads), drives the mouse and empties the scene.
// A stand-in, not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class Player
    {
        internal sealed class Routine
        {
            internal MonoBehaviour owner;
            internal IEnumerator steps;
            internal float wakeAt;
            internal int frame;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(MonoBehaviour owner, string method, float at)> invokes = new List<(MonoBehaviour, string, float)>();
        internal static readonly List<(Object target, float at)> destroys = new List<(Object, float)>();
        internal static int levelToLoad = -1;
        static readonly List<Routine> routines = new List<Routine>();
        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
        static bool pressing, releasing, held;
        static GameObject pressed;
        static int frame;

        public static void Step(float deltaTime)
        {
            frame++;
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            foreach (MonoBehaviour b in Behaviours())
                if (!b.started && Runs(b)) { b.started = true; Call(b, "Start"); }
            Mouse();
            // FixedUpdate runs once per step with the frame's deltaTime, where Unity runs it on a
            // fixed timestep zero or more times a frame; LateUpdate is never sent here.
            foreach (string message in new[] { "FixedUpdate", "Update" })
                foreach (MonoBehaviour b in Behaviours())
                    if (b.started && Runs(b)) Call(b, message);
            Triggers();
            for (int i = 0; i < invokes.Count; i++)
            {
                var (owner, method, at) = invokes[i];
                if (at > Time.time) continue;
                invokes.RemoveAt(i--);
                if (Object.Alive(owner)) Call(owner, method);
            }
            foreach (Routine r in routines.ToArray())
                if (r.frame < frame && r.wakeAt <= Time.time) { routines.Remove(r); Resume(r); }
            foreach (var d in destroys.ToArray())
                if (d.at <= Time.time) { destroys.Remove(d); DestroyNow(d.target); }
            if (levelToLoad >= 0)
            {
                Application.loadedLevel = levelToLoad;
                levelToLoad = -1;
                // No objects of the new level are built, unlike Unity; the roots that are not kept
                // are only destroyed.
                foreach (GameObject go in objects.ToArray())
                    if (go.transform.parent == null && !go.kept) DestroyNow(go);
            }
            Input.down = Input.up = false;
        }

        public static void Run(float seconds)
        {
            for (float t = 0; t < seconds - 1e-4f; t += 0.02f) Step(Math.Min(0.02f, seconds - t));
        }

        public static void Press(Vector3 screen) { Input.mousePosition = screen; pressing = true; }

        public static void Move(Vector3 screen) { Input.mousePosition = screen; }

        public static void Release() { releasing = true; }

        public static void Reset()
        {
            foreach (GameObject go in objects.ToArray()) DestroyNow(go);
            invokes.Clear();
            destroys.Clear();
            routines.Clear();
            touching.Clear();
            levelToLoad = -1;
            Application.loadedLevel = 0;
            Time.time = Time.deltaTime = 0;
            Input.mousePosition = Vector3.zero;
            Input.down = Input.up = pressing = releasing = held = false;
            pressed = null;
        }

        static bool Runs(Behaviour b) { return Object.Alive(b) && b.enabled && b.gameObject.activeInHierarchy; }

        static List<MonoBehaviour> Behaviours()
        {
            return objects.Where(go => go.activeInHierarchy)
                .SelectMany(go => go.components.OfType<MonoBehaviour>()).Where(b => b.awoken).ToList();
        }

        internal static void Awake(Component c)
        {
            if (c.awoken) return;
            c.awoken = true;
            if (c is MonoBehaviour b) Call(b, "Awake");
        }

        internal static void Resume(Routine r)
        {
            if (!Object.Alive(r.owner) || !r.steps.MoveNext()) return;
            r.frame = frame;
            r.wakeAt = Time.time + (r.steps.Current is WaitForSeconds w ? w.seconds : 0);
            routines.Add(r);
        }

        // Script messages are found by name, at any access level.
        internal static void Call(MonoBehaviour b, string name, params object[] args)
        {
            var key = (b.GetType(), name, args.Length);
            if (!methods.TryGetValue(key, out MethodInfo m))
            {
                for (Type t = b.GetType(); m == null && t != typeof(MonoBehaviour); t = t.BaseType)
                    m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length);
                methods[key] = m;
            }
            if (m == null) return;
            // A Start returning IEnumerator only yields an iterator that nothing uses, so its body
            // never runs, where Unity runs it as a coroutine.
            try { m.Invoke(b, args); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
        }

        static void Mouse()
        {
            Input.down = pressing;
            if (pressing)
            {
                pressing = false;
                held = true;
                Vector3 p = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                pressed = Colliders(true).Where(c => Contains(Area(c), p))
                    .OrderBy(c => c.transform.position.z).ThenByDescending(c => c.gameObject.id)
                    .Select(c => c.gameObject).FirstOrDefault();
                if (pressed) pressed.Send("OnMouseDown");
            }
            else if (releasing)
            {
                releasing = held = false;
                Input.up = true;
                if (pressed) pressed.Send("OnMouseUp");
                pressed = null;
            }
            else if (held && pressed) pressed.Send("OnMouseDrag");
        }

        /// <summary>
        /// Any two overlapping colliders outside one hierarchy count, with no Rigidbody2D needed as
        /// Unity requires. Only entries are sent, with no OnTriggerStay2D or OnTriggerExit2D.
        /// </summary>
        static void Triggers()
        {
            List<Collider2D> all = Colliders(false).Cast<Collider2D>().ToList();
            var now = new HashSet<(Collider2D, Collider2D)>();
            var entered = new List<(Collider2D, Collider2D)>();
            for (int i = 0; i < all.Count; i++)
                for (int j = i + 1; j < all.Count; j++)
                {
                    Collider2D a = all[i], b = all[j];
                    if (a.transform.IsChildOf(b.transform) || b.transform.IsChildOf(a.transform)) continue;
                    if (!Overlap(Area(a), Area(b))) continue;
                    now.Add((a, b));
                    if (!touching.Contains((a, b))) entered.Add((a, b));
                }
            touching = now;
            foreach (var (a, b) in entered)
            {
                if (Object.Alive(a) && Object.Alive(b)) a.gameObject.Send("OnTriggerEnter2D", b);
                if (Object.Alive(a) && Object.Alive(b)) b.gameObject.Send("OnTriggerEnter2D", a);
            }
        }

        static List<Behaviour> Colliders(bool withBoxes)
        {
            return objects.Where(go => go.activeInHierarchy).SelectMany(go => go.components.OfType<Behaviour>())
                .Where(c => (c is Collider2D || withBoxes && c is BoxCollider) && Runs(c)).ToList();
        }

        // A circle's radius times the scale; any other collider the renderer's bounds, or 1 x 1 times the scale.
        static Bounds Area(Component c)
        {
            // Unity hit-tests a collider's own shape; here a polygon or box collider counts as its
            // renderer's bounds, or as a unit square without a renderer.
            Vector3 s = c.transform.lossyScale;
            if (c is CircleCollider2D circle)
            {
                float d = 2 * circle.radius * Math.Max(Math.Abs(s.x), Math.Abs(s.y));
                return new Bounds(c.transform.position, new Vector3(d, d, 0));
            }
            Renderer r = c.GetComponent<Renderer>();
            return r != null ? r.bounds : new Bounds(c.transform.position, new Vector3(Math.Abs(s.x), Math.Abs(s.y), 0));
        }

        static bool Contains(Bounds b, Vector3 p)
        {
            return p.x >= b.min.x && p.x <= b.max.x && p.y >= b.min.y && p.y <= b.max.y;
        }

        static bool Overlap(Bounds a, Bounds b)
        {
            return a.min.x < b.max.x && b.min.x < a.max.x && a.min.y < b.max.y && b.min.y < a.max.y;
        }

        static void DestroyNow(Object target)
        {
            if (!Object.Alive(target)) return;
            if (target is GameObject go)
            {
                foreach (Transform child in go.transform.children.ToArray()) DestroyNow(child.gameObject);
                Transform parent = go.transform.parentValue;
                if (parent != null) parent.children.Remove(go.transform);
                foreach (Component c in go.components) c.destroyed = true;
                objects.Remove(go);
                go.destroyed = true;
            }
            else if (target is Component c && !(c is Transform))
            {
                c.gameObject.components.Remove(c);
                c.destroyed = true;
            }
        }
    }
}
