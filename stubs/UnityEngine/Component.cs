// Stand-in for UnityEngine.Component, Behaviour and MonoBehaviour (Unity engine stand-in, see
// README.md): the engine's messages (Awake, OnEnable, Start, Update, OnDisable) are called by
// name through reflection, and coroutines run as frames pass. A destroyed component's gameObject
// throws MissingReferenceException, as Unity's does.
using System;
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    public class Component : Object
    {
        GameObject owner;

        public GameObject gameObject
        {
            get
            {
                if (destroyed)
                {
                    throw new MissingReferenceException("The object of type '" + GetType().Name + "' has been destroyed but you are still trying to access it.");
                }
                return owner;
            }
            internal set { owner = value; name = value.name; }
        }

        /// <summary>
        /// Unlike gameObject, this reads the owner without the destroyed check, so a destroyed
        /// component still gives its transform here, where Unity throws MissingReferenceException.
        /// </summary>
        public Transform transform => owner.transform;

        public T GetComponent<T>() => owner.GetComponent<T>();

        public T GetComponentInChildren<T>(bool includeInactive = false) => owner.GetComponentInChildren<T>(includeInactive);

        public T[] GetComponentsInChildren<T>(bool includeInactive = false) => owner.GetComponentsInChildren<T>(includeInactive);
    }

    public class MissingReferenceException : SystemException
    {
        public MissingReferenceException(string message) : base(message)
        {
        }
    }

    public class Behaviour : Component
    {
        bool enabledSelf = true;
        bool awoken;
        bool isEnabled;
        internal bool started;

        public bool enabled
        {
            get { return enabledSelf; }
            set
            {
                enabledSelf = value;
                if (gameObject.activeInHierarchy)
                {
                    if (value) Enable(); else Disable();
                }
            }
        }

        public bool isActiveAndEnabled => !destroyed && enabledSelf && gameObject.activeInHierarchy;

        internal void Awaken()
        {
            if (!awoken)
            {
                awoken = true;
                Message("Awake");
            }
        }

        internal void Enable()
        {
            if (enabledSelf && !isEnabled)
            {
                isEnabled = true;
                Message("OnEnable");
            }
        }

        internal void Disable()
        {
            if (isEnabled)
            {
                isEnabled = false;
                Message("OnDisable");
            }
        }

        internal void Destroying()
        {
            if (awoken)
            {
                Message("OnDestroy");
            }
        }

        internal object Message(string name)
        {
            if (!(this is MonoBehaviour))
            {
                return null;
            }
            for (var type = GetType(); type != null && type != typeof(MonoBehaviour); type = type.BaseType)
            {
                var method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (method != null)
                {
                    return method.Invoke(this, null);
                }
            }
            return null;
        }
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>
        /// There is no check for an inactive object here, so the coroutine starts anyway and runs
        /// up to its first yield, whereas Unity logs an error and does not start a coroutine on an
        /// inactive GameObject.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var coroutine = new Coroutine(this, routine);
            Host.coroutines.Add(coroutine);
            coroutine.MoveNext();
            return coroutine;
        }
    }
}
