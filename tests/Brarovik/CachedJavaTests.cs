using System;
using System.Collections;
using System.Reflection;
using Brarovik.Plugins;
using UnityEngine;
using Xunit;

namespace Tests.Brarovik
{
    /// <summary>Java calls through cached ids, on the fake android.graphics.Rect.</summary>
    public class CachedJavaTests
    {
        const string Rect = "android.graphics.Rect";

        [Fact]
        public void CachedCallsAndFieldsReachTheJavaObject()
        {
            // This is the rect left 0, top 0, right 10, bottom 20. Its width is 10, and (9, 19)
            // lies inside it. offset(1, 2) moves it to 1 2 11 22, which flattenToString prints as
            // left top right bottom.
            var rect = new CachedJavaObject(Rect, 0, 0, 10, 20);
            Assert.Equal(10, rect.CreateMethodCache<int>("width").Call(rect));
            Assert.True(rect.CreateMethodCache<bool>("contains", typeof(int), typeof(int)).Call(rect, 9, 19));
            rect.CreateMethodCache("offset", typeof(int), typeof(int)).Call(rect, 1, 2);
            Assert.Equal("1 2 11 22", rect.CreateMethodCache<string>("flattenToString").Call(rect));

            var left = rect.JavaClass.CreateFieldCache<int>("left", false);
            left.SetField(rect, 5);
            Assert.Equal(5, left.GetField(rect));
            // Left is now 5 and right is still 11 after the offset, so the width is 11 - 5 = 6.
            Assert.Equal(6, rect.CreateMethodCache<int>("width").Call(rect));

            var statics = new CachedJavaClassObject(Rect);
            var other = (CachedJavaObject)statics.CreateStaticMethodCache<AndroidJavaObject>("unflattenFromString", typeof(string)).Call(statics, "0 0 6 3");
            var intersects = statics.CreateStaticMethodCache<bool>("intersects", typeof(AndroidJavaObject), typeof(AndroidJavaObject));
            // The rects are (5,2,11,22) and (0,0,6,3). They overlap because 5 < 6 and 2 < 3, so
            // intersects gives true.
            Assert.True(intersects.Call(statics, rect.JavaObject, other.JavaObject));
        }

        [Fact]
        public void CallsTakeEveryArgumentForm()
        {
            var rect = new CachedJavaObject(Rect, 0, 0, 10, 10);
            var set = rect.CreateMethodCache("set", typeof(int), typeof(int), typeof(int), typeof(int));
            // After set, the rect is exactly (2,3,4,5), so contains on those same edges is true.
            // (1,3,4,5) reaches past the left edge, so it gives false.
            set.Call(rect, 2, 3, 4, 5);
            var contains = rect.CreateMethodCache<bool>("contains", typeof(int), typeof(int), typeof(int), typeof(int));
            Assert.True(contains.Call(rect, 2, 3, 4, 5));
            Assert.False(contains.Call(rect, new object[] { 1, 3, 4, 5 }));
            // An explicit object[] is taken as the whole argument list, not as one argument.
            set.Call(rect, new object[] { 0, 0, 1, 1 });
            Assert.Equal(1, rect.JavaClass.CreateFieldCache<int>("right", false).GetField(rect));
        }

        [Fact]
        public void IdsAreCachedAndMissingOnesTold()
        {
            var rect = new CachedJavaObject(Rect, 0, 0, 1, 1);
            // Assert.Same shows that a second request with the same name and signature returns the
            // cached object, not a new one.
            Assert.Same(rect.CreateMethodCache<int>("width"), rect.CreateMethodCache<int>("width"));
            Assert.Same(rect.CreateMethodCache("offset", typeof(int), typeof(int)), rect.CreateMethodCache("offset", typeof(int), typeof(int)));
            Assert.Same(rect.JavaClass.CreateFieldCache<int>("top", false), rect.JavaClass.CreateFieldCache<int>("top", false));

            // Asking for a void width() or a field that doesn't exist gives null. A missing method
            // with a String return throws instead, and its message carries the JNI signature.
            Assert.Null(rect.CreateMethodCache("width"));
            Assert.Null(rect.JavaClass.CreateFieldCache<int>("size", false));
            var missing = Assert.Throws<System.Exception>(() => rect.CreateMethodCache<string>("width"));
            Assert.Equal("Method Not Found:width ()Ljava/lang/String; False", missing.Message);
        }

