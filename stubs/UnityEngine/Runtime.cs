// Stand-in for the Unity engine: time, screen, input, prefs, resources, physics picking, debug log. Not Unity's code.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>The length of one frame at timeScale 1.</summary>
        public static float fixedStep = 0.04f;
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static float timeScale = 1f;
    }

    public enum ScreenOrientation { LandscapeLeft = 3, LandscapeRight = 4 }
    public static class SleepTimeout { public const int NeverSleep = -1; public const int SystemSetting = -2; }

    public static class Screen
    {
        public static int width = 1920, height = 1080;
        public static ScreenOrientation orientation = ScreenOrientation.LandscapeLeft;
        public static int sleepTimeout = SleepTimeout.SystemSetting;
        /// <summary>
        /// Width and height change at once here and the full argument is ignored, while Unity
        /// applies the switch, fullscreen mode included, when the current frame ends.
        /// </summary>
        public static void SetResolution(int w, int h, bool full)
        {
            width = w; height = h;
            Debug.Log($"[screen] resolution {w}x{h}");
        }
    }

    public enum RuntimePlatform { Android = 11 }

    public static class Application
    {
        /// <summary>The platform the game is built for.</summary>
        public static RuntimePlatform platform = RuntimePlatform.Android;
        public static int targetFrameRate = -1;
        public static bool quitRequested;
        /// <summary>
        /// Quit here only sets quitRequested and logs a line; Unity closes the player instead.
        /// </summary>
        public static void Quit() { quitRequested = true; Debug.Log("[app] quit"); }
    }

    public static class Debug
    {
        /// <summary>Everything logged since the last Clear (the host and tests read it).</summary>
        public static readonly List<string> history = new List<string>();
        public static bool echo = true;
        static void Write(string s) { history.Add(s); if (echo) Console.WriteLine(s); }
        public static void Log(object m) => Write(m?.ToString() ?? "Null");
        public static void LogWarning(object m) => Write("Warning: " + m);
        public static void LogException(Exception e) => Write("Exception: " + e);
    }

    /// <summary>Settings and saves kept in one JSON file; its path comes from UNITY_PLAYERPREFS
    /// (default PlayerPrefs.json in the working folder), so a saved game survives between runs.</summary>
    public static class PlayerPrefs
    {
        class Store { public Dictionary<string, int> ints { get; set; } = new(); public Dictionary<string, float> floats { get; set; } = new(); public Dictionary<string, string> strings { get; set; } = new(); }
        static Store store;
        static string loadedPath;

        static string FilePath => Environment.GetEnvironmentVariable("UNITY_PLAYERPREFS") is string p && p != "" ? p : "PlayerPrefs.json";
        static Store S
        {
            get
            {
                if (store == null || loadedPath != FilePath)
                {
                    loadedPath = FilePath;
                    store = File.Exists(loadedPath) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(loadedPath)) ?? new Store() : new Store();
                }
                return store;
            }
        }
        static void Remove(string key) { S.ints.Remove(key); S.floats.Remove(key); S.strings.Remove(key); }
        /// <summary>
        /// Save rewrites the whole file and every setter below calls it, so each Set reaches disk
        /// at once; Unity keeps changes in memory until Save or a normal quit.
        /// </summary>
        public static void Save() { File.WriteAllText(FilePath, JsonSerializer.Serialize(S)); }

        public static void SetInt(string key, int v) { Remove(key); S.ints[key] = v; Save(); }
        public static void SetFloat(string key, float v) { Remove(key); S.floats[key] = v; Save(); }
        public static void SetString(string key, string v) { Remove(key); S.strings[key] = v ?? ""; Save(); }
        public static int GetInt(string key, int def = 0) => S.ints.TryGetValue(key, out var v) ? v : def;
        public static float GetFloat(string key, float def = 0f) => S.floats.TryGetValue(key, out var v) ? v : def;
        public static string GetString(string key, string def = "") => S.strings.TryGetValue(key, out var v) ? v : def;
        public static bool HasKey(string key) => S.ints.ContainsKey(key) || S.floats.ContainsKey(key) || S.strings.ContainsKey(key);
        public static void DeleteAll() { store = new Store(); loadedPath = FilePath; Save(); }
    }

    public static class Resources
    {
        public static Object Load(string path) => Engine.Resources.TryGetValue(path ?? "", out var o) ? o : null;
    }

    public enum KeyCode { Escape = 27 }
    public enum TouchPhase { Began, Moved, Ended = 3 }

    public struct Touch
    {
        public int fingerId;
        public Vector2 position;
        public Vector2 deltaPosition;
        public TouchPhase phase;
    }

    /// <summary>Input the host sets for the coming frame; cleared after it.</summary>
    public static class Input
    {
        static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        static readonly bool[] mouseUp = new bool[3];
        static Touch[] current = new Touch[0];
        public static bool multiTouchEnabled = true;
        public static Vector3 mousePosition;

        public static void PressKey(KeyCode k) => down.Add(k);
        public static void Click(Vector3 pos) { mousePosition = pos; mouseUp[0] = true; }
        public static void SetTouches(params Touch[] t) => current = t ?? new Touch[0];
        internal static void EndFrame() { down.Clear(); Array.Clear(mouseUp, 0, 3); current = new Touch[0]; }
        internal static void Clear() { EndFrame(); mousePosition = Vector3.zero; }

        public static bool GetKeyDown(KeyCode k) => down.Contains(k);
        public static bool GetMouseButtonUp(int b) => mouseUp[b];
        public static int touchCount => current.Length;
        public static Touch[] touches => current.ToArray();
        /// <summary>With no finger down this answers an empty touch instead of failing, as on a desktop pick.</summary>
        public static Touch GetTouch(int i) => i < current.Length ? current[i] : new Touch { fingerId = i, position = mousePosition };
    }

    public struct Ray { }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
        public Transform transform => collider ? collider.transform : null;
    }

    public static class Physics
    {
        /// <summary>Answers with the collider of the object the host says is under the pointer.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hit)
        {
            hit = default;
            var go = Engine.PointerTarget?.Invoke();
            var col = go ? go.GetComponent<Collider>() : null;
            if (!col || !go.activeInHierarchy) return false;
            hit = new RaycastHit { collider = col };
            return true;
        }
    }

    public class Camera : Behaviour
    {
        public static Camera main => GameObject.FindGameObjectsWithTag("MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c);
        /// <summary>
        /// The point is ignored and an empty ray comes back; Unity builds a ray from the camera
        /// through that screen point.
        /// </summary>
        public Ray ScreenPointToRay(Vector3 p) => new Ray();
    }

    public class Collider : Component
    {
        public bool isTrigger;
        /// <summary>Reach used by the stand-in's contact test (a plain distance test).</summary>
        public float radius = 0.5f;
    }
    public class BoxCollider : Collider { }
    public class SphereCollider : Collider { }
    public class CapsuleCollider : Collider { }

    public class Collision
    {
        public Collision(Collider c) { collider = c; }
        public Collider collider { get; }
        public GameObject gameObject => collider.gameObject;
        public Transform transform => collider.transform;
    }

    public class Material : Object { public Color color = Color.white; }
    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class Light : Behaviour { public Color color = Color.white; }

    public class Texture : Object { }
    public class RenderTexture : Texture { }
    public class Sprite : Object { }

    public class TerrainData : Object { public Vector3 size = new Vector3(1000, 600, 1000); }
    public class Terrain : Behaviour { public TerrainData terrainData = new TerrainData(); }

    public class AudioSource : Behaviour
    {
        public float volume = 1f;
        public bool isPlaying { get; private set; }
        /// <summary>
        /// Play and Pause only flip isPlaying, which stays true until Pause; in Unity it also turns
        /// false when a non-looping clip ends.
        /// </summary>
        public void Play() { isPlaying = true; }
        public void Pause() { isPlaying = false; }
    }

    [AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
}
