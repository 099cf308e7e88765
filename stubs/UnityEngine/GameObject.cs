// Stands in for Unity's engine: a scene object holding its components.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Host.objects.Add(this);
        }

        public string tag { get; set; } = "Untagged";
        public Transform transform { get; }
        public GameObject gameObject => this;
        public bool activeSelf { get; private set; } = true;
        internal bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public GUITexture guiTexture => GetComponent<GUITexture>();
        public Rigidbody rigidbody => GetComponent<Rigidbody>();
        public Collider collider => GetComponent<Collider>();
        public ParticleEmitter particleEmitter => GetComponent<ParticleEmitter>();

        /// <summary>
        /// This stub only sets the flag, unlike Unity, which also calls OnEnable or OnDisable on
        /// the object's scripts.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            Attach(component);
            return component;
        }

        internal void Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            // Unity runs Awake inside AddComponent on an active object; this stub queues it for
            // the host's next frame.
            if (component is MonoBehaviour behaviour)
                Host.awaiting.Add(behaviour);
        }

        /// <summary>The first component of type T, derived types included.</summary>
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>Calls the named method on every script of this object that has it.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            // A message no script takes passes silently here, unlike Unity, which by default logs
            // an error.
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
                Host.Call(behaviour, methodName, value);
        }

        /// <summary>An active object by name, or by a "Parent/Child" path matched from its end.</summary>
        public static GameObject Find(string name)
        {
            string[] path = name.Split('/');
            return Host.objects.FirstOrDefault(o => o.activeInHierarchy && o.Matches(path));
        }

        bool Matches(string[] path)
        {
            Transform step = transform;
            for (int i = path.Length - 1; i >= 0; i--)
            {
                if (step == null || step.gameObject.name != path[i])
                    return false;
                step = step.parent;
            }
            return true;
        }
    }
}
