namespace Brarovik.Plugins.CachedJava
{
    /// <summary>
    /// A cached Java method returning ReturnType, called on obj with the given arguments.
    /// </summary>
    public interface IJavaMethod<ReturnType>
    {
        ReturnType Call(CachedJavaObject obj);
        ReturnType Call(CachedJavaObject obj, object arg1);
        ReturnType Call(CachedJavaObject obj, object arg1, object arg2);
        ReturnType Call(CachedJavaObject obj, object arg1, object arg2, object arg3);
        ReturnType Call(CachedJavaObject obj, object arg1, object arg2, object arg3, object arg4);
        ReturnType Call(CachedJavaObject obj, params object[] args);
    }
}
