// A stand-in for the Unity engine, not the engine. Unity hosts this project's scripts and can't run here,
// so this holds only the members that src/ calls, doing their work in memory, and the host's side:
// objects and components, one frame call (Host.Frame) that advances Time and resumes coroutines, and the
// device's input. It renders nothing, plays no sound and loads no scene: a level asked for is recorded.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        /// <summary>
        /// On a Component, Unity's name reads and writes its GameObject's name; here each object
        /// keeps its own field, so a component's name is null unless set.
        /// </summary>
        public string name;
        internal bool destroyed;

        public static implicit operator bool(Object obj)
        {
            return obj != null && !obj.destroyed;
        }

        /// <summary>Clones the original's GameObject as "name(Clone)" at that place; returns the clone's matching part.</summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
            GameObject clone = new GameObject(source.name + "(Clone)");
            clone.components.Clear();
            foreach (Component part in source.components) {
                Component copy = (Component)part.MemberwiseClone();
                copy.gameObject = clone;
                clone.components.Add(copy);
            }
            clone.transform = (Transform)clone.components[0];
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            if (original is GameObject)
                return clone as T;
            return (T)(Object)clone.components[source.components.IndexOf((Component)(Object)original)];
        }

        public static void DestroyImmediate(Object obj)
        {
            // Only GameObjects are accepted here: a component throws InvalidCastException, while
            // Unity destroys just that component.
            GameObject gameObject = (GameObject)obj;
            gameObject.destroyed = true;
            foreach (Component part in gameObject.components)
                part.destroyed = true;
            GameObject.scene.Remove(gameObject);
        }
    }

    public class GameObject : Object
    {
        /// <summary>The objects in the scene, in the order they were made.</summary>
        public static readonly List<GameObject> scene = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        public string tag;
        public bool active;
        public Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            tag = "Untagged";
            active = true;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T part = new T();
            part.gameObject = this;
            components.Add(part);
            return part;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component part in components)
                if (part is T found)
                    return found;
            return null;
        }

        public static GameObject Find(string name)
        {
            return scene.Find(found => found.active && found.name == name);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform { get { return gameObject.transform; } }

        public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }
    }

    public class MonoBehaviour : Component
    {
        internal static readonly List<Coroutine> running = new List<Coroutine>();

        public ParticleEmitter particleEmitter { get { return gameObject.GetComponent<ParticleEmitter>(); } }

        /// <summary>Runs the routine to its first yield now; Host.Frame resumes it later.</summary>
        public Coroutine StartCoroutine_Auto(IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine(routine);
            if (coroutine.Step())
                running.Add(coroutine);
            return coroutine;
        }
    }

    public class Coroutine
    {
        private readonly IEnumerator routine;
        private float resumeAt;

        internal Coroutine(IEnumerator routine)
        {
            this.routine = routine;
            resumeAt = Time.time;
        }

        /// <summary>Resumes the routine once its wait is over; false once it has ended.</summary>
        internal bool Step()
        {
            if (Time.time < resumeAt)
                return true;
            if (!routine.MoveNext())
                return false;
            // Anything other than WaitForSeconds resumes on the next frame here; Unity would
            // instead wait for a yielded Coroutine to finish.
            WaitForSeconds wait = routine.Current as WaitForSeconds;
            resumeAt = wait == null ? Time.time : Time.time + wait.seconds;
            return true;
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

    /// <summary>The host's side: plays one frame.</summary>
    public static class Host
    {
        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            foreach (Coroutine coroutine in MonoBehaviour.running.ToArray())
                if (!coroutine.Step())
                    MonoBehaviour.running.Remove(coroutine);
        }
    }

    public static class Time
    {
        public static float deltaTime;
        public static float time;
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;

        public Transform()
        {
            rotation = Quaternion.identity;
        }

        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            Quaternion turn = Quaternion.AngleAxis(angle, axis);
            position = point + turn * (position - point);
            rotation = turn * rotation;
        }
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

        public static Vector3 right { get { return new Vector3(1, 0, 0); } }
        public static Vector3 up { get { return new Vector3(0, 1, 0); } }
        public static Vector3 forward { get { return new Vector3(0, 0, 1); } }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }

        public static float Distance(Vector3 a, Vector3 b)
        {
            Vector3 d = a - b;
            return (float)System.Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
        }

        public override string ToString()
        {
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
        }
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

        public static Quaternion AngleAxis(float angle, Vector3 axis)
        {
            double half = angle * System.Math.PI / 360;
            float scale = (float)(System.Math.Sin(half) / Vector3.Distance(axis, new Vector3()));
            return new Quaternion(axis.x * scale, axis.y * scale, axis.z * scale, (float)System.Math.Cos(half));
        }

        public static Quaternion operator *(Quaternion a, Quaternion b)
        {
            return new Quaternion(
                a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
                a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
                a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
                a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
        }

        /// <summary>The vector turned by this rotation: q v q*.</summary>
        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            Quaternion turned = q * new Quaternion(v.x, v.y, v.z, 0) * new Quaternion(-q.x, -q.y, -q.z, q.w);
            return new Vector3(turned.x, turned.y, turned.z);
        }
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

        public static Color yellow { get { return new Color(1, 1, 0, 1); } }
    }

    public static class Mathf
    {
        public static float Clamp01(float value)
        {
            return System.Math.Clamp(value, 0f, 1f);
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public bool isPlaying;

        public void Play()
        {
            // No sound plays and isPlaying never goes back to false, unlike Unity, where it turns
            // false when the clip ends or Stop is called.
            isPlaying = true;
        }
    }

    public class Camera : Component
    {
    }

    public class Collider : Component
    {
    }

    public struct Particle
    {
        public Vector3 position;
        public float energy;
        public Color color;
    }

    public class ParticleEmitter : Component
    {
        private Particle[] current = new Particle[0];

        /// <summary>Get gives a copy; set replaces them.</summary>
        public Particle[] particles
        {
            get { return (Particle[])current.Clone(); }
            set { current = (Particle[])value.Clone(); }
        }

        public int particleCount { get { return current.Length; } }
    }

    public static class Application
    {
        /// <summary>The level last asked for; nothing is loaded.</summary>
        public static string loadedLevelName;

        public static void LoadLevel(string name)
        {
            // Only the name is recorded, at once, and no scene loads; Unity loads the scene and
            // sets loadedLevelName only after it has loaded.
            loadedLevelName = name;
        }

        public static void LoadLevelAsync(string name)
        {
            loadedLevelName = name;
        }
    }

    public static class Input
    {
        private static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        /// <summary>The host's side: what the device gives for an axis.</summary>
        public static void SetAxis(string axisName, float value)
        {
            axes[axisName] = value;
        }

        public static float GetAxis(string axisName)
        {
            // An axis never set reads 0 here, unlike Unity, which throws ArgumentException for an
            // axis not set up in the input settings.
            return axes.GetValueOrDefault(axisName);
        }
    }

    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static void SetInt(string key, int value)
        {
            // Values are kept in memory only and are lost when the process ends, unlike Unity,
            // which keeps them on disk between runs.
            ints[key] = value;
        }

        public static int GetInt(string key)
        {
            return ints.GetValueOrDefault(key);
        }
    }

    public enum iPhoneGeneration { Unknown, iPhone4, iPhone4S, iPodTouch5Gen, iPadMini1Gen, iPad2Gen }

    public static class iPhoneSettings
    {
        /// <summary>Set by the host; Unknown unless set.</summary>
        public static iPhoneGeneration generation;
    }

    public enum QualityLevel { Fastest, Simple }

    public static class QualitySettings
    {
        public static QualityLevel currentLevel;
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 1024 by 768, where Unity reports the real display size.
        /// </summary>
        public static int width = 1024;
        public static int height = 768;
    }

    public class Texture2D : Object
    {
        public static readonly Texture2D whiteTexture = new Texture2D();
    }

    /// <summary>Keeps what is drawn with; draws nothing.</summary>
    public static class GUI
    {
        public static Color color;

        public static void DrawTexture(Rect position, Texture2D image)
        {
        }
    }
}
