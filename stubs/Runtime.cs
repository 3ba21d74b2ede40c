// Stand-in for the engine's runtime services: time, input, scenes, application, logging,
// preferences, JSON, screen capture and device settings. Plain, with no device behind them.
using System;
using System.IO;
using System.IO.Compression;
using System.Text.Json;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1f;
    }

    public enum KeyCode { None, Escape }

    public struct Touch
    {
        public Vector2 position;
    }

    public static class Input
    {
        public static int touchCount { get { return Engine.touches.Count; } }
        public static Touch GetTouch(int index) { return new Touch { position = Engine.touches[index] }; }
        public static bool GetKeyDown(KeyCode key) { return Engine.keysDown.Contains(key); }
    }

    public enum RuntimePlatform { LinuxPlayer, WindowsPlayer, OSXPlayer, Android, IPhonePlayer }
    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }
    public enum ThreadPriority { Low, BelowNormal, Normal, High }

    public static class Application
    {
        static string dataPath = Path.GetFullPath("SaveData");

        /// <summary>A folder on this machine, created when missing; the host and each test may set it.</summary>
        public static string persistentDataPath
        {
            get { Directory.CreateDirectory(dataPath); return dataPath; }
            set { dataPath = Path.GetFullPath(value); }
        }

        public static string version = "1.0";
        public static int targetFrameRate = -1;
        public static ThreadPriority backgroundLoadingPriority = ThreadPriority.Normal;
        public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;

        public static RuntimePlatform platform
        {
            get
            {
                if (OperatingSystem.IsWindows()) return RuntimePlatform.WindowsPlayer;
                return OperatingSystem.IsMacOS() ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer;
            }
        }

        public static void Quit() { Engine.QuitRequested = true; }

        // The browser's stand-in prints the address it would open.
        public static void OpenURL(string url) { Console.WriteLine("Open URL: " + url); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public static class PlayerPrefs
    {
        static readonly System.Collections.Generic.Dictionary<string, int> ints = new System.Collections.Generic.Dictionary<string, int>();
        /// <summary>
        /// Values live only in this dictionary for the life of the process and are never written to
        /// disk as Unity's are; there is also no getter to read them back.
        /// </summary>
        public static void SetInt(string key, int value) { ints[key] = value; }
    }

    public static class JsonUtility
    {
        static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

        /// <summary>
        /// System.Text.Json also writes public properties, while Unity's JsonUtility writes only
        /// serializable fields.
        /// </summary>
        public static string ToJson(object obj) { return JsonSerializer.Serialize(obj, obj.GetType(), options); }

        public static T FromJson<T>(string json)
        {
            try { return JsonSerializer.Deserialize<T>(json, options); }
            catch (JsonException e) { throw new ArgumentException("JSON parse error: " + e.Message, e); }
        }
    }

    public static class Screen
    {
        /// <summary>
        /// A fixed portrait size that the host may overwrite, where Unity reports the real display.
        /// </summary>
        public static int width = 1080;
        public static int height = 1920;
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class QualitySettings
    {
        public static int vSyncCount = 1;
    }

    public static class Handheld
    {
        /// <summary>
        /// Empty body: no indicator is shown.
        /// </summary>
        public static void StartActivityIndicator() { }
    }

    public static class ScreenCapture
    {
        // The renderer's stand-in: a blank (white) PNG of the screen's size.
        public static void CaptureScreenshot(string filename)
        {
            int w = Screen.width, h = Screen.height;
            var raw = new MemoryStream();
            using (var z = new ZLibStream(raw, CompressionLevel.Optimal, true))
            {
                var row = new byte[1 + w * 3];
                for (int i = 1; i < row.Length; i++) row[i] = 255;
                for (int y = 0; y < h; y++) z.Write(row, 0, row.Length);
            }
            // The file is written at once, before this call returns, while Unity takes the capture
            // at the end of the current frame.
            using (var file = File.Create(Path.Combine(Application.persistentDataPath, filename)))
            {
                file.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
                var header = new byte[13];
                BigEndian(header, 0, (uint)w);
                BigEndian(header, 4, (uint)h);
                header[8] = 8; header[9] = 2;
                Chunk(file, "IHDR", header);
                Chunk(file, "IDAT", raw.ToArray());
                Chunk(file, "IEND", new byte[0]);
            }
        }

        static void BigEndian(byte[] buffer, int at, uint value)
        {
            buffer[at] = (byte)(value >> 24); buffer[at + 1] = (byte)(value >> 16);
            buffer[at + 2] = (byte)(value >> 8); buffer[at + 3] = (byte)value;
        }

        static void Chunk(Stream s, string type, byte[] data)
        {
            var head = new byte[8];
            BigEndian(head, 0, (uint)data.Length);
            for (int i = 0; i < 4; i++) head[4 + i] = (byte)type[i];
            uint crc = 0xFFFFFFFF;
            for (int i = 4; i < 8 + data.Length; i++)
            {
                crc ^= i < 8 ? head[i] : data[i - 8];
                for (int k = 0; k < 8; k++) crc = (crc >> 1) ^ (0xEDB88320 & (uint)-(int)(crc & 1));
            }
            var tail = new byte[4];
            BigEndian(tail, 0, ~crc);
            s.Write(head); s.Write(data); s.Write(tail);
        }
    }

    public sealed class AsyncOperation
    {
        internal int scene;
        public float progress { get; internal set; }
        public bool allowSceneActivation = true;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene() { return new Scene { buildIndex = Engine.activeScene }; }
        public static void LoadScene(int sceneBuildIndex) { Engine.RequestLoad(sceneBuildIndex); }
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) { return Engine.RequestLoadAsync(sceneBuildIndex); }
    }
}
