// Stands in for Unity's engine: time, chance, input, the screen, the application and debugging.
namespace UnityEngine
{
    public static class Mathf
    {
        public static float Abs(float f) => System.Math.Abs(f);
    }

    public static class Random
    {
        static readonly System.Random source = new System.Random();

        /// <summary>A whole number from min up to, but not including, max.</summary>
        public static int Range(int min, int max) => source.Next(min, max);

        /// <summary>A number from min to max, both included.</summary>
        public static float Range(float min, float max) => min + (float)source.NextDouble() * (max - min);
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float timeSinceLevelLoad { get; internal set; }
    }

    public static class Debug
    {
        /// <summary>Draws nothing, as in a built game.</summary>
        public static void DrawRay(Vector3 start, Vector3 direction, Color color)
        {
        }
    }

    public static class Application
    {
        public static int targetFrameRate { get; set; } = -1;
        public static int loadedLevel { get; internal set; }

        /// <summary>Scenes are not built here: a load is recorded for the host to read.</summary>
        public static void LoadLevel(string name) => Host.LevelAsked = name;

        public static void LoadLevel(int index) => Host.LevelAsked = index;
        public static void Quit() => Host.QuitAsked = true;
        public static void OpenURL(string url) => Host.UrlOpened = url;
    }

    public static class Screen
    {
        public static int width { get; private set; }
        public static int height { get; private set; }
        public static bool fullScreen { get; private set; }

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
            fullScreen = fullscreen;
        }
    }

    public static class Input
    {
        public static Touch[] touches => Host.touches;
    }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
    }

    public enum TouchPhase
    {
        Began,
        Moved,
        Ended,
        Canceled,
    }
}
