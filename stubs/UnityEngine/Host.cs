// The host's part of the Unity engine stand-in (see README.md): what Unity's player loop does.
// Step runs one frame: time advances, messages posted from native code are delivered, then
// Start (once), Update, coroutines and LateUpdate run for every active behaviour.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static partial class Host
    {
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly Queue<Action> posted = new Queue<Action>();

        /// <summary>Runs one frame of deltaTime seconds.</summary>
        public static void Step(float deltaTime = 1f / 60f)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            Time.frameCount++;
            Action action;
            while ((action = Next()) != null)
            {
                action();
            }
            var behaviours = GameObject.all.ToList()
                .Where(go => go.activeInHierarchy)
                .SelectMany(go => go.components.OfType<MonoBehaviour>().ToList())
                .ToList();
            foreach (var behaviour in behaviours.Where(b => !b.started && b.isActiveAndEnabled))
            {
                behaviour.started = true;
                if (behaviour.Message("Start") is System.Collections.IEnumerator routine)
                {
                    behaviour.StartCoroutine(routine);
                }
            }
            foreach (var behaviour in behaviours.Where(b => b.started && b.isActiveAndEnabled))
            {
                behaviour.Message("Update");
            }
            foreach (var coroutine in coroutines.ToList())
            {
                coroutine.Tick();
            }
            foreach (var behaviour in behaviours.Where(b => b.started && b.isActiveAndEnabled))
            {
                behaviour.Message("LateUpdate");
            }
        }

        /// <summary>Runs the given number of frames.</summary>
        public static void Run(int frames, float deltaTime = 1f / 60f)
        {
            for (int i = 0; i < frames; i++)
            {
                Step(deltaTime);
            }
        }

        /// <summary>Ends the running game: every object is destroyed, as when the player quits.</summary>
        public static void Reset()
        {
            foreach (var go in GameObject.all.ToList())
            {
                Object.DestroyImmediate(go);
            }
            coroutines.Clear();
            lock (posted)
            {
                posted.Clear();
            }
        }

        /// <summary>Queues an action for the main thread; it runs at the start of the next frame.</summary>
        internal static void Post(Action action)
        {
            lock (posted)
            {
                posted.Enqueue(action);
            }
        }

        static Action Next()
        {
            lock (posted)
            {
                return posted.Count > 0 ? posted.Dequeue() : null;
            }
        }
    }
}
