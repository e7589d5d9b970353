// Stand-in for the game engine's runtime services: time, scenes, screen, input, GUI drawing,
// saved data, assets, log, the device, the phone's Java side and the web form. The host
// (Host.cs) sets what a device would and reads what the game drew, logged, loaded and opened.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        /// <summary>
        /// Fixed at 0.02 and read-only here; Unity's is settable.
        /// </summary>
        public static float fixedDeltaTime { get { return 0.02f; } }
        public static float timeScale = 1;
    }

    public enum RuntimePlatform { LinuxPlayer, IPhonePlayer, Android }
    public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        public static RuntimePlatform platform { get; internal set; }
        public static bool isEditor { get { return false; } }
        public static NetworkReachability internetReachability { get; internal set; }
        public static string loadedLevelName { get; internal set; }
        public static void LoadLevel(string name) { Host.nextScene = name; }
        public static void Quit() { Host.quit = true; Host.Report("quit"); }
        /// <summary>
        /// Only reported; no browser is opened.
        /// </summary>
        public static void OpenURL(string url) { Host.Report("open " + url); }
    }

    public static class Screen
    {
        public static int width = 1024;
        public static int height = 768;
    }

    public enum KeyCode { Escape }

    public struct Touch
    {
        public Vector2 position;
    }

    public static class Input
    {
        internal static Touch[] touchList = new Touch[0];
        internal static bool mouseHeld, mouseDown;
        internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        public static Vector3 mousePosition { get; internal set; }
        public static Vector3 acceleration { get; internal set; }
        public static Touch[] touches { get { return touchList; } }
        /// <summary>
        /// Only the left button (0) ever reads as held or pressed here.
        /// </summary>
        public static bool GetMouseButton(int button) { return button == 0 && mouseHeld; }
        public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
        public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
        /// <summary>
        /// An axis the host never set reads 0 here, where Unity throws for an axis that is not set
        /// up.
        /// </summary>
        public static float GetAxis(string axisName) { float v; return axes.TryGetValue(axisName, out v) ? v : 0; }
    }

    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public static bool HasKey(string key) { return values.ContainsKey(key); }
        public static void DeleteAll() { values.Clear(); }
        public static void SetInt(string key, int value) { values[key] = value; }
        public static void SetFloat(string key, float value) { values[key] = value; }
        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { object v; return values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
        public static float GetFloat(string key) { object v; return values.TryGetValue(key, out v) && v is float ? (float)v : 0; }
    }

    public static class Resources
    {
        internal static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
        /// <summary>
        /// Without a type this looks for a texture; Unity's Load(path) takes any asset type.
        /// </summary>
        public static Object Load(string path) { return Load(path, typeof(Texture)); }
        /// <summary>What the host registered under the path; else a blank texture for a texture path.</summary>
        public static Object Load(string path, Type type)
        {
            Object found;
            if (assets.TryGetValue(path, out found)) return found;
            if (!typeof(Texture).IsAssignableFrom(type)) return null;
            return assets[path] = new Texture2D(64, 64) { name = path.Substring(path.LastIndexOf('/') + 1) };
        }
        /// <summary>
        /// Frees nothing here.
        /// </summary>
        public static void UnloadUnusedAssets() { }
    }

    public static class Debug
    {
        public static void Log(object message) { Host.Report("log " + message); }
        public static void LogWarning(object message) { Host.Report("warning " + message); }
    }

    public enum ScaleMode { StretchToFill }

    /// <summary>What a GUI call drew in the current frame: a texture, label or button.</summary>
    public class Drawn
    {
        public string kind, name, text;
        public Rect rect;
        public override string ToString() { return kind + " " + (name ?? "\"" + text + "\"") + " " + rect; }
    }

    public static class GUI
    {
        internal static Vector2 offset;
        static readonly Stack<Vector2> groups = new Stack<Vector2>();
        public static Color color = Color.white;
        /// <summary>
        /// Has no effect here; Unity uses it to order GUI drawn by different scripts.
        /// </summary>
        public static int depth;
        public static GUISkin skin;

        static Rect Place(Rect r) { return new Rect(r.x + offset.x, r.y + offset.y, r.width, r.height); }
        static void Keep(string kind, string name, string text, Rect r) { Host.drawn.Add(new Drawn { kind = kind, name = name, text = text, rect = Place(r) }); }

        public static void DrawTexture(Rect position, Texture image) { Keep("texture", image != null ? image.name : "(none)", null, position); }
        /// <summary>
        /// Scale mode and alpha blending are ignored.
        /// </summary>
        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend) { DrawTexture(position, image); }
        public static void Label(Rect position, string text) { Keep("label", null, text, position); }
        public static void Label(Rect position, Texture image) { Keep("label", image != null ? image.name : "(none)", null, position); }

        /// <summary>True in the frame in which a tap falls inside the rect.</summary>
        public static bool Button(Rect position, string text) { Keep("button", null, text, position); return Tapped(position); }
        public static bool Button(Rect position, Texture image) { Keep("button", image != null ? image.name : "(none)", null, position); return Tapped(position); }
        /// <summary>
        /// True on the frame the press lands, with the mouse's bottom-up y turned into GUI's
        /// top-down y (y 700 on a 768-high screen is GUI y 68); Unity's button answers on release
        /// instead.
        /// </summary>
        static bool Tapped(Rect r)
        {
            return Input.mouseDown && Place(r).Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
        }

        /// <summary>
        /// Only shifts later rects; unlike Unity, nothing drawn is clipped to the group.
        /// </summary>
        public static void BeginGroup(Rect position) { groups.Push(offset); offset = new Vector2(offset.x + position.x, offset.y + position.y); }
        public static void EndGroup() { offset = groups.Count > 0 ? groups.Pop() : new Vector2(0, 0); }
    }

    public static class GUIUtility
    {
        /// <summary>
        /// Empty: the GUI is never rotated, unlike Unity.
        /// </summary>
        public static void RotateAroundPivot(float angle, Vector2 pivotPoint) { }
    }

    public static class SystemInfo
    {
        public static string deviceUniqueIdentifier { get { return "host-device"; } }
    }

    public class WWWForm
    {
        internal readonly Dictionary<string, string> fields = new Dictionary<string, string>();
        public void AddField(string fieldName, string value) { fields[fieldName] = value; }
    }

    /// <summary>Reports the address and the form to the host; sends nothing.</summary>
    public class WWW
    {
        public WWW(string url, WWWForm form)
        {
            Host.Report("form for " + url + " kept, not sent: " + string.Join(", ", form.fields.Select(f => f.Key + "=" + f.Value)));
        }
        public static string EscapeURL(string s) { return Uri.EscapeDataString(s).Replace("%20", "+"); }
    }

    public enum iPhoneMovieControlMode { CancelOnTouch }
    public static class iPhoneUtils
    {
        public static void PlayMovie(string path, Color bgColor, iPhoneMovieControlMode controlMode) { Host.Report("movie " + path); }
    }

    /// <summary>The phone's Java side: each call is reported and answers the type's default.</summary>
    public class AndroidJavaObject : IDisposable
    {
        protected readonly string className;
        public AndroidJavaObject(string className) { this.className = className; }
        static T Answer<T>() { return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject("result") : default(T); }
        void Report(string method, object[] args) { Host.Report("java " + className + "." + method + "(" + string.Join(", ", args) + ")"); }
        public void Call(string method, params object[] args) { Report(method, args); }
        public T Call<T>(string method, params object[] args) { Report(method, args); return Answer<T>(); }
        public void CallStatic(string method, params object[] args) { Report(method, args); }
        public T CallStatic<T>(string method, params object[] args) { Report(method, args); return Answer<T>(); }
        public void Dispose() { }
    }
    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
    public static class AndroidJNI
    {
        public static int AttachCurrentThread() { Host.Report("java AttachCurrentThread"); return 0; }
    }
}