        [Fact]
        public void JavaExceptionSurfacesAtTheNextStringArgument()
        {
            var statics = new CachedJavaClassObject(Rect);
            var unflatten = statics.CreateStaticMethodCache<AndroidJavaObject>("unflattenFromString", typeof(string));
            // A right edge too big for a Java int makes the Java side fail, yet this call still
            // returns null. The failure is thrown by the next call, and the call after that
            // succeeds, so each failure is reported once.
            Assert.Null(unflatten.Call(statics, "0 0 99999999999 1"));

            var e = Assert.Throws<CachedAndroidJavaException>(() => unflatten.Call(statics, "0 0 1 1"));
            Assert.StartsWith("java.lang.RuntimeException: ", e.Message);
            // The stack trace starts with the message and a newline, followed by the Java frames.
            Assert.StartsWith(e.Message + "\n", e.StackTrace);
            Assert.Contains("android.graphics.Rect.unflattenFromString", e.StackTrace);

            Assert.NotNull(unflatten.Call(statics, "0 0 1 1"));
        }

        [Fact]
        public void AJavaObjectPassedAsAWrapperStaysTheCallersOwn()
        {
            var rect = new AndroidJavaObject(Rect, 0, 0, 10, 20);
            // The cache is made on a different rect, of width 1, but it is called on the caller's
            // own rect of width 10. Forcing collection and finalizers shows that the call didn't
            // release the caller's Java reference.
            var width = new CachedJavaObject(Rect, 0, 0, 1, 1).CreateMethodCache<int>("width");
            int Width() => width.Call(rect);
            Assert.Equal(10, Width());
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Assert.Equal(10, Width());
        }

        [Fact]
        public void AMemberOfATypeWithNoWrapperIsToldAndNotCached()
        {
            var bytes = new CachedJavaClassObject("java.lang.Byte");
            // MAX_VALUE and parseByte give a Java byte, which has no wrapper, so asking for them
            // with sbyte throws. SIZE is an int (8), and hashCode only takes a byte argument, so
            // both of those work.
            Assert.Throws<Exception>(() => bytes.JavaClass.CreateFieldCache<sbyte>("MAX_VALUE", true));
            Assert.Equal(8, bytes.JavaClass.CreateFieldCache<int>("SIZE", true).GetField(bytes));
            Assert.Throws<Exception>(() => bytes.CreateStaticMethodCache<sbyte>("parseByte", typeof(string)));
            Assert.NotNull(bytes.CreateStaticMethodCache<int>("hashCode", typeof(sbyte)));
        }

        [Fact]
        public void ArraysReadAndWrittenOftenLeaveNoReferenceBehind()
        {
            var info = new CachedJavaObject("android.content.pm.PackageInfo");
            var permissions = info.JavaClass.CreateFieldCache<string[]>("requestedPermissions", false);
            var build = new CachedJavaClassObject("android.os.Build");
            var abis = build.JavaClass.CreateFieldCache<string[]>("SUPPORTED_ABIS", true);
            var timeZone = new CachedJavaClassObject("java.util.TimeZone");
            var zones = timeZone.CreateStaticMethodCache<string[]>("getAvailableIDs");
            void ReadAndWrite()
            {
                permissions.SetField(info, new[] { "android.permission.CAMERA" });
                Assert.Equal(new[] { "android.permission.CAMERA" }, permissions.GetField(info));
                abis.SetField(build, new[] { "x86_64" });
                Assert.Equal(new[] { "x86_64" }, abis.GetField(build));
                Assert.NotNull(zones.Call(timeZone));
            }
            // The first pass may leave lasting references behind, such as cached classes and ids,
            // so the count is taken only after it. The second pass must then free every array
            // reference it makes.
            ReadAndWrite();
            int live = LiveReferences();
            ReadAndWrite();
            Assert.Equal(live, LiveReferences());
        }

        /// <summary>The device's one table of JNI references.</summary>
        static int LiveReferences()
        {
            var refs = typeof(AndroidJNI).Assembly.GetType("UnityEngine.JavaDevice").GetField("refs", BindingFlags.NonPublic | BindingFlags.Static);
            return ((ICollection)refs.GetValue(null)).Count;
        }
    }
}
