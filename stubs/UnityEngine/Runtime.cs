// Stand-in for the Unity engine's static services: Time, Input, Application, Debug, Random,
// PlayerPrefs (a JSON file), Resources (files beside the game's assembly), Screen and the value types.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>
        /// A field the host sets; Unity's Time.time is read-only and the engine advances it.
        /// </summary>
        public static float time;
        public static float deltaTime => Engine.FrameTime;
    }

    public static class Input
    {
        static readonly HashSet<string> down = new HashSet<string>(), held = new HashSet<string>(), pressed = new HashSet<string>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        /// <summary>The host presses a button: down for the next frame.</summary>
        public static void Press(string button) => pressed.Add(button);
        /// <summary>The host sets an axis; it stays until set again.</summary>
        public static void SetAxis(string axis, float value) => axes[axis] = value;
        internal static void BeginFrame()
        {
            down.UnionWith(pressed);
            held.UnionWith(pressed);
            pressed.Clear();
        }
        internal static void EndFrame()
        {
            down.Clear();
            held.Clear();
        }
        public static bool GetButtonDown(string button) => down.Contains(button);
        /// <summary>
        /// held is cleared together with down at the end of each frame, so a pressed button reads
        /// as held for one frame only; in Unity GetButton stays true for as long as the button is
        /// held down.
        /// </summary>
        public static bool GetButton(string button) => held.Contains(button);
        public static float GetAxis(string axis) => axes.TryGetValue(axis, out float v) ? v : 0f;
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; } = "";
        public static bool isLoadingLevel => Engine.pendingLoad != null;
        public static void LoadLevel(string name) => Engine.pendingLoad = name;
        public static void Quit() { Debug.Log("Application.Quit"); Engine.QuitRequested = true; }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogException(Exception e) => Console.WriteLine(e);
    }

    public static class Random
    {
        static readonly System.Random rng = new System.Random();
        public static int Range(int min, int max) => max <= min ? min : rng.Next(min, max);
        /// <summary>
        /// NextDouble stays below 1, so max is never returned; Unity's float Range includes max.
        /// </summary>
        public static float Range(float min, float max) => min + (float)rng.NextDouble() * (max - min);
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, JsonNode> prefs;
        static string FilePath => Environment.GetEnvironmentVariable("PLAYERPREFS_PATH") is string p && p != "" ? p : "playerprefs.json";
        static Dictionary<string, JsonNode> Prefs
        {
            get
            {
                if (prefs != null) return prefs;
                prefs = new Dictionary<string, JsonNode>();
                if (File.Exists(FilePath) && JsonNode.Parse(File.ReadAllText(FilePath)) is JsonObject o)
                    foreach (var kv in o) prefs[kv.Key] = kv.Value?.DeepClone();
                return prefs;
            }
        }
        /// <summary>Forgets what is in memory, so the next read comes from the file.</summary>
        public static void Reload() => prefs = null;

        public static bool HasKey(string key) => Prefs.ContainsKey(key);
        public static void SetInt(string key, int value) => Prefs[key] = JsonValue.Create(value);
        public static void SetFloat(string key, float value) => Prefs[key] = JsonValue.Create(value);
        public static void SetString(string key, string value) => Prefs[key] = JsonValue.Create(value);
        public static int GetInt(string key, int defaultValue = 0)
            => Prefs.TryGetValue(key, out var v) && v is JsonValue j && j.TryGetValue(out int i) ? i : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0f)
            => Prefs.TryGetValue(key, out var v) && v is JsonValue j && j.TryGetValue(out float f) ? f : defaultValue;
        public static string GetString(string key, string defaultValue = "")
            => Prefs.TryGetValue(key, out var v) && v is JsonValue j && j.TryGetValue(out string s) ? s : defaultValue;
        public static void DeleteAll() => Prefs.Clear();
        /// <summary>
        /// Only this call writes the file; Unity also saves PlayerPrefs when the application quits.
        /// </summary>
        public static void Save()
        {
            var o = new JsonObject();
            foreach (var kv in Prefs) o[kv.Key] = kv.Value?.DeepClone();
            File.WriteAllText(FilePath, o.ToJsonString(new JsonSerializerOptions { WriteIndented = true }));
        }
    }

    public static class Resources
    {
        /// <summary>The folder the assets are read from: Resources/ beside the running program.</summary>
        public static string Root = Path.Combine(AppContext.BaseDirectory, "Resources");
        static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;
        public static Object Load(string path) => Load(path, typeof(GameObject));
        public static Object Load(string path, Type type)
        {
            path = path.TrimEnd('/');
            if (type == typeof(Sprite) || type == typeof(AudioClip))
            {
                string file = Path.Combine(Root, path + (type == typeof(Sprite) ? ".png" : ".wav"));
                if (!File.Exists(file)) return null;
                // Each call makes a new blank object, whereas Unity returns the same loaded asset
                // for the same path.
                var asset = (Object)Activator.CreateInstance(type);
                asset.name = Path.GetFileName(path);
                return asset;
            }
            GameObject prefab = LoadPrefab(path);
            return prefab == null ? null : type == typeof(GameObject) ? prefab : prefab.GetComponent(type);
        }

        public static T[] LoadAll<T>(string folder) where T : Object
        {
            string dir = Path.Combine(Root, folder);
            if (!Directory.Exists(dir)) return new T[0];
            string ext = typeof(T) == typeof(Sprite) ? ".png" : ".json";
            return Directory.GetFiles(dir, "*" + ext).OrderBy(f => f)
                .Select(f => Load<T>(Path.Combine(folder, Path.GetFileNameWithoutExtension(f)))).Where(x => x != null).ToArray();
        }

        // A prefab is <path>.json: { "Full.Type.Name": { "field": value, ... }, ... }, one entry a
        // root component. Enum fields take member names, Sprite fields resource paths.
        static GameObject LoadPrefab(string path)
        {
            if (loaded.TryGetValue(path, out var cached)) return (GameObject)cached;
            string file = Path.Combine(Root, path + ".json");
            if (!File.Exists(file)) return null;
            var go = new GameObject(Path.GetFileName(path), false);
            foreach (var entry in JsonNode.Parse(File.ReadAllText(file)).AsObject())
            {
                Type type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(entry.Key)).FirstOrDefault(t => t != null)
                    ?? throw new InvalidOperationException("No component type " + entry.Key + " for " + file);
                Component c = go.AddComponent(type);
                foreach (var field in entry.Value.AsObject())
                {
                    FieldInfo f = type.GetField(field.Key, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                    f.SetValue(c, Convert(field.Value, f.FieldType));
                }
            }
            loaded[path] = go;
            return go;
        }

        static object Convert(JsonNode node, Type type)
        {
            if (type.IsEnum) return Enum.Parse(type, node.GetValue<string>());
            if (typeof(Object).IsAssignableFrom(type)) return Load(node.GetValue<string>(), type);
            return node.Deserialize(type);
        }
    }

    public static class Screen
    {
        public static bool fullScreen = true;
        /// <summary>
        /// Always 1920 by 1080, whatever the display; Unity reports the monitor's real resolution.
        /// </summary>
        public static Resolution currentResolution => new Resolution { width = 1920, height = 1080 };
    }

    public struct Resolution { public int width, height; }

    public static class AudioListener
    {
        public static float volume = 1f;
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 zero => new Vector2(0, 0);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color white => new Color(1, 1, 1);
        public static implicit operator Color(Color32 c) => new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
    }

    public struct Color32
    {
        public byte r, g, b, a;
        public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

    /// <summary>A sprite asset: a blank placeholder known by its name.</summary>
    public class Sprite : Object { }
    public class AudioClip : Object { }
    public class Material : Object { }

    public class AudioSource : Behaviour
    {
        public float volume = 1f, pitch = 1f;
        public AudioClip clip;
        public bool loop;
        public bool isPlaying { get; private set; }
        /// <summary>
        /// isPlaying stays true until Stop; in Unity it turns false when a clip that does not loop
        /// ends.
        /// </summary>
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    /// <summary>Keeps its parameters so they can be read back; nothing animates.</summary>
    public class Animator : Behaviour
    {
        public readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        public void SetBool(string name, bool value) => parameters[name] = value;
        public bool GetBool(string name) => parameters.TryGetValue(name, out var v) && v is bool b && b;
        public void SetTrigger(string name) => parameters[name] = "trigger";
        public void ResetTrigger(string name) => parameters.Remove(name);
        public void SetFloat(string name, float value) => parameters[name] = value;
        public float GetFloat(string name) => parameters.TryGetValue(name, out var v) && v is float f ? f : 0f;
        public void Play(string state) => parameters["state"] = state;
    }

    /// <summary>The legacy animation component; it only records that it was played.</summary>
    public class Animation : Behaviour
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
    }

    public class Collider2D : Behaviour { }
    public struct RaycastHit2D { public Collider2D collider; }
    public static class Physics2D
    {
        /// <summary>
        /// Always an empty hit and no collider is tested; Unity casts the ray against the scene's
        /// 2D colliders.
        /// </summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) => new RaycastHit2D();
    }
}
