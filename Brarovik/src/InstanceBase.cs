namespace Brarovik
{
    /// <summary>
    /// A plain object the game holds once; Instance makes it at first use.
    /// </summary>
    public class InstanceBase<T> where T : class, new()
    {
        static T instance;

        public static T Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new T();
                }
                return instance;
            }
        }
    }
}
