// Stand-in for Unity's engine services (UnityEngine.dll): time, log, resources, input, scenes, physics, camera.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        static float scale = 1;
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        internal static float realtime;
        public static float timeScale { get => scale; set => scale = Math.Max(0, value); }
    }

    public static class Debug
    {
        public static void Log(object message) => Host.Output("log: " + (message?.ToString() ?? "Null").Replace("\n", "\\n"));
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
    }

    public static class Resources
    {
        public static Object Load(string path) => Host.assets.TryGetValue(path, out var o) ? o : null;
        public static Object Load(string path, Type type) { var o = Load(path); return type.IsInstanceOfType(o) ? o : null; }
        public static T Load<T>(string path) where T : Object => Load(path) as T;
        public static void UnloadUnusedAssets() { }
    }

    public static class Application
    {
        public static string persistentDataPath { get; internal set; } = ".";
        public static void Quit() => Host.QuitRequested = true;
        public static bool isMobilePlatform => true;
    }

    public static class Screen
    {
        /// <summary>
        /// The screen size is fixed at 720 by 1280 here, unlike Unity, which reports the device's
        /// actual resolution.
        /// </summary>
        public static int width => 720;
        public static int height => 1280;
    }

    public static class Handheld
    {
        public static void Vibrate() => Host.Output("vibrate");
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public int fingerId;
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Input
    {
        internal static Touch[] fingers = new Touch[0];
        internal static bool wasDown;
        public static Touch[] touches => fingers.ToArray();
        public static int touchCount => fingers.Length;
        public static Touch GetTouch(int index) => fingers[index];
        public static Vector3 mousePosition => fingers.Length > 0 ? (Vector3)fingers[0].position : Vector3.zero;
        public static bool GetMouseButton(int button) => button == 0 && fingers.Length > 0 && fingers[0].phase != TouchPhase.Ended;
        public static bool GetMouseButtonDown(int button) => GetMouseButton(button) && !wasDown;
        public static bool GetMouseButtonUp(int button) => button == 0 && fingers.Length > 0 && fingers[0].phase == TouchPhase.Ended;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name => Host.SceneName;
    }

    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Host.LoadScene(sceneName);
        public static Scene GetActiveScene() => new Scene();
    }
}

namespace UnityEngine
{
    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public float distance;
        public Collider collider;
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        internal virtual (Vector3 min, Vector3 max) Bounds => (transform.position, transform.position);
    }

    // A world axis-aligned box.
    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;
        internal override (Vector3 min, Vector3 max) Bounds
        {
            get
            {
                // The box ignores the object's rotation and its parents' scale and uses only
                // localScale, while a Unity BoxCollider turns and scales with its whole transform.
                Vector3 s = transform.localScale, c = transform.position + center, h = new Vector3(Math.Abs(size.x * s.x), Math.Abs(size.y * s.y), Math.Abs(size.z * s.z)) / 2;
                return (c - h, c + h);
            }
        }
    }

    public static class Physics
    {
        static IEnumerable<Collider> Colliders() =>
            Host.Objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Collider>()).Where(c => !c.destroyed && c.enabled).ToArray();

        static bool Overlap((Vector3 min, Vector3 max) a, (Vector3 min, Vector3 max) b) =>
            a.min.x <= b.max.x && b.min.x <= a.max.x && a.min.y <= b.max.y && b.min.y <= a.max.y && a.min.z <= b.max.z && b.min.z <= a.max.z;

        // Trigger messages: OnTriggerEnter when two colliders begin to overlap, OnTriggerExit when they part.
        internal static void Step(HashSet<(Collider, Collider)> touching)
        {
            // Any two overlapping enabled colliders on different active objects get trigger
            // messages here, while Unity sends them only when a collider is marked isTrigger and a
            // Rigidbody is involved.
            var all = Colliders().ToArray();
            var bounds = all.Select(c => c.Bounds).ToArray();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < all.Length; i++)
                for (int j = i + 1; j < all.Length; j++)
                    if (all[i].gameObject != all[j].gameObject && Overlap(bounds[i], bounds[j])) now.Add((all[i], all[j]));
            foreach (var p in touching.Where(p => !now.Contains(p)).ToArray())
            {
                touching.Remove(p);
                if (all.Contains(p.Item1) && all.Contains(p.Item2)) Send(p, "OnTriggerExit");
            }
            foreach (var p in now.Where(p => !touching.Contains(p)))
            {
                touching.Add(p);
                if (Live(p.Item1) && Live(p.Item2)) Send(p, "OnTriggerEnter");
            }
        }

        // A collider that an earlier message of this step turned off hears no more.
        static bool Live(Collider c) => !c.destroyed && c.enabled && c.gameObject.activeInHierarchy;

        static void Send((Collider a, Collider b) p, string message)
        {
            foreach (var c in p.a.gameObject.components.OfType<MonoBehaviour>().ToArray()) Host.Call(c, message, p.b);
            foreach (var c in p.b.gameObject.components.OfType<MonoBehaviour>().ToArray()) Host.Call(c, message, p.a);
        }

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = default;
            bool found = false;
            foreach (var c in Colliders().Where(c => (layerMask & (1 << c.gameObject.layer)) != 0))
            {
                var (min, max) = c.Bounds;
                // near starts at 0, so a ray that begins inside a box hits it at distance 0,
                // whereas Unity's Raycast does not report colliders that contain the ray's origin.
                float near = 0, far = maxDistance;
                bool miss = false;
                for (int k = 0; k < 3 && !miss; k++)
                {
                    float o = k == 0 ? ray.origin.x : k == 1 ? ray.origin.y : ray.origin.z, d = k == 0 ? ray.direction.x : k == 1 ? ray.direction.y : ray.direction.z;
                    float lo = k == 0 ? min.x : k == 1 ? min.y : min.z, hi = k == 0 ? max.x : k == 1 ? max.y : max.z;
                    if (Math.Abs(d) < 1e-8f) { miss = o < lo || o > hi; continue; }
                    float t1 = (lo - o) / d, t2 = (hi - o) / d;
                    near = Math.Max(near, Math.Min(t1, t2)); far = Math.Min(far, Math.Max(t1, t2));
                    miss = near > far;
                }
                if (!miss && (!found || near < hitInfo.distance))
                {
                    found = true;
                    hitInfo = new RaycastHit { point = ray.origin + ray.direction * near, distance = near, collider = c };
                }
            }
            return found;
        }
    }

    // A camera looking straight down on the field: screen x follows world x, screen y follows world z.
    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
        /// <summary>
        /// Camera.main is the first enabled camera on an active object, where Unity picks the one
        /// tagged MainCamera; the projection below also ignores the camera's rotation.
        /// </summary>
        public static Camera main => Host.Objects.Where(g => g.activeInHierarchy).Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);
        float PixelsPerUnit => Screen.height / (2 * orthographicSize);
        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3((p.x - c.x) * PixelsPerUnit + Screen.width / 2f, (p.z - c.z) * PixelsPerUnit + Screen.height / 2f, c.y - p.y);
        }
        public Ray ScreenPointToRay(Vector3 s)
        {
            Vector3 c = transform.position;
            return new Ray(new Vector3(c.x + (s.x - Screen.width / 2f) / PixelsPerUnit, c.y, c.z + (s.y - Screen.height / 2f) / PixelsPerUnit), Vector3.down);
        }
    }
}
