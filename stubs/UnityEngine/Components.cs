// Stand-in for the Unity engine's components and services that the game calls: materials, the
// camera, rigidbodies and collisions, layers, audio sources, logging, PlayerPrefs (a file in the
// data folder), JsonUtility (System.Text.Json with fields) and Application.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute
    {
    }

    public sealed class CanvasGroup : Component
    {
        public float alpha = 1f;
    }

    public class Material : Object
    {
        readonly Dictionary<string, Color> m_colors = new Dictionary<string, Color>();
        readonly Dictionary<string, float> m_floats = new Dictionary<string, float>();

        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }

        public Color GetColor(string property)
        {
            Color c;
            return m_colors.TryGetValue(property, out c) ? c : Color.white;
        }

        public void SetColor(string property, Color value) { m_colors[property] = value; }

        public void SetFloat(string property, float value) { m_floats[property] = value; }
    }

    public sealed class Camera : Behaviour
    {
        public Color backgroundColor;

        public static Camera main
        {
            get
            {
                Camera[] cameras = FindObjectsOfType<Camera>();
                // Returns the first camera found, without checking its enabled state or the
                // MainCamera tag as Unity does.
                return cameras.Length > 0 ? cameras[0] : null;
            }
        }
    }

    public sealed class Rigidbody : Component
    {
        public bool isKinematic;
        public Vector3 velocity;
    }

    public class Collision
    {
        public Collision(GameObject other) { gameObject = other; }

        public GameObject gameObject { get; private set; }

        public override string ToString() { return "Collision with " + gameObject.name; }
    }

    public static class LayerMask
    {
        // Unity's built-in layers, then the project's own.
        static readonly string[] s_layers = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "", "Rope", "Ground" };

        public static int NameToLayer(string layerName) { return Array.IndexOf(s_layers, layerName); }
    }

    public sealed class TextMesh : Component
    {
        public string text = "";
    }

    public sealed class Texture2D : Object
    {
    }

    public sealed class AudioClip : Object
    {
    }

    // No sound device here: the source keeps its state.
    public sealed class AudioSource : Behaviour
    {
        public float volume = 1f;
        public bool mute;
        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = true; }

        public void Stop() { isPlaying = false; }

        public void PlayOneShot(AudioClip shot, float volumeScale)
        {
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }

        public static void LogError(object message) { Console.WriteLine("Error: " + message); }

        public static void LogException(Exception e) { Console.WriteLine("Exception: " + e); }
    }

    public static class PlayerPrefs
    {
        static string s_path;
        static Dictionary<string, string> s_values;

        static Dictionary<string, string> values
        {
            get
            {
                string path = Path.Combine(Application.persistentDataPath, "prefs.json");
                if (path != s_path)
                {
                    s_path = path;
                    s_values = File.Exists(path) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path)) : new Dictionary<string, string>();
                }
                return s_values;
            }
        }

        public static bool HasKey(string key) { return values.ContainsKey(key); }

        public static string GetString(string key)
        {
            string value;
            return values.TryGetValue(key, out value) ? value : "";
        }

        public static void SetString(string key, string value) { values[key] = value; }

        /// <summary>
        /// Stored as text, so GetString on this key gives the number's digits here; Unity keeps
        /// ints apart and would give its default.
        /// </summary>
        public static void SetInt(string key, int value) { values[key] = value.ToString(); }

        public static void DeleteAll() { values.Clear(); }

        /// <summary>
        /// Values reach the file only through Save here; Unity also writes them when the
        /// application quits.
        /// </summary>
        public static void Save()
        {
            string json = JsonSerializer.Serialize(values);
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllText(s_path, json);
        }
    }

    public static class JsonUtility
    {
        static readonly JsonSerializerOptions s_options = new JsonSerializerOptions { IncludeFields = true };

        /// <summary>
        /// Serializes public fields and properties here and skips private [SerializeField] fields,
        /// unlike Unity, which writes public and [SerializeField] fields but no properties.
        /// </summary>
        public static string ToJson(object obj) { return JsonSerializer.Serialize(obj, obj.GetType(), s_options); }

        public static T FromJson<T>(string json) { return JsonSerializer.Deserialize<T>(json, s_options); }
    }

    public enum NetworkReachability
    {
        NotReachable = 0,
        ReachableViaLocalAreaNetwork = 2
    }

    public static class Application
    {
        static NetworkReachability s_reachability = NetworkReachability.ReachableViaLocalAreaNetwork;

        // A 1x1 PNG: the renderer is not rebuilt, so a screenshot is a blank placeholder.
        static readonly byte[] s_blankPng = { 137, 80, 78, 71, 13, 10, 26, 10, 0, 0, 0, 13, 73, 72, 68, 82, 0, 0, 0, 1, 0, 0, 0, 1, 8, 2, 0, 0, 0, 144, 119, 83, 222, 0, 0, 0, 12, 73, 68, 65, 84, 120, 156, 99, 96, 96, 96, 0, 0, 0, 4, 0, 1, 246, 23, 56, 85, 0, 0, 0, 0, 73, 69, 78, 68, 174, 66, 96, 130 };

        // The data folder, named by the host.
        public static string persistentDataPath { get; set; }

        // The device's network state, set by the host.
        public static NetworkReachability internetReachability { get { return s_reachability; } set { s_reachability = value; } }

        public static void OpenURL(string url) { Debug.Log("Opening URL: " + url); }

        public static void CaptureScreenshot(string filename)
        {
            Directory.CreateDirectory(persistentDataPath);
            // The file is written at once here; Unity writes it only after the current frame has
            // rendered.
            File.WriteAllBytes(Path.Combine(persistentDataPath, filename), s_blankPng);
        }
    }

    public static class Resources
    {
        // Every live object of the type, inactive ones too.
        public static T[] FindObjectsOfTypeAll<T>() where T : Object
        {
            return GameObject.s_all.FindAll(g => g is T).ConvertAll(g => g as T).ToArray();
        }
    }

    public static class Social
    {
        /// <summary>
        /// Starts null here, so Social calls throw until a platform is set; Unity starts with its
        /// own default platform.
        /// </summary>
        public static SocialPlatforms.ISocialPlatform Active { get; set; }

        public static SocialPlatforms.ILocalUser localUser { get { return Active.localUser; } }

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            Active.ReportProgress(achievementID, progress, callback);
        }

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            Active.ReportScore(score, board, callback);
        }
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }

        void Authenticate(Action<bool> callback);
    }

    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }

        void ReportProgress(string achievementID, double progress, Action<bool> callback);

        void ReportScore(long score, string board, Action<bool> callback);
    }
}
