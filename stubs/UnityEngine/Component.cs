// Stands in for Unity's engine: components, behaviours and scripts with their coroutines.
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public Rigidbody rigidbody => GetComponent<Rigidbody>();
        public Camera camera => GetComponent<Camera>();
        public Collider collider => GetComponent<Collider>();

        /// <summary>Unity 4's obsolete shortcut to the active state of the component's object.</summary>
        public bool active
        {
            get => gameObject.activeSelf;
            set => gameObject.SetActive(value);
        }

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        internal virtual Component CloneFor() => (Component)MemberwiseClone();
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        internal override Component CloneFor()
        {
            MonoBehaviour copy = (MonoBehaviour)base.CloneFor();
            copy.awoken = copy.started = false;
            return copy;
        }

        public void StartCoroutine(IEnumerator routine) => Run(new Coroutine(routine));

        /// <summary>Starts the script's coroutine method of that name; only these stop by name.</summary>
        public void StartCoroutine(string methodName) =>
            Run(new Coroutine((IEnumerator)GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null)) { owner = this, name = methodName });

        public void StopCoroutine(IEnumerator routine) => Host.coroutines.RemoveAll(c => c.routine == routine);

        public void StopCoroutine(string methodName) => Host.coroutines.RemoveAll(c => c.owner == this && c.name == methodName);

        /// <summary>Runs the routine up to its first wait; the host resumes it once the wait is over.</summary>
        void Run(Coroutine coroutine)
        {
            Host.coroutines.Add(coroutine);
            coroutine.Step();
        }
    }

    internal class Coroutine
    {
        internal readonly IEnumerator routine;
        internal MonoBehaviour owner;
        internal string name;
        internal float resumeAt;

        internal Coroutine(IEnumerator routine) => this.routine = routine;

        internal void Step()
        {
            if (routine.MoveNext())
                resumeAt = Time.timeSinceLevelLoad + ((WaitForSeconds)routine.Current).seconds;
            else
                Host.coroutines.Remove(this);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }
}
