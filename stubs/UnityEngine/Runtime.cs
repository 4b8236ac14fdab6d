// Stand-in for the Unity engine: time, screen, log, saved preferences, camera, canvas, art and the
// speaker, as far as the game's scripts and the example call them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {

    public static class Time {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
    }

    public static class Screen {

        // A portrait phone.
        public static int width { get; private set; } = 1080;
        public static int height { get; private set; } = 1920;

        public static void SetResolution(int _width, int _height, bool fullscreen) {
            width = _width;
            height = _height;
            foreach (Canvas canvas in Object.FindObjectsOfType<Canvas>(true)) {
                canvas.Place();
            }
        }
    }

    public static class Debug {
        public static void Log(object message) {
            Console.WriteLine(message);
        }
    }

    // Keeps its values in a text file in the working directory, a "key=value" line each.
    public static class PlayerPrefs {

        private const string path = "PlayerPrefs.txt";

        private static Dictionary<string, int> Load() {
            Dictionary<string, int> values = new Dictionary<string, int>();
            if (File.Exists(path)) {
                foreach (string line in File.ReadAllLines(path)) {
                    string[] pair = line.Split('=');
                    values[pair[0]] = int.Parse(pair[1]);
                }
            }
            return values;
        }

        public static int GetInt(string key, int defaultValue = 0) {
            return Load().TryGetValue(key, out int value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value) {
            Dictionary<string, int> values = Load();
            values[key] = value;
            File.WriteAllLines(path, values.Select(p => p.Key + "=" + p.Value));
        }
    }

    public class Camera : Behaviour {

        public static Camera main { get; private set; }

        public float orthographicSize = 5f;
        public Color backgroundColor;

        void Awake() {
            main = this;
        }
    }

    public class Canvas : Behaviour {

        void Awake() {
            Place();
        }

        // An overlay canvas stays at the middle of the screen.
        internal void Place() {
            transform.position = new Vector3(Screen.width * 0.5f, Screen.height * 0.5f);
        }
    }

    public class Sprite : Object {
    }

    public class AudioClip : Object {
    }

    public class AudioSource : Behaviour {

        public float volume = 1f;

        // The speaker: prints the clip's name.
        public void PlayOneShot(AudioClip clip) {
            Console.WriteLine("sound: " + clip.name);
        }
    }
}
