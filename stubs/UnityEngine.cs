// Stand-in for the Unity engine: the types and members that src/ and the start call, and no more.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 right
        {
            get { return new Vector2(1, 0); }
        }

        public static Vector2 operator *(Vector2 v, float d)
        {
            return new Vector2(v.x * d, v.y * d);
        }

        public static implicit operator Vector3(Vector2 v)
        {
            return new Vector3(v.x, v.y, 0);
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public class Transform
    {
        public Vector3 position;

        public void Translate(Vector3 translation)
        {
            position = new Vector3(position.x + translation.x, position.y + translation.y, position.z + translation.z);
        }
    }

    /// <summary>
    /// An object of the current scene. A new one joins the scene that is being laid out.
    /// </summary>
    public class GameObject
    {
        public string name;
        public string tag = "Untagged";
        public Transform transform = new Transform();
        internal List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            Engine.objects.Add(this);
        }

        public static GameObject Find(string name)
        {
            return Engine.objects.Find(o => o.name == name);
        }

        public bool CompareTag(string tag)
        {
            return this.tag == tag;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (var component in components)
            {
                if (component is T found) return found;
            }
            return null;
        }
    }

    public class Component
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    /// <summary>
    /// The engine sends Awake, Start, Update and the trigger messages to the methods of these names.
    /// </summary>
    public class MonoBehaviour : Component
    {
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Engine.Step(routine);
            return new Coroutine { routine = routine };
        }

        public void StopCoroutine(Coroutine coroutine)
        {
            Engine.Stop(coroutine.routine);
        }

        public static void print(object message)
        {
            Console.WriteLine(message);
        }
    }

    public class Camera : Component
    {
        public float orthographicSize;
    }

    public class Animator : Component
    {
        Dictionary<string, bool> parameters = new Dictionary<string, bool>();

        public void SetBool(string name, bool value)
        {
            parameters[name] = value;
        }

        public bool GetBool(string name)
        {
            return parameters.TryGetValue(name, out var value) && value;
        }
    }

    public class AudioClip
    {
        public string name;

        public AudioClip(string name)
        {
            this.name = name;
        }
    }

    public class Sprite
    {
        public string name;

        public Sprite(string name)
        {
            this.name = name;
        }
    }

    /// <summary>
    /// No sound is made: playing is the clip that was played last.
    /// </summary>
    public class AudioSource : Component
    {
        public AudioClip clip;
        public AudioClip playing;

        public void Play()
        {
            playing = clip;
        }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }

    /// <summary>
    /// A box of this size around the object's position; every collider is a trigger.
    /// </summary>
    public class Collider2D : Component
    {
        public Vector2 size;

        internal bool Touches(Collider2D other)
        {
            Vector3 a = transform.position;
            Vector3 b = other.transform.position;
            return Math.Abs(a.x - b.x) * 2 < size.x + other.size.x && Math.Abs(a.y - b.y) * 2 < size.y + other.size.y;
        }
    }

    /// <summary>
    /// What the player holds in the current frame, set by the engine's loop from the start.
    /// </summary>
    public static class Input
    {
        internal static float horizontal;
        internal static HashSet<string> held = new HashSet<string>();
        internal static HashSet<string> pressed = new HashSet<string>();

        public static float GetAxis(string axisName)
        {
            return axisName == "Horizontal" ? horizontal : 0;
        }

        public static bool GetButton(string buttonName)
        {
            return held.Contains(buttonName);
        }

        public static bool GetButtonDown(string buttonName)
        {
            return pressed.Contains(buttonName);
        }
    }

    /// <summary>
    /// Game time moves a fixed step each frame; it is kept in whole milliseconds so waits end on exact frames.
    /// </summary>
    public static class Time
    {
        internal const int step = 20;
        internal static int milliseconds;

        public static float deltaTime
        {
            get { return step / 1000f; }
        }

        public static float time
        {
            get { return milliseconds / 1000f; }
        }
    }

    public static class Random
    {
        static System.Random generator = new System.Random();

        public static int Range(int min, int max)
        {
            return generator.Next(min, max);
        }
    }

    public class Coroutine
    {
        internal IEnumerator routine;
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Application
    {
        public static bool hasQuit;

        public static void Quit()
        {
            hasQuit = true;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// The named scene is laid out at the end of the frame; a name the start does not lay out stays an error.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            if (Engine.scenes.ContainsKey(sceneName)) Engine.pending = sceneName;
            else Console.Error.WriteLine("Scene '" + sceneName + "' couldn't be loaded: no such scene");
        }
    }
}
