// Stand-in for the Unity engine's platform services: Application, Time, Screen, Input (set by the
// host), Camera (orthographic), Debug and Handheld (which print a line).
using System;

namespace UnityEngine
{
    public enum RuntimePlatform { Android }

    public enum SystemLanguage { Chinese, English, Japanese, Korean, ChineseSimplified, ChineseTraditional, Unknown }

    public enum KeyCode { Escape }

    public static class Application
    {
        public static string persistentDataPath = ".";
        public static RuntimePlatform platform = RuntimePlatform.Android;
        public static SystemLanguage systemLanguage = SystemLanguage.English;
        public static int targetFrameRate = -1;
        /// <summary>
        /// Fixed here; in Unity it comes from the project's build settings.
        /// </summary>
        public static string version = "1.0";

        public static void OpenURL(string url) => Engine.Out.WriteLine("OpenURL " + url);
    }

    public static class Time
    {
        public static float timeScale = 1f;
        public static float fixedDeltaTime = 0.02f;
    }

    public static class Screen
    {
        public static int width = 720;
        public static int height = 1280;
    }

    public static class Input
    {
        internal static bool s_bMouseDown;
        internal static bool s_bEscapeUp;

        public static Vector3 mousePosition { get; internal set; }

        public static bool GetMouseButtonDown(int button) => button == 0 && s_bMouseDown;
        public static bool GetKeyUp(KeyCode key) => key == KeyCode.Escape && s_bEscapeUp;

        /// <summary>A touch at a screen point, seen for one frame.</summary>
        public static void Touch(Vector3 screen) { mousePosition = screen; s_bMouseDown = true; }

        /// <summary>The back key released, seen for one frame.</summary>
        public static void Back() => s_bEscapeUp = true;

        internal static void Clear() { s_bMouseDown = false; s_bEscapeUp = false; }
    }

    /// <summary>An orthographic camera mapping Screen pixels to world units.</summary>
    public class Camera : Behaviour
    {
        public static Camera main { get; set; }

        public float orthographicSize = 6.4f;

        float HalfWidth => orthographicSize * Screen.width / Screen.height;

        /// <summary>
        /// The point's z passes through unchanged. Unity treats it as the distance in front of the
        /// camera and adds the camera's own z, so the two agree only for a camera at z 0.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 p) => new Vector3(
            transform.position.x + (p.x / Screen.width * 2 - 1) * HalfWidth,
            transform.position.y + (p.y / Screen.height * 2 - 1) * orthographicSize, p.z);

        public Vector3 WorldToScreenPoint(Vector3 p) => new Vector3(
            ((p.x - transform.position.x) / HalfWidth + 1) / 2 * Screen.width,
            ((p.y - transform.position.y) / orthographicSize + 1) / 2 * Screen.height, p.z);
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Out.WriteLine(message);
    }

    public static class Handheld
    {
        public static void Vibrate() => Engine.Out.WriteLine("Vibrate");
    }
}
