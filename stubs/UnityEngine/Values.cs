// Stand-in for the Unity engine's value types and static services: not Unity, only the members the
// game's scripts use. Input, Time and Application are driven by the host through Engine.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);

        public override string ToString() => "(" + x.ToString("F1") + ", " + y.ToString("F1") + ", " + z.ToString("F1") + ")";
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    /// <summary>A box in x and y, as 2D colliders have.</summary>
    public struct Bounds
    {
        internal static readonly Bounds none = new Bounds { min = new Vector2(float.PositiveInfinity, float.PositiveInfinity), max = new Vector2(float.NegativeInfinity, float.NegativeInfinity) };
        internal Vector2 min, max;

        internal Bounds(Vector2 center, Vector2 size)
        {
            min = new Vector2(center.x - size.x / 2, center.y - size.y / 2);
            max = new Vector2(center.x + size.x / 2, center.y + size.y / 2);
        }

        public bool Intersects(Bounds other) => min.x <= other.max.x && max.x >= other.min.x && min.y <= other.max.y && max.y >= other.min.y;
    }

    public static class Mathf
    {
        /// <summary>
        /// When min is above max, this returns max, while Unity's Mathf.Clamp tests min first:
        /// Clamp(4, 5, 3) gives 3 here and 5 in Unity.
        /// </summary>
        public static float Clamp(float value, float min, float max) => Math.Min(Math.Max(value, min), max);
    }

    public static class Time
    {
        public static float timeSinceLevelLoad => (float)(Engine.time - Engine.levelStart);
    }

    public enum KeyCode
    {
        DownArrow,
        Escape,
        Z,
    }

    /// <summary>The left button is button 0.</summary>
    public static class Input
    {
        internal static bool held, down, up;
        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();

        public static Vector3 mousePosition { get; internal set; }

        /// <summary>
        /// Only button 0 can ever read as down in this stub; Unity also reports buttons 1 and 2.
        /// </summary>
        public static bool GetMouseButtonDown(int button) => button == 0 && down;

        public static bool GetMouseButtonUp(int button) => button == 0 && up;

        public static bool GetKeyDown(KeyCode key) => keys.Contains(key);
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.log.Add(message == null ? "Null" : message.ToString());
    }

    public enum RuntimePlatform
    {
        Android,
    }

    public static class Application
    {
        /// <summary>The game's platform.</summary>
        public static RuntimePlatform platform => RuntimePlatform.Android;

        public static void Quit()
        {
            Engine.quit = true;
            Engine.log.Add("Application.Quit");
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = string.Empty;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>The scene ends at the end of this frame, and the host learns which one comes next.</summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            Engine.loading = sceneBuildIndex;
            Engine.log.Add("LoadScene " + sceneBuildIndex);
        }
    }
}
