/*
 * Calls a cached Java method whose result is a Java object and wraps it as an AndroidJavaClass,
 * either as an instance call or, through the subclass, as a static one. Each Call overload locks
 * syncObj, stages arguments with SetArgs, passes GetJavaPtr(IsStatic) to CallJNI, and runs
 * ClearArgs in finally. The zero-argument overload skips SetArgs and ClearArgs. CallJNI turns the
 * raw pointer into the wrapper by way of JavaUtility.ClassDeleteLocalRef.
 */
using UnityEngine;

namespace Brarovik.Plugins.CachedJava
{
    public class JavaClassMethod : JavaMethod, IJavaMethod<AndroidJavaClass>
    {
        /// <summary>
        /// This is the instance form: it passes the literal false as the static flag.
        /// </summary>
        public JavaClassMethod(CachedJavaClass javaClass, string name, string sig, int argLength, System.IntPtr ptr)
            : base(javaClass, name, sig, argLength, false, ptr)
        {
        }

        /// <summary>
        /// Protected so that only a subclass can set the static flag to true.
        /// </summary>
        protected JavaClassMethod(CachedJavaClass javaClass, string name, string sig, int argLength, bool staticFlag,
            System.IntPtr ptr)
            : base(javaClass, name, sig, argLength, staticFlag, ptr)
        {
        }

        protected virtual AndroidJavaClass CallJNI(System.IntPtr objPtr)
        {
            System.IntPtr ptr = AndroidJNI.CallObjectMethod(objPtr, FieldPtr, javaArgsArray);
            // A zero pointer means Java returned null, so the result is null and
            // ClassDeleteLocalRef is never invoked. Otherwise the pointer is handed to
            // ClassDeleteLocalRef and its result is cast, which throws InvalidCastException if
            // that result is not an AndroidJavaClass. No DeleteLocalRef call appears in this
            // method itself.
            return ((ptr != System.IntPtr.Zero) ? (AndroidJavaClass)JavaUtility.ClassDeleteLocalRef.Invoke(null, new object[] { ptr }) : null);
        }

        public AndroidJavaClass Call(CachedJavaObject obj)
        {
            lock (syncObj)
            {
                try
                {
                    return CallJNI(obj.GetJavaPtr(IsStatic));
                }
                finally
                {
                }
            }
        }

        public AndroidJavaClass Call(CachedJavaObject obj, object arg1)
        {
            lock (syncObj)
            {
                // Staged under the lock, so another caller locking syncObj cannot interleave its
                // SetArgs or ClearArgs with this call.
                SetArgs(arg1);
                try
                {
                    return CallJNI(obj.GetJavaPtr(IsStatic));
                }
                finally
                {
                    // In finally, so it still runs when CallJNI or the ClassDeleteLocalRef
                    // conversion throws.
                    ClearArgs();
                }
            }
        }

        public AndroidJavaClass Call(CachedJavaObject obj, object arg1, object arg2)
        {
            lock (syncObj)
            {
                SetArgs(arg1, arg2);
                try
                {
                    return CallJNI(obj.GetJavaPtr(IsStatic));
                }
                finally
                {
                    ClearArgs();
                }
            }
        }

        public AndroidJavaClass Call(CachedJavaObject obj, object arg1, object arg2, object arg3)
        {
            lock (syncObj)
            {
                SetArgs(arg1, arg2, arg3);
                try
                {
                    return CallJNI(obj.GetJavaPtr(IsStatic));
                }
                finally
                {
                    ClearArgs();
                }
            }
        }

        public AndroidJavaClass Call(CachedJavaObject obj, object arg1, object arg2, object arg3, object arg4)
        {
            lock (syncObj)
            {
                SetArgs(arg1, arg2, arg3, arg4);
                try
                {
                    return CallJNI(obj.GetJavaPtr(IsStatic));
                }
                finally
                {
                    ClearArgs();
                }
            }
        }

        /// <summary>
        /// Reached only for five or more arguments or an explicit object[]; calls with zero to four
        /// arguments bind to the fixed overloads. A null args array throws at GetLength before
        /// locking.
        /// </summary>
        public AndroidJavaClass Call(CachedJavaObject obj, params object[] args)
        {
            var argc = args.GetLength(0);
            lock (syncObj)
            {
                SetArgs(args);
                try
                {
                    return CallJNI(obj.GetJavaPtr(IsStatic));
                }
                finally
                {
                    ClearArgs();
                }
            }
        }
    }

    public class JavaStaticClassMethod : JavaClassMethod
    {
        public JavaStaticClassMethod(CachedJavaClass javaClass, string name, string sig, int argLength,
            System.IntPtr ptr) : base(javaClass, name, sig, argLength, true, ptr)
        {
        }

        protected override AndroidJavaClass CallJNI(System.IntPtr objPtr)
        {
            // JNI static calls take a class reference first, so objPtr is the value GetJavaPtr
            // returns when IsStatic is true. The null check and conversion match the instance
            // version.
            System.IntPtr ptr = AndroidJNI.CallStaticObjectMethod(objPtr, FieldPtr, javaArgsArray);
            return ((ptr != System.IntPtr.Zero) ? (AndroidJavaClass)JavaUtility.ClassDeleteLocalRef.Invoke(null, new object[] { ptr }) : null);
        }
    }
}
