// Stand-in for the Unity engine (a host program that is not rebuilt): the members the game's scripts call, a plain
// scene of GameObjects, and a frame loop (PlayerLoop.Tick) that a host drives. No rendering, no physics engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static implicit operator bool(Object o) => o is not null && !o.destroyed;

        public static void Destroy(Object o)
        {
            if (!o) return;
            o.destroyed = true;
            if (o is GameObject g) { GameObject.all.Remove(g); foreach (var c in g.components) c.destroyed = true; }
            if (o is Component c2) c2.gameObject.components.Remove(c2);
        }

        /// <summary>LoadScene here destroys no objects, so every object already outlives a scene load.</summary>
        public static void DontDestroyOnLoad(Object target) { }

        public static T[] FindObjectsOfType<T>() where T : Object =>
            typeof(T) == typeof(GameObject) ? GameObject.all.Where(g => g.activeSelf).Cast<T>().ToArray()
            : GameObject.all.Where(g => g.activeSelf).SelectMany(g => g.components).OfType<T>().ToArray();

        public override string ToString() => name;
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> all = new();
        internal readonly List<Component> components = new();
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }
        public GameObject gameObject => this;

        public GameObject(string name)
        {
            this.name = name;
            transform = new RectTransform { gameObject = this };
            components.Add(transform);
            all.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            PlayerLoop.Call(c, "Awake");
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public void SetActive(bool value) => activeSelf = value;
        public static GameObject Find(string name) => all.FirstOrDefault(g => g.activeSelf && g.name == name);
        public static GameObject FindWithTag(string tag) => all.FirstOrDefault(g => g.activeSelf && g.tag == tag);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component { public bool enabled = true; }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        internal readonly List<IEnumerator> coroutines = new();
        internal readonly Dictionary<IEnumerator, float> waits = new();
        internal readonly List<(string Method, float Time)> invokes = new();

        public static void print(object message) => Debug.Log(message);
        public Coroutine StartCoroutine(IEnumerator routine) { coroutines.Add(routine); PlayerLoop.Step(this, routine); return new Coroutine(); }
        public void Invoke(string methodName, float time) => invokes.Add((methodName, Time.time + time));
    }

    public sealed class Coroutine { }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    /// <summary>The host's part of the engine: each Tick runs Start once, FixedUpdate, Update, coroutines and Invokes.</summary>
    public static class PlayerLoop
    {
        public static void Tick(float deltaTime = 1f / 60)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            foreach (var b in Live()) if (!b.started) { b.started = true; Call(b, "Start"); }
            foreach (var b in Live()) Call(b, "FixedUpdate");
            foreach (var b in Live()) Call(b, "Update");
            foreach (var b in Live())
            {
                foreach (var r in b.coroutines.ToList())
                    if (!b.destroyed && (!b.waits.TryGetValue(r, out float until) || Time.time >= until)) Step(b, r);
                foreach (var i in b.invokes.Where(i => Time.time >= i.Time).ToList()) { b.invokes.Remove(i); Call(b, i.Method); }
            }
            Input.keysUp.Clear();
        }

        static List<MonoBehaviour> Live() =>
            GameObject.all.Where(g => g.activeSelf).SelectMany(g => g.components).OfType<MonoBehaviour>().Where(b => b.enabled && !b.destroyed).ToList();

        internal static void Step(MonoBehaviour b, IEnumerator r)
        {
            b.waits.Remove(r);
            if (!r.MoveNext()) { b.coroutines.Remove(r); return; }
            if (r.Current is WaitForSeconds w) b.waits[r] = Time.time + w.seconds;
        }

        internal static void Call(object target, string method) =>
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke(target, null);
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
    }

    public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
    public class HideInInspector : Attribute { }

    public static class Debug
    {
        public static event Action<string> logged;
        public static void Log(object message) { Console.WriteLine(message); logged?.Invoke(message?.ToString()); }
    }

    public static class Mathf
    {
        public static int RoundToInt(float f) => (int)Math.Round(f, MidpointRounding.ToEven);
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> prefs = new();
        public static string GetString(string key) => prefs.TryGetValue(key, out var v) && v is string s ? s : "";
        public static void SetString(string key, string value) => prefs[key] = value;
        public static int GetInt(string key) => prefs.TryGetValue(key, out var v) && v is int i ? i : 0;
        public static void SetInt(string key, int value) => prefs[key] = value;
        public static float GetFloat(string key) => prefs.TryGetValue(key, out var v) && v is float f ? f : 0;
        public static void SetFloat(string key, float value) => prefs[key] = value;
        public static void DeleteAll() => prefs.Clear();
    }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        /// <summary>Set by the host: the folder of the app's own files.</summary>
        public static string persistentDataPath { get; set; } = System.IO.Path.GetTempPath();
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
    }

    public enum DeviceOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, FaceUp, FaceDown }
    public enum ScreenOrientation { Portrait = 1, PortraitUpsideDown, LandscapeLeft, LandscapeRight }
    public static class SleepTimeout { public const int NeverSleep = -1; }

    public static class Screen
    {
        public static int sleepTimeout { get; set; }
        public static ScreenOrientation orientation { get; set; }
        public static int width { get; private set; } = 1280;
        public static int height { get; private set; } = 720;
        public static void SetResolution(int w, int h, bool fullscreen) { width = w; height = h; }
    }

    public static class Input
    {
        /// <summary>Set by the host: how the device is held, and the keys released in the next frame.</summary>
        public static DeviceOrientation deviceOrientation { get; set; }
        public static readonly HashSet<string> keysUp = new();
        public static bool GetKeyUp(string name) => keysUp.Contains(name);
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static implicit operator Vector2(Vector3 v) => new(v.x, v.y);
        public override string ToString() => $"({x:F2}, {y:F2})";
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 forward => new(0, 0, 1);
        public static Vector3 up => new(0, 1, 0);
        public float this[int i] => i == 0 ? x : i == 1 ? y : z;
        internal N.Vector3 N => new(x, y, z);
        internal static Vector3 From(N.Vector3 v) => new(v.X, v.Y, v.Z);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(float d, Vector3 a) => new(d * a.x, d * a.y, d * a.z);
        public static Vector3 operator *(Vector3 a, float d) => d * a;
        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    public struct Quaternion
    {
        internal N.Quaternion q;
        public static Quaternion identity => new() { q = N.Quaternion.Identity };

        /// <summary>Rotates z degrees about z, then x about x, then y about y.</summary>
        public static Quaternion Euler(float x, float y, float z) =>
            new() { q = N.Quaternion.CreateFromYawPitchRoll(y * MathF.PI / 180, x * MathF.PI / 180, z * MathF.PI / 180) };

        public Vector3 eulerAngles
        {
            get
            {
                var f = N.Vector3.Transform(N.Vector3.UnitZ, q);
                float Deg(float r) => (r * 180 / MathF.PI % 360 + 360) % 360;
                return new Vector3(Deg(MathF.Asin(Math.Clamp(-f.Y, -1, 1))), Deg(MathF.Atan2(f.X, f.Z)),
                    Deg(MathF.Atan2(N.Vector3.Transform(N.Vector3.UnitX, q).Y, N.Vector3.Transform(N.Vector3.UnitY, q).Y)));
            }
        }

        public static Vector3 operator *(Quaternion r, Vector3 v) => Vector3.From(N.Vector3.Transform(v.N, r.q == default ? N.Quaternion.Identity : r.q));
        public static Quaternion operator *(Quaternion a, Quaternion b) => new() { q = a.q * b.q };
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 forward => rotation * Vector3.forward;

        public void LookAt(Vector3 worldPosition)
        {
            var f = N.Vector3.Normalize((worldPosition - position).N);
            rotation = Quaternion.Euler(MathF.Asin(-f.Y) * 180 / MathF.PI, MathF.Atan2(f.X, f.Z) * 180 / MathF.PI, 0);
        }

        public void Rotate(float x, float y, float z) => rotation = rotation * Quaternion.Euler(x, y, z);
    }

    public class RectTransform : Transform { public Vector2 anchoredPosition; }

    /// <summary>An axis-aligned box around its transform's position, found by Physics.Raycast.</summary>
    public class Collider : Component { public Vector3 size = new(1, 1, 1); }

    public struct RaycastHit
    {
        public Collider collider;
        public float distance;
    }

    public static class Physics
    {
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
        {
            hitInfo = default;
            float best = float.MaxValue;
            foreach (var c in Object.FindObjectsOfType<Collider>())
            {
                float tmin = 0, tmax = float.MaxValue;
                for (int i = 0; i < 3 && tmin <= tmax; i++)
                {
                    float lo = c.transform.position[i] - c.size[i] / 2, hi = c.transform.position[i] + c.size[i] / 2;
                    if (Math.Abs(direction[i]) < 1e-9f) { if (origin[i] < lo || origin[i] > hi) tmin = float.MaxValue; continue; }
                    float t1 = (lo - origin[i]) / direction[i], t2 = (hi - origin[i]) / direction[i];
                    tmin = Math.Max(tmin, Math.Min(t1, t2));
                    tmax = Math.Min(tmax, Math.Max(t1, t2));
                }
                if (tmin <= tmax && tmin < best) { best = tmin; hitInfo = new RaycastHit { collider = c, distance = tmin }; }
            }
            return hitInfo.collider != null;
        }
    }

    /// <summary>Missing art is a blank placeholder: a texture is only a name.</summary>
    public class Texture : Object { }
    public class Sprite : Object { }
    public class Material : Object { public Texture mainTexture; }
    public class Renderer : Component { public Material material = new(); }
    public class SpriteRenderer : Renderer { public Sprite sprite; }

    public class Canvas : Behaviour
    {
        public static void ForceUpdateCanvases() { }
    }

    namespace UI
    {
        public class Graphic : Behaviour { public Material material = new(); }
        public class Image : Graphic { }

        public struct UILineInfo { public int startCharIdx; }

        /// <summary>Lines break only where the text has line breaks.</summary>
        public class TextGenerator
        {
            internal string text = "";
            public IList<UILineInfo> lines
            {
                get
                {
                    var l = new List<UILineInfo> { new() { startCharIdx = 0 } };
                    for (int i = text.IndexOf('\n'); i >= 0; i = text.IndexOf('\n', i + 1)) l.Add(new UILineInfo { startCharIdx = i + 1 });
                    return l;
                }
            }
        }

        public class Text : Graphic
        {
            public string text = "";
            public TextGenerator cachedTextGenerator => new() { text = text ?? "" };
        }

        public class Selectable : Behaviour { public bool interactable = true; }
        public class Button : Selectable { }
        public class Slider : Selectable { public float value, maxValue = 1; }
    }

    namespace SceneManagement
    {
        public struct Scene { public string name { get; internal set; } }
        public enum LoadSceneMode { Single, Additive }

        public static class SceneManager
        {
            static Scene active = new() { name = "Main" };
            public static event Action<Scene, LoadSceneMode> sceneLoaded;
            public static Scene GetActiveScene() => active;

            /// <summary>There are no scene files: the active scene changes and sceneLoaded tells the host.</summary>
            public static void LoadScene(string sceneName)
            {
                active = new Scene { name = sceneName };
                sceneLoaded?.Invoke(active, LoadSceneMode.Single);
            }

            public static AsyncOperation UnloadSceneAsync(string sceneName) => new();
        }
    }

    public class AsyncOperation : YieldInstruction { public bool isDone => true; }
}

/// <summary>Stand-in for the Google VR SDK's head tracker: a plain behaviour.</summary>
public class GvrHead : UnityEngine.MonoBehaviour { }

/// <summary>Stand-in for the Google VR SDK's viewer: Recenter resets the head's rotation.</summary>
public class GvrViewer : UnityEngine.MonoBehaviour
{
    static GvrViewer instance;
    public static GvrViewer Instance => instance ? instance : instance = new UnityEngine.GameObject("GvrViewerMain").AddComponent<GvrViewer>();

    public void Recenter()
    {
        var head = UnityEngine.Object.FindObjectsOfType<GvrHead>().FirstOrDefault();
        if (head) head.transform.rotation = UnityEngine.Quaternion.identity;
    }
}
