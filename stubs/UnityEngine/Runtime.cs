// Stand-in for the Unity engine, not Unity: the player's runtime that src/ reads (platform, screen,
// time, input, events, logging, resources, web requests). The host sets what a player would.
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        LinuxPlayer,
        IPhonePlayer,
        Android,
    }

    public static class Application
    {
        private static string _persistentDataPath;

        public static RuntimePlatform platform { get; set; }

        /// <summary>
        /// Host side: set once the app has asked to quit.
        /// </summary>
        public static bool isQuitting { get; set; }

        public static string persistentDataPath
        {
            get
            {
                Directory.CreateDirectory(_persistentDataPath);
                return _persistentDataPath;
            }
            set { _persistentDataPath = value; }
        }

        public static void Quit()
        {
            isQuitting = true;
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL " + url);
        }
    }

    public static class Screen
    {
        public static int width { get; set; }
        public static int height { get; set; }
    }

    public static class Time
    {
        public static float deltaTime { get; set; }
        public static float realtimeSinceStartup { get; set; }
    }

    public enum KeyCode
    {
        None,
        Escape,
    }

    public enum TouchPhase
    {
        Began,
        Moved,
    }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 deltaPosition;
    }

    public static class Input
    {
        /// <summary>
        /// Host side: the touches, the held mouse button 0 and the key released in this frame.
        /// </summary>
        public static Touch[] touches { get; set; } = new Touch[0];
        public static bool mouseButton0 { get; set; }
        public static KeyCode keyUp { get; set; }

        public static int touchCount
        {
            get { return touches.Length; }
        }

        public static Touch GetTouch(int index)
        {
            return touches[index];
        }

        public static bool GetMouseButton(int button)
        {
            return button == 0 && mouseButton0;
        }

        public static bool GetKeyUp(KeyCode key)
        {
            return key != KeyCode.None && key == keyUp;
        }
    }

    public enum EventType
    {
        Repaint,
        MouseDrag,
    }

    /// <summary>
    /// One object stands for the current event, as in Unity, so a kept reference sees each new event.
    /// </summary>
    public class Event
    {
        public static Event current { get; } = new Event();

        public EventType type { get; set; }
        public Vector2 delta { get; set; }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Error.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    /// <summary>
    /// No asset files exist here: a load gives a blank font named after the path's last segment.
    /// </summary>
    public static class Resources
    {
        public static Object Load(string path)
        {
            return new Font { name = path.Substring(path.LastIndexOf('/') + 1) };
        }

        public static void UnloadUnusedAssets()
        {
        }
    }

    /// <summary>
    /// Fetches for real: http(s) through HttpClient, file:// from disk.
    /// </summary>
    public class WWW
    {
        private readonly Task<string> _fetch;

        public WWW(string url)
        {
            _fetch = Fetch(url);
        }

        public bool isDone
        {
            get { return _fetch.IsCompleted; }
        }

        public string text
        {
            get { return _fetch.IsCompletedSuccessfully ? _fetch.Result : null; }
        }

        public string error
        {
            get { return _fetch.IsFaulted ? _fetch.Exception.InnerException.Message : null; }
        }

        private static async Task<string> Fetch(string url)
        {
            Uri uri = new Uri(url);
            if (uri.IsFile)
            {
                return File.ReadAllText(uri.LocalPath);
            }
            using (HttpClient client = new HttpClient())
            {
                return await client.GetStringAsync(uri);
            }
        }
    }
}
