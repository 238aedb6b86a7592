// Stand-in for Unity's static services (Screen, PlayerPrefs, Application, Time, Input, Random,
// Mathf, SystemInfo) and its web request: only the members that the game's scripts call. It is
// not Unity's code; the host's driver (Host.cs) feeds time and input.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine
{
    public static class Screen
    {
        public static int width => 1280;
        public static int height => 720;
    }

    /// <summary>Kept in memory for the run.</summary>
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static bool HasKey(string key) => values.ContainsKey(key);
        public static int GetInt(string key) => values.TryGetValue(key, out object value) && value is int number ? number : 0;
        public static void SetInt(string key, int value) => values[key] = value;
        public static string GetString(string key) => values.TryGetValue(key, out object value) && value is string text ? text : "";
        public static void SetString(string key, string value) => values[key] = value;
        public static void DeleteKey(string key) => values.Remove(key);
        public static void Save() { }
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; } = "";

        /// <summary>Takes effect at the start of the next frame.</summary>
        public static void LoadLevel(string name) => Host.pendingLevel = name;

        public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);

        public static void Quit()
        {
            Console.WriteLine("Quit");
            Host.Quitted = true;
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float timeSinceLevelLoad { get; internal set; }
        public static float timeScale { get; set; } = 1;
    }

    public static class Input
    {
        public static Vector3 acceleration { get; internal set; }
        public static bool GetKeyDown(KeyCode key) => Host.key == key;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>From min up to, but not including, max.</summary>
        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class Mathf
    {
        public static float Abs(float f) => Math.Abs(f);
        public static float Round(float f) => (float)Math.Round(f);
    }

    public static class SystemInfo
    {
        public static string deviceUniqueIdentifier { get; } =
            Convert.ToHexString(SHA1.HashData(Encoding.UTF8.GetBytes(Environment.MachineName))).ToLowerInvariant();
    }

    /// <summary>
    /// Answers from the file www/&lt;host&gt;&lt;path&gt; beside this assembly, the stand-in of the
    /// studio's server; "" where there is none. A yield of it resumes in the next frame.
    /// </summary>
    public class WWW
    {
        public string text { get; }
        public Texture2D texture { get; }

        public WWW(string url)
        {
            Console.WriteLine("WWW GET " + url);
            texture = new Texture2D { name = url };
            text = "";
            if (Uri.TryCreate(url, UriKind.Absolute, out Uri uri))
            {
                string file = Path.Combine(Path.GetDirectoryName(typeof(WWW).Assembly.Location), "www", uri.Host + uri.AbsolutePath);
                if (File.Exists(file)) text = File.ReadAllText(file);
            }
        }
    }

    /// <summary>A yield of it resumes once that much scaled time has passed.</summary>
    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }
}
