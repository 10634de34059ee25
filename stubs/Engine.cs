// Stand-in for the Unity engine: the loop that lays out a scene, sends its messages and steps its frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>
        /// What lays out each scene, by name; the start fills it in.
        /// </summary>
        public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        public static string scene;
        public static List<GameObject> objects = new List<GameObject>();
        internal static string pending;
        static List<(IEnumerator routine, int wake)> coroutines = new List<(IEnumerator, int)>();
        static HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)>();

        /// <summary>
        /// The old scene's objects and coroutines go; the new one is laid out whole, then every Awake runs.
        /// </summary>
        public static void Load(string name)
        {
            objects.Clear();
            coroutines.Clear();
            contacts.Clear();
            pending = null;
            scene = name;
            scenes[name]();
            foreach (var behaviour in Behaviours()) Send(behaviour, "Awake");
        }

        /// <summary>
        /// One frame with this input held: Start where it is due, the trigger contacts, every Update,
        /// then the coroutines whose wait is over; a scene asked for is loaded last.
        /// </summary>
        public static void Frame(float horizontal, ICollection<string> buttons)
        {
            Input.horizontal = horizontal;
            Input.pressed = new HashSet<string>(buttons);
            Input.pressed.ExceptWith(Input.held);
            Input.held = new HashSet<string>(buttons);
            Time.milliseconds += Time.step;

            foreach (var behaviour in Behaviours())
            {
                if (behaviour.started) continue;
                behaviour.started = true;
                Send(behaviour, "Start");
            }
            Contacts();
            foreach (var behaviour in Behaviours()) Send(behaviour, "Update");
            var due = coroutines.FindAll(c => c.wake <= Time.milliseconds);
            coroutines.RemoveAll(c => c.wake <= Time.milliseconds);
            foreach (var coroutine in due) Step(coroutine.routine);
            if (pending != null) Load(pending);
        }

        internal static void Step(IEnumerator routine)
        {
            if (!routine.MoveNext()) return;
            var wait = routine.Current as WaitForSeconds;
            int milliseconds = wait == null ? 0 : (int)Math.Round(wait.seconds * 1000);
            coroutines.Add((routine, Time.milliseconds + milliseconds));
        }

        internal static void Stop(IEnumerator routine)
        {
            coroutines.RemoveAll(c => c.routine == routine);
        }

        static void Contacts()
        {
            var colliders = objects.SelectMany(o => o.components).OfType<Collider2D>().ToList();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    var pair = (colliders[i], colliders[j]);
                    bool touching = colliders[i].Touches(colliders[j]);
                    if (touching && contacts.Add(pair)) Contact(pair, "OnTriggerEnter2D");
                    if (!touching && contacts.Remove(pair)) Contact(pair, "OnTriggerExit2D");
                    if (touching) Contact(pair, "OnTriggerStay2D");
                }
            }
        }

        static void Contact((Collider2D, Collider2D) pair, string message)
        {
            foreach (var behaviour in pair.Item1.gameObject.components.OfType<MonoBehaviour>()) Send(behaviour, message, pair.Item2);
            foreach (var behaviour in pair.Item2.gameObject.components.OfType<MonoBehaviour>()) Send(behaviour, message, pair.Item1);
        }

        static List<MonoBehaviour> Behaviours()
        {
            return objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
        }

        static void Send(MonoBehaviour behaviour, string message, params object[] arguments)
        {
            var method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null) method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, arguments, null);
        }
    }
}
