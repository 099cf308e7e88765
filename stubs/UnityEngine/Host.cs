// Stands in for Unity's engine: the host's part. It starts a scene, runs its frames, delivers
// touches and button presses, and tells what the scripts asked of the engine. Physics and input
// messages (OnTriggerEnter, OnTriggerStay, OnTriggerExit, OnMouseDown) are delivered with
// GameObject.SendMessage.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Host
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> awaiting = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static Touch[] touches = new Touch[0];

        /// <summary>The level a script asked to load last: its name, or its index.</summary>
        public static object LevelAsked { get; internal set; }
        public static string UrlOpened { get; internal set; }
        public static bool QuitAsked { get; internal set; }

        /// <summary>An empty scene, loaded as the given level, with its clock at 0.</summary>
        public static void NewScene(int level = 0)
        {
            objects.Clear();
            awaiting.Clear();
            coroutines.Clear();
            touches = new Touch[0];
            Time.deltaTime = Time.timeSinceLevelLoad = 0;
            Application.loadedLevel = level;
            LevelAsked = null;
            UrlOpened = null;
            QuitAsked = false;
        }

        /// <summary>
        /// Runs count frames of the given length each: Awake for scripts added since the last frame,
        /// Start before a script's first step, FixedUpdate, Update, then the coroutines whose wait is
        /// over. Only enabled scripts of active objects run.
        /// </summary>
        public static void Frame(float seconds, int count = 1)
        {
            for (int i = 0; i < count; i++)
            {
                Time.deltaTime = seconds;
                Time.timeSinceLevelLoad += seconds;
                foreach (MonoBehaviour behaviour in awaiting.Where(b => b.gameObject.activeInHierarchy).ToList())
                {
                    awaiting.Remove(behaviour);
                    behaviour.awoken = true;
                    Call(behaviour, "Awake");
                }
                List<MonoBehaviour> scripts = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
                foreach (MonoBehaviour behaviour in scripts.Where(b => !b.started && Runs(b)))
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
                foreach (string message in new[] { "FixedUpdate", "Update" })
                    foreach (MonoBehaviour behaviour in scripts)
                        if (behaviour.started && Runs(behaviour))
                            Call(behaviour, message);
                foreach (Coroutine coroutine in coroutines.ToList())
                    if (Time.timeSinceLevelLoad >= coroutine.resumeAt && coroutines.Contains(coroutine))
                        coroutine.Step();
                touches = new Touch[0];
            }
        }

        /// <summary>The touches that Input.touches gives during the next frame.</summary>
        public static void SetTouches(params Touch[] frameTouches) => touches = frameTouches;

        /// <summary>Where the wheel touches the ground, or null while it is in the air.</summary>
        public static void SetGround(WheelCollider wheel, WheelHit? hit) => wheel.groundHit = hit;

        public static void Press(Selectable button, bool down) => button.pressed = down;

        static bool Runs(MonoBehaviour behaviour) =>
            behaviour.awoken && behaviour.enabled && behaviour.gameObject.activeInHierarchy;

        /// <summary>Calls the script's method of that name, its own or inherited, as Unity sends messages.</summary>
        internal static void Call(MonoBehaviour behaviour, string message, object value = null)
        {
            for (System.Type type = behaviour.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
                foreach (MethodInfo method in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    ParameterInfo[] parameters = method.GetParameters();
                    if (method.Name != message || parameters.Length > 1 || (parameters.Length == 1 && !parameters[0].ParameterType.IsInstanceOfType(value)))
                        continue;
                    method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, parameters.Length == 0 ? null : new[] { value }, null);
                    return;
                }
        }
    }
}
