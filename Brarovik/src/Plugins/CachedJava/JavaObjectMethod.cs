/*
 * Calls a cached Java method whose result is a Java object and hands it back as an
 * AndroidJavaObject, either as an instance call or, through the subclass, as a static one. Each
 * Call overload locks syncObj, stages arguments with SetArgs, passes GetJavaPtr(IsStatic) to
 * CallJNI, and runs ClearArgs in finally. The zero-argument overload skips SetArgs and ClearArgs.
 * CallJNI builds the result through JavaUtility.ObjectDeleteLocalRef.
 */
using UnityEngine;

namespace Brarovik.Plugins.CachedJava
{
    public class JavaObjectMethod : JavaMethod, IJavaMethod<AndroidJavaObject>
    {
        /// <summary>
        /// This is the instance form: the static flag passed to the base is the literal false.
        /// </summary>
        public JavaObjectMethod(CachedJavaClass javaClass, string name, string sig, int argLength, System.IntPtr ptr)
            : base(javaClass, name, sig, argLength, false, ptr)
        {
        }

        /// <summary>
        /// Protected so that only a subclass can set the static flag to true.
        /// </summary>
        protected JavaObjectMethod(CachedJavaClass javaClass, string name, string sig, int argLength, bool staticFlag,
            System.IntPtr ptr)
            : base(javaClass, name, sig, argLength, staticFlag, ptr)
        {
        }

        protected virtual AndroidJavaObject CallJNI(System.IntPtr objPtr)
        {
            System.IntPtr ptr = AndroidJNI.CallObjectMethod(objPtr, FieldPtr, javaArgsArray);
            // A zero pointer means Java returned null, so the result is null and
            // ObjectDeleteLocalRef is not invoked. Otherwise the pointer goes to
            // ObjectDeleteLocalRef and its result is cast, which throws InvalidCastException if
            // that result is not an AndroidJavaObject. This method makes no direct DeleteLocalRef
            // call.
            return ((ptr != System.IntPtr.Zero) ? (AndroidJavaObject)JavaUtility.ObjectDeleteLocalRef.Invoke(null, new object[] { ptr }) : null);
        }

        public AndroidJavaObject Call(CachedJavaObject obj)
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

        public AndroidJavaObject Call(CachedJavaObject obj, object arg1)
        {
            lock (syncObj)
            {
                // Staged under the lock, so another caller locking syncObj cannot interleave
                // SetArgs or ClearArgs with this call.
                SetArgs(arg1);
                try
                {
                    return CallJNI(obj.GetJavaPtr(IsStatic));
                }
                finally
                {
                    // In finally, so it still runs when CallJNI or the ObjectDeleteLocalRef
                    // conversion throws.
                    ClearArgs();
                }
            }
        }

        public AndroidJavaObject Call(CachedJavaObject obj, object arg1, object arg2)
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

        public AndroidJavaObject Call(CachedJavaObject obj, object arg1, object arg2, object arg3)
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

        public AndroidJavaObject Call(CachedJavaObject obj, object arg1, object arg2, object arg3, object arg4)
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
        /// Reached only for five or more arguments or an explicit object[]; Call(o, a, b, c) binds
        /// to the three-argument overload. A null args array throws at GetLength before locking.
        /// </summary>
        public AndroidJavaObject Call(CachedJavaObject obj, params object[] args)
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

    public class JavaStaticObjectMethod : JavaObjectMethod
    {
        public JavaStaticObjectMethod(CachedJavaClass javaClass, string name, string sig, int argLength,
            System.IntPtr ptr) : base(javaClass, name, sig, argLength, true, ptr)
        {
        }

        protected override AndroidJavaObject CallJNI(System.IntPtr objPtr)
        {
            // JNI static calls take a class reference first, so objPtr is what GetJavaPtr returns
            // when IsStatic is true. The null handling and conversion match the instance version.
            System.IntPtr ptr = AndroidJNI.CallStaticObjectMethod(objPtr, FieldPtr, javaArgsArray);
            return ((ptr != System.IntPtr.Zero) ? (AndroidJavaObject)JavaUtility.ObjectDeleteLocalRef.Invoke(null, new object[] { ptr }) : null);
        }
    }
}
