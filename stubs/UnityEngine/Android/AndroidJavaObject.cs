// Stand-in for UnityEngine.AndroidJavaObject, AndroidJavaClass, AndroidJavaRunnable and
// AndroidJavaException (Android device stand-in, see README.md): calls reach the fake Java
// classes of JavaDevice. The raw object and class are JavaDevice handles, as AndroidJNI uses them.
using System;

namespace UnityEngine
{
    public delegate void AndroidJavaRunnable();

    public sealed class AndroidJavaException : Exception
    {
        internal readonly string javaStackTrace;

        internal AndroidJavaException(string message, string javaStackTrace) : base(message)
        {
            this.javaStackTrace = javaStackTrace;
        }

        public override string StackTrace => javaStackTrace + base.StackTrace;
    }

    public class AndroidJavaObject : IDisposable
    {
        internal object javaObject;
        internal Type javaClass;
        IntPtr rawObject;
        IntPtr rawClass;

        public AndroidJavaObject(string className, params object[] args)
        {
            javaClass = JavaDevice.FindClass(className);
            javaObject = JavaDevice.New(javaClass, args);
        }

        internal AndroidJavaObject(object javaObject)
        {
            this.javaObject = javaObject;
            javaClass = javaObject.GetType();
        }

        internal AndroidJavaObject()
        {
        }

        public void Call(string methodName, params object[] args)
        {
            JavaDevice.Invoke(javaClass, javaObject, methodName, args);
        }

        public ReturnType Call<ReturnType>(string methodName, params object[] args)
        {
            return JavaDevice.Result<ReturnType>(JavaDevice.Invoke(javaClass, javaObject, methodName, args));
        }

        public void CallStatic(string methodName, params object[] args)
        {
            JavaDevice.Invoke(javaClass, null, methodName, args);
        }

        public ReturnType CallStatic<ReturnType>(string methodName, params object[] args)
        {
            return JavaDevice.Result<ReturnType>(JavaDevice.Invoke(javaClass, null, methodName, args));
        }

        public FieldType Get<FieldType>(string fieldName)
        {
            return JavaDevice.Result<FieldType>(JavaDevice.GetField(javaClass, javaObject, fieldName));
        }

        public FieldType GetStatic<FieldType>(string fieldName)
        {
            return JavaDevice.Result<FieldType>(JavaDevice.GetField(javaClass, null, fieldName));
        }

        public IntPtr GetRawObject()
        {
            if (rawObject == IntPtr.Zero)
            {
                rawObject = JavaDevice.NewRef(javaObject);
            }
            return rawObject;
        }

        public IntPtr GetRawClass()
        {
            if (rawClass == IntPtr.Zero)
            {
                rawClass = JavaDevice.NewRef(JavaDevice.ClassOf(javaClass));
            }
            return rawClass;
        }

        /// <summary>Deletes the object's and class's references: a later JNI call on them fails.</summary>
        public void Dispose()
        {
            // Unity's AndroidJavaObject also runs this cleanup from a finalizer and returns at
            // once on a second call. This stub has neither, so its handles are deleted only when
            // Dispose is called, and each call deletes them again. rawObject and rawClass keep
            // their values, so GetRawObject and GetRawClass return the deleted handles afterwards.
            JavaDevice.DeleteRef(rawObject);
            JavaDevice.DeleteRef(rawClass);
        }

        /// <summary>Wraps a JNI local reference and deletes it.</summary>
        internal static AndroidJavaObject AndroidJavaObjectDeleteLocalRef(IntPtr jobject)
        {
            var result = new AndroidJavaObject(JavaDevice.Deref(jobject));
            JavaDevice.DeleteRef(jobject);
            return result;
        }

        internal static AndroidJavaClass AndroidJavaClassDeleteLocalRef(IntPtr jclass)
        {
            var result = new AndroidJavaClass(JavaDevice.TypeOf(jclass));
            JavaDevice.DeleteRef(jclass);
            return result;
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className)
        {
            javaClass = JavaDevice.FindClass(className);
        }

        internal AndroidJavaClass(Type javaClass)
        {
            this.javaClass = javaClass;
        }
    }
}
