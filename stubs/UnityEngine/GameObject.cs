// Stand-in for UnityEngine.GameObject (Unity engine stand-in, see README.md): components,
// activity, Find and SendMessage by name through reflection, as Unity's do.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> all = new List<GameObject>();

        internal readonly List<Component> components = new List<Component>();
        internal bool dontDestroyOnLoad;
        bool active = true;

        public Transform transform { get; private set; }

        public int layer { get; set; }

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            all.Add(this);
            transform = (Transform)AddComponent(typeof(Transform));
            foreach (var type in components)
            {
                AddComponent(type);
            }
        }

        public GameObject gameObject => this;

        public bool activeSelf => active;

        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            if (type == typeof(RectTransform) && transform != null && !(transform is RectTransform))
            {
                // A UI object's RectTransform takes the place of its Transform, as in Unity.
                var rect = new RectTransform { gameObject = this };
                transform.ReplaceWith(rect);
                components[0] = transform = rect;
            }
            if (typeof(Transform).IsAssignableFrom(type) && transform != null)
            {
                return transform;
            }
            foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (GetComponent(required.type) == null)
                {
                    AddComponent(required.type);
                }
            }
            var component = (Component)Activator.CreateInstance(type, true);
            component.gameObject = this;
            components.Add(component);
            if (component is Behaviour behaviour && activeInHierarchy)
            {
                behaviour.Awaken();
                behaviour.Enable();
            }
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public Component GetComponent(Type type)
        {
            return components.FirstOrDefault(type.IsInstanceOfType);
        }

        public T[] GetComponents<T>()
        {
            return components.OfType<T>().ToArray();
        }

        public T GetComponentInChildren<T>(bool includeInactive = false)
        {
            return GetComponentsInChildren<T>(includeInactive).FirstOrDefault();
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            var found = new List<T>();
            if (includeInactive || activeInHierarchy)
            {
                found.AddRange(GetComponents<T>());
                foreach (Transform child in transform)
                {
                    found.AddRange(child.gameObject.GetComponentsInChildren<T>(includeInactive));
                }
            }
            return found.ToArray();
        }

        public void SetActive(bool value)
        {
            if (active == value)
            {
                return;
            }
            bool wasActive = activeInHierarchy;
            active = value;
            if (wasActive != activeInHierarchy)
            {
                ActivationChanged(activeInHierarchy);
            }
        }

        void ActivationChanged(bool nowActive)
        {
            foreach (var behaviour in components.OfType<Behaviour>().ToList())
            {
                if (nowActive)
                {
                    behaviour.Awaken();
                    behaviour.Enable();
                }
                else
                {
                    behaviour.Disable();
                }
            }
            foreach (Transform child in transform)
            {
                if (child.gameObject.active)
                {
                    child.gameObject.ActivationChanged(nowActive);
                }
            }
        }

        public static GameObject Find(string name)
        {
            // This matches the whole name only, so a path of a parent and child joined by '/'
            // finds nothing here unless an object has that name, whereas Unity's Find follows such
            // a path.
            return all.FirstOrDefault(go => !go.destroyed && go.name == name && go.activeInHierarchy);
        }

        public void SendMessage(string methodName, object value = null)
        {
            bool received = false;
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToList())
            {
                // received is shared by every behaviour and ends this loop once set, so only the
                // first MonoBehaviour with a matching method gets the call, whereas Unity calls it
                // on every MonoBehaviour of the object.
                for (var type = behaviour.GetType(); type != null && !received; type = type.BaseType)
                {
                    var method = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length <= 1);
                    if (method != null)
                    {
                        method.Invoke(behaviour, method.GetParameters().Length == 0 ? null : new[] { value });
                        received = true;
                    }
                }
            }
            if (!received)
            {
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
            }
        }

        internal override void OnDestroyObject()
        {
            foreach (Transform child in transform.Cast<Transform>().ToList())
            {
                child.gameObject.OnDestroyObject();
            }
            if (activeInHierarchy)
            {
                foreach (var behaviour in components.OfType<Behaviour>())
                {
                    behaviour.Disable();
                }
            }
            foreach (var behaviour in components.OfType<Behaviour>())
            {
                behaviour.Destroying();
            }
            foreach (var component in components)
            {
                component.destroyed = true;
            }
            transform.SetParent(null);
            all.Remove(this);
            base.OnDestroyObject();
        }
    }
}
