// Stand-in for the Unity engine, not the engine itself: the state the host owns (time, input,
// the log, scenes, saved preferences, the application) as the scripts call it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
    }

    public static class Input
    {
        public static float GetAxisRaw(string axisName) =>
            axisName == "Mouse X" ? Engine.mouseX : axisName == "Mouse Y" ? Engine.mouseY : 0;
    }

    public static class Screen
    {
        public static int width = 1920, height = 1080;
    }

    public static class GUI
    {
        /// <summary>
        /// True in the frame the host presses the button with this text.
        /// </summary>
        public static bool Button(Rect position, string text) => Engine.button == text;
    }

    /// <summary>
    /// Keeps what was logged, so a test can see that nothing went wrong.
    /// </summary>
    public static class Debug
    {
        public static readonly List<string> log = new List<string>(), errors = new List<string>();

        public static void Log(object message) => log.Add(message?.ToString());
        public static void LogError(object message) => errors.Add(message?.ToString());
        public static void LogException(Exception exception) => LogError(exception);

        // Lines in the editor's scene view only; nothing is drawn here.
        public static void DrawLine(Vector3 start, Vector3 end, Color color)
        {
        }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static bool HasKey(string key) => ints.ContainsKey(key);
        public static int GetInt(string key, int defaultValue = 0) => ints.TryGetValue(key, out int v) ? v : defaultValue;
        public static void SetInt(string key, int value) => ints[key] = value;
        public static void DeleteAll() => ints.Clear();
    }

    public static class Application
    {
        /// <summary>The last address handed to the system, and whether quitting was asked.</summary>
        public static string openedURL { get; internal set; }
        public static bool quitRequested { get; internal set; }

        public static int loadedLevel => SceneManagement.SceneManager.GetActiveScene().buildIndex;
        public static void LoadLevel(int index) => SceneManagement.SceneManager.LoadScene(index);
        public static void LoadLevel(string name) => SceneManagement.SceneManager.LoadScene(name);
        public static void OpenURL(string url) => openedURL = url;
        public static void Quit() => quitRequested = true;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex { get; internal set; }
        public string name { get; internal set; }
    }

    /// <summary>
    /// One active scene; a load takes effect at the end of the frame. Scenes are known by the
    /// names the host lists in build order.
    /// </summary>
    public static class SceneManager
    {
        public static string[] scenesInBuild = new string[0];
        internal static Scene active;
        internal static Scene? pending;

        public static Scene GetActiveScene() => active;

        public static void LoadScene(int sceneBuildIndex) =>
            pending = new Scene { buildIndex = sceneBuildIndex, name = sceneBuildIndex >= 0 && sceneBuildIndex < scenesInBuild.Length ? scenesInBuild[sceneBuildIndex] : "" };

        public static void LoadScene(string sceneName) =>
            pending = new Scene { buildIndex = Array.IndexOf(scenesInBuild, sceneName), name = sceneName };
    }
}
