// Fake Java classes of the Android device stand-in (see README.md): the pieces of the Java
// runtime the code reaches through JNI. java.lang.Class is the class object behind a class
// reference; java.lang.Throwable is a pending Java exception; android.util.Log gives its stack text.
namespace java.lang
{
    public sealed class Class
    {
        internal readonly System.Type type;

        internal Class(System.Type type)
        {
            this.type = type;
        }

        public string getName() => type.FullName.Replace('+', '$');

        public bool isArray() => type.IsArray;
    }

    public class Throwable
    {
        readonly string text;
        internal readonly string stackTrace;

        internal Throwable(string text, string stackTrace)
        {
            this.text = text;
            this.stackTrace = stackTrace;
        }

        public string toString() => text;
    }
}

namespace android.util
{
    public static class Log
    {
        public static string getStackTraceString(java.lang.Throwable tr) => tr.toString() + "\n" + tr.stackTrace;
    }
}
