// Stand-in for the Unity engine (namespace UnityEngine), not the engine itself: the components, GUI,
// input, maths and device services that src/ and the example call. Sounds, animations, logs and the level
// loaded are printed, as the console stands in for the device.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0f);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator *(Vector3 v, float d) => new Vector3(v.x * d, v.y * d, v.z * d);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 v) => v * -1f;
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) =>
            new Vector3(Mathf.Lerp(a.x, b.x, t), Mathf.Lerp(a.y, b.y, t), Mathf.Lerp(a.z, b.z, t));
        public override string ToString() => FormattableString.Invariant($"({x:0.0###}, {y:0.0###}, {z:0.0###})");
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public static Quaternion identity => new Quaternion { w = 1f };
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
        public bool Contains(Vector2 p) => p.x >= x && p.x < x + width && p.y >= y && p.y < y + height;
    }

    public static class Mathf
    {
        public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);
    }

    public static class Random
    {
        private static readonly System.Random source = new System.Random();
        public static float Range(float min, float max) => min + (float)source.NextDouble() * (max - min);
    }

    public static class Time
    {
        /// <summary>
        /// Always 0.02 seconds, the fixed Engine frame, while Unity's deltaTime is the measured
        /// time of the last frame.
        /// </summary>
        public static float deltaTime => Engine.frame;
    }

    public static class Screen
    {
        /// <summary>
        /// A fixed 1280 by 800 screen, where Unity reports the size of the real display or window.
        /// </summary>
        public static int width => 1280;
        public static int height => 800;
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Input
    {
        public static Touch[] touches => Engine.touches;
        public static int touchCount => Engine.touches.Length;
        public static Touch GetTouch(int index) => Engine.touches[index];
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine("log: " + message);
    }

    /// <summary>Keeps its ints in a file (key=value lines), so they survive a restart.</summary>
    public static class PlayerPrefs
    {
        public static string path = "PlayerPrefs.txt";

        public static int GetInt(string key, int defaultValue = 0) => Read().TryGetValue(key, out int value) ? value : defaultValue;

        /// <summary>
        /// Each SetInt rewrites the whole text file at once, while Unity keeps preferences in its
        /// own platform store and writes them on Save or on quit.
        /// </summary>
        public static void SetInt(string key, int value)
        {
            Dictionary<string, int> all = Read();
            all[key] = value;
            File.WriteAllLines(path, all.Select(pair => pair.Key + "=" + pair.Value));
        }

        private static string readPath;
        private static Dictionary<string, int> kept;

        /// <summary>The ints of the file at path, read once for each path.</summary>
        private static Dictionary<string, int> Read()
        {
            if (readPath != path)
                kept = !File.Exists(readPath = path) ? new Dictionary<string, int>()
                    : File.ReadAllLines(path).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]));
            return kept;
        }
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; }

        /// <summary>Ends this scene and says which level loads.</summary>
        public static void LoadLevel(string name)
        {
            // Unity would replace the scene with the named level; this only drops every object and
            // records the name.
            Engine.Reset();
            loadedLevelName = name;
            Console.WriteLine("level loaded: " + name);
        }
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;

        public static Camera main => Engine.Live.Where(o => o.tag == "MainCamera")
            .Select(o => o.GetComponent<Camera>()).FirstOrDefault(camera => camera && camera.enabled);
    }

    public class GUITexture : Behaviour
    {
        public Rect pixelInset;

        internal Rect screenRect => new Rect(transform.position.x * Screen.width + pixelInset.x,
            transform.position.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);

        /// <summary>Whether the point, in pixels from the bottom-left, lies on the texture, active or not.</summary>
        public bool HitTest(Vector2 screenPosition) => screenRect.Contains(screenPosition);
    }

    public class GUIText : Behaviour
    {
        public string text = "";
    }

    public class GUISkin : Object
    {
    }

    public static class GUI
    {
        public static GUISkin skin;

        /// <summary>position is in pixels from the top-left; a touch inside it gives the value under the finger.</summary>
        public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
        {
            // Unity's slider is drawn and follows drags through GUI events; this one only
            // hit-tests the current frame's touches and jumps to the value under the finger.
            foreach (Touch touch in Input.touches)
            {
                Vector2 point = new Vector2(touch.position.x, Screen.height - touch.position.y);
                if (position.Contains(point)) return Mathf.Lerp(leftValue, rightValue, (point.x - position.x) / position.width);
            }
            return value;
        }
    }

    public static class GUILayout
    {
        public static void Label(string text) => Engine.labels.Add(text);
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip, float volumeScale) =>
            Console.WriteLine(FormattableString.Invariant($"sound: {clip.name} at {volumeScale}"));
    }

    public class Animation : Behaviour
    {
        public void Play(string animation) => Console.WriteLine("animation: " + animation);
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool isKinematic;

        /// <summary>A force over one frame, on a mass of 1; a kinematic body is frozen and takes none.</summary>
        public void AddForce(Vector3 force)
        {
            // Nothing here ever moves the body by its velocity or applies gravity, unlike Unity's
            // physics step.
            if (!isKinematic) velocity = velocity + force * Time.deltaTime;
        }
    }

    public class Light : Behaviour
    {
    }

    public class Collider : Component
    {
        public bool isTrigger;
        public bool enabled = true;
    }

    public class Collision
    {
        public GameObject gameObject { get; }
        public Collision(GameObject other) { gameObject = other; }
    }
}
