using UnityEngine;

namespace Brarovik
{
    /// <summary>
    /// A component the game holds once. I gives the instance, making it on a GameObject of the
    /// type's name at first use; a subclass with its own Awake calls base.Awake().
    /// </summary>
    public class Singleton<T> : MonoBehaviour where T : Singleton<T>
    {
        static T instance;

        public static T I
        {
            get
            {
                if (instance == null)
                {
                    new GameObject(typeof(T).Name).AddComponent<T>();
                }
                return instance;
            }
        }

        public static bool IsValid()
        {
            return instance != null;
        }

        protected virtual void Awake()
        {
            if (instance == null)
            {
                instance = (T)this;
            }
        }
    }
}
