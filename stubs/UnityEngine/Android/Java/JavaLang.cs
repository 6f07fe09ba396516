// Fake Java classes of the Android device stand-in (see README.md): the pieces of the Java
// runtime the code reaches through JNI. java.lang.Class is the class object behind a class
// reference; java.lang.Throwable is a pending Java exception; android.util.Log gives its stack text.
// java.lang.Byte, java.util.TimeZone, android.os.Build and android.content.pm.PackageInfo are plain
// Java classes with members of Java's byte and array types, for Brarovik's cached JNI calls to reach.
using System.Linq;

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

    /// <summary>Java's byte is signed: a C# sbyte.</summary>
    public sealed class Byte
    {
        public static sbyte MAX_VALUE = 127;
        public static int SIZE = 8;

        public static sbyte parseByte(string s) => sbyte.Parse(s);

        public static int hashCode(sbyte value) => value;
    }
}

namespace java.util
{
    public class TimeZone
    {
        public static string[] getAvailableIDs() => System.TimeZoneInfo.GetSystemTimeZones().Select(zone => zone.Id).ToArray();
    }
}

namespace android.os
{
    public class Build
    {
        public static string[] SUPPORTED_ABIS = { "arm64-v8a", "armeabi-v7a" };
    }
}

namespace android.content.pm
{
    public class PackageInfo
    {
        public string[] requestedPermissions;
    }
}

namespace android.util
{
    public static class Log
    {
        public static string getStackTraceString(java.lang.Throwable tr) => tr.toString() + "\n" + tr.stackTrace;
    }
}
