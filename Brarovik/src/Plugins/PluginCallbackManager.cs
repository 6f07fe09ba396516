using System;
using System.Collections.Generic;

namespace Brarovik.Plugins
{
    /// <summary>
    /// Brings native callbacks onto the main thread: AddCallback may be called from any thread and
    /// the action runs in the next frame's Update. Also tells of the application's pause and resume.
    /// </summary>
    public class PluginCallbackManager : Singleton<PluginCallbackManager>
    {
        private static readonly Queue<Action> mCallbacks = new Queue<Action>();

        public event Action OnPause;
        public event Action OnResume;

        public static void Initialize()
        {
            // I makes the instance at first use.
            _ = I;
        }

        public static void AddCallback(Action action)
        {
            lock (mCallbacks)
            {
                mCallbacks.Enqueue(action);
            }
        }

        private void Update()
        {
            Action[] actions;
            lock (mCallbacks)
            {
                actions = mCallbacks.ToArray();
                mCallbacks.Clear();
            }
            foreach (var action in actions)
            {
                action();
            }
        }

        private void OnApplicationPause(bool pause)
        {
            var handler = pause ? OnPause : OnResume;
            if (handler != null)
            {
                handler();
            }
        }
    }
}
