// Stand-in for the Unity player loop (UnityEngine.dll). Host is the host's side: the few members the
// player program uses to step frames, build scenes, register Resources assets and feed input.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        public const float FrameTime = 1f / 60f;
        public static Action<string> Output = Console.WriteLine;
        public static Action<string> BuildScene = name => { };
        public static bool QuitRequested;
        public static string SceneName = string.Empty;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
        internal static bool makingAssets, building;
        static readonly List<(MonoBehaviour b, string m, float at, float rate)> invokes = new List<(MonoBehaviour, string, float, float)>();
        static readonly List<(Object o, float at)> delayed = new List<(Object, float)>();
        static readonly List<Object> doomed = new List<Object>();
        static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static string pendingScene;
        static float fixedTime;

        public static IEnumerable<GameObject> Objects => objects.Where(g => !g.destroyed).ToArray();

        public static void Reset(string dataPath)
        {
            foreach (var g in objects) g.destroyed = true;
            objects.Clear(); assets.Clear(); invokes.Clear(); delayed.Clear(); doomed.Clear(); touching.Clear();
            pendingScene = null; QuitRequested = false; SceneName = string.Empty;
            Time.time = Time.realtime = fixedTime = 0; Time.timeScale = 1;
            Input.fingers = new Touch[0];
            Application.persistentDataPath = dataPath;
        }

        /// <summary>Registers an asset under its Resources path.</summary>
        public static void Asset(string path, Object asset) { if (asset.name == null) asset.name = path.Substring(path.LastIndexOf('/') + 1); assets[path] = asset; }

        /// <summary>Makes a prefab: objects built by build are assets, not in the scene, never updated.</summary>
        public static GameObject Prefab(string path, Action<GameObject> build)
        {
            makingAssets = true;
            try { var g = new GameObject(path.Substring(path.LastIndexOf('/') + 1)); build(g); Asset(path, g); return g; }
            finally { makingAssets = false; }
        }

        public static void LoadScene(string name) => pendingScene = name;

        static void DoLoad()
        {
            string name = pendingScene; pendingScene = null;
            foreach (var g in objects.ToArray()) if (!g.destroyed && g.transform.parent == null && !g.keep) Destroy(g, 0);
            Sweep();
            SceneName = name;
            building = true;
            try { BuildScene(name); } finally { building = false; }
            foreach (var g in objects.ToArray()) if (g.transform.parent == null) AwakeTree(g);
            Output("scene: " + name);
        }

        public static void Touch(params Vector2[] at)
        {
            var now = new Touch[at.Length];
            for (int i = 0; i < at.Length; i++)
            {
                bool had = i < Input.fingers.Length && Input.fingers[i].phase != TouchPhase.Ended;
                now[i] = new Touch { fingerId = i, position = at[i], phase = !had ? TouchPhase.Began : Input.fingers[i].position.x != at[i].x || Input.fingers[i].position.y != at[i].y ? TouchPhase.Moved : TouchPhase.Stationary };
            }
            Input.fingers = now;
        }

        public static void Release()
        {
            Input.fingers = Input.fingers.Select(t => { t.phase = TouchPhase.Ended; return t; }).ToArray();
        }

        public static void Frame()
        {
            if (pendingScene != null) DoLoad();
            Time.deltaTime = FrameTime * Time.timeScale;
            Time.time += Time.deltaTime;
            Time.realtime += FrameTime;
            foreach (var b in Live()) if (!b.started) { b.started = true; Call(b, "Start"); }
            fixedTime += Time.deltaTime;
            while (fixedTime >= 0.02f) { fixedTime -= 0.02f; foreach (var b in Live()) if (b.started) Call(b, "FixedUpdate"); }
            Physics.Step(touching);
            foreach (var b in Live()) if (b.started && !Doomed(b)) Call(b, "Update");
            RunInvokes();
            foreach (var b in Live()) if (b.started && !Doomed(b)) Call(b, "LateUpdate");
            foreach (var d in delayed.Where(d => d.at <= Time.time).ToArray()) { delayed.Remove(d); Destroy(d.o, 0); }
            Sweep();
            if (pendingScene != null) DoLoad();
            Input.fingers = Input.fingers.Where(t => t.phase != TouchPhase.Ended).Select(t => { t.phase = TouchPhase.Stationary; return t; }).ToArray();
            Input.wasDown = Input.GetMouseButton(0);
        }

        static List<MonoBehaviour> Live()
        {
            var list = new List<MonoBehaviour>();
            foreach (var g in objects.ToArray())
                if (!g.destroyed && g.activeInHierarchy)
                    foreach (var c in g.components.ToArray())
                        if (c is MonoBehaviour b && !b.destroyed && b.enabled && b.awoken && !Doomed(b)) list.Add(b);
            return list;
        }

        // Destroyed in this frame: its scripts get no more frame messages.
        static bool Doomed(Component c)
        {
            if (doomed.Count == 0) return false;
            if (doomed.Contains(c)) return true;
            for (var t = c.transform; t != null; t = t.parent) if (doomed.Contains(t.gameObject)) return true;
            return false;
        }

        static void RunInvokes()
        {
            for (int i = 0; i < invokes.Count; i++)
            {
                var v = invokes[i];
                if (v.b.destroyed) { invokes.RemoveAt(i--); continue; }
                if (v.at > Time.time) continue;
                if (v.rate > 0) invokes[i] = (v.b, v.m, v.at + v.rate, v.rate); else invokes.RemoveAt(i--);
                Call(v.b, v.m);
            }
        }

        internal static void Schedule(MonoBehaviour b, string m, float t, float rate) => invokes.Add((b, m, Time.time + t, rate));
        internal static void Cancel(MonoBehaviour b, string m) => invokes.RemoveAll(v => v.b == b && v.m == m);

        internal static MethodInfo Method(Type t, string name, int args)
        {
            if (methods.TryGetValue((t, name + args), out var m)) return m;
            for (var type = t; type != null && m == null; type = type.BaseType)
                m = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args);
            return methods[(t, name + args)] = m;
        }

        internal static void Call(Component c, string name, params object[] args)
        {
            var m = Method(c.GetType(), name, args.Length);
            if (m == null || c.destroyed) return;
            try { m.Invoke(c, args); }
            catch (TargetInvocationException e) { Console.Error.WriteLine($"error: {c.GetType().Name}.{name}: {e.InnerException}"); }
        }

        internal static void Added(Component c)
        {
            if (c is MonoBehaviour b && !building && !c.go.isAsset && c.go.activeInHierarchy) { b.awoken = true; Call(b, "Awake"); }
        }

        internal static void AwakeTree(GameObject g)
        {
            if (g.isAsset || building || !g.activeInHierarchy) return;
            foreach (var c in g.components.ToArray()) if (c is MonoBehaviour b && !b.awoken && !b.destroyed) { b.awoken = true; Call(b, "Awake"); }
            foreach (Transform t in g.transform) AwakeTree(t.gameObject);
        }

        internal static void Destroy(Object o, float t)
        {
            if (o is null || o.destroyed) return;
            if (t > 0) delayed.Add((o, Time.time + t)); else if (!doomed.Contains(o)) doomed.Add(o);
        }

        static void Sweep()
        {
            while (doomed.Count > 0)
            {
                var o = doomed[0]; doomed.RemoveAt(0);
                if (o.destroyed) continue;
                if (o is GameObject g) Kill(g);
                else if (o is Component c) { KillComponent(c); c.go.components.Remove(c); }
                else o.destroyed = true;
            }
        }

        static void Kill(GameObject g)
        {
            foreach (Transform t in g.transform) Kill(t.gameObject);
            foreach (var c in g.components.ToArray()) KillComponent(c);
            g.destroyed = true;
            g.transform.SetParentRaw(null);
            objects.Remove(g);
        }

        static void KillComponent(Component c)
        {
            if (c.destroyed) return;
            if (c is MonoBehaviour b && b.awoken) Call(b, "OnDestroy");
            c.destroyed = true;
        }

        // Instantiate as Unity does it: the hierarchy cloned, serialized fields copied, references into it remapped.
        internal static Object Clone(Object original, Vector3? pos, Quaternion? rot, Transform parent)
        {
            GameObject src = original is Component oc ? oc.gameObject : (GameObject)original;
            var map = new Dictionary<Object, Object>();
            bool wasBuilding = building;
            building = true;
            GameObject copy;
            try { copy = CloneTree(src, map); }
            finally { building = wasBuilding; }
            copy.name = src.name + "(Clone)";
            foreach (var pair in map) if (pair.Key is Component from && !(from is Transform)) CopyFields(from, (Component)pair.Value, map);
            if (parent != null) { copy.transform.SetParentRaw(parent); }
            else { copy.transform.localPosition = pos ?? src.transform.position; copy.transform.localRotation = rot ?? src.transform.rotation; }
            AwakeTree(copy);
            return original is Component ? map[original] : copy;
        }

        static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map)
        {
            var g = new GameObject(src.name) { layer = src.layer, active = src.active };
            map[src] = g; map[src.transform] = g.transform;
            g.transform.localPosition = src.transform.localPosition;
            g.transform.localRotation = src.transform.localRotation;
            g.transform.localScale = src.transform.localScale;
            foreach (var c in src.components) if (!(c is Transform) && !c.destroyed) map[c] = g.AddComponent(c.GetType());
            foreach (Transform t in src.transform) CloneTree(t.gameObject, map).transform.SetParentRaw(g.transform);
            return g;
        }

        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            // Only Behaviour's enabled flag is carried over, and Collider is not a Behaviour in
            // this stub, so a clone of a disabled collider comes out enabled, unlike Unity, which
            // copies that state.
            if (from is Behaviour fb) ((Behaviour)to).enabled = fb.enabled;
            for (var type = from.GetType(); type != null && type != typeof(Component); type = type.BaseType)
                foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if ((f.IsPublic && !f.IsNotSerialized) || f.IsDefined(typeof(SerializeField)))
                        f.SetValue(to, Remap(f.GetValue(from), map));
        }

        static object Remap(object v, Dictionary<Object, Object> map)
        {
            if (v is Object o) return map.TryGetValue(o, out var n) ? n : o;
            if (v is Array a)
            {
                var copy = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++) copy.SetValue(Remap(a.GetValue(i), map), i);
                return copy;
            }
            if (v is IList l && v.GetType().IsGenericType)
            {
                var copy = (IList)Activator.CreateInstance(v.GetType());
                foreach (var x in l) copy.Add(Remap(x, map));
                return copy;
            }
            return v;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }
}
