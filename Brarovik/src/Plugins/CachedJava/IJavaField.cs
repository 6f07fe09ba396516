namespace Brarovik.Plugins.CachedJava
{
    /// <summary>
    /// A cached Java field read and written on obj.
    /// </summary>
    public interface IJavaField<FieldType>
    {
        FieldType GetField(CachedJavaObject obj);
        void SetField(CachedJavaObject obj, FieldType val);
    }
}
