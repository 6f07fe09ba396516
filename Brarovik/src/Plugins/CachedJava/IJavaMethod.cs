namespace Brarovik.Plugins.CachedJava
{
    /// <summary>
    /// A cached Java method with no return value, called on obj with the given arguments.
    /// </summary>
    public interface IJavaMethod
    {
        void Call(CachedJavaObject obj);
        void Call(CachedJavaObject obj, object arg1);
        void Call(CachedJavaObject obj, object arg1, object arg2);
        void Call(CachedJavaObject obj, object arg1, object arg2, object arg3);
        void Call(CachedJavaObject obj, object arg1, object arg2, object arg3, object arg4);
        void Call(CachedJavaObject obj, params object[] args);
    }
}
