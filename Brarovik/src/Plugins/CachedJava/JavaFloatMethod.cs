/*
 * Calls a cached Java method that returns float, either as an instance call or, through the
 * subclass, as a static one. Each overload with arguments locks syncObj, stages them with SetArgs,
 * calls CallJNI on the pointer from GetJavaPtr(IsStatic), and runs ClearArgs in finally. The
 * zero-argument overload only locks and calls CallJNI.
 */
using UnityEngine;

namespace Brarovik.Plugins.CachedJava
{
    public class JavaFloatMethod : JavaMethod, IJavaMethod<float>
    {
        /// <summary>
        /// This is the instance form: the static flag is the literal false.
        /// </summary>
        public JavaFloatMethod(CachedJavaClass javaClass, string name, string sig, int argLength, System.IntPtr ptr)
            : base(javaClass, name, sig, argLength, false, ptr)
        {
        }

        /// <summary>
        /// Protected so that only a subclass can choose true for the static flag.
        /// </summary>
        protected JavaFloatMethod(CachedJavaClass javaClass, string name, string sig, int argLength, bool staticFlag,
            System.IntPtr ptr)
            : base(javaClass, name, sig, argLength, staticFlag, ptr)
        {
        }

        /// <summary>
        /// Java float and C# float are both 32-bit IEEE 754 values, so the value comes back
        /// unchanged. Because it is primitive, there is no reference to delete.
        /// </summary>
        protected virtual float CallJNI(System.IntPtr objPtr) { return AndroidJNI.CallFloatMethod(objPtr, FieldPtr, javaArgsArray); }

        public float Call(CachedJavaObject obj)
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

        public float Call(CachedJavaObject obj, object arg1)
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
                    // In finally, so it runs even when CallJNI throws, and still before the lock
                    // is released.
                    ClearArgs();
                }
            }
        }

        public float Call(CachedJavaObject obj, object arg1, object arg2)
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

        public float Call(CachedJavaObject obj, object arg1, object arg2, object arg3)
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

        public float Call(CachedJavaObject obj, object arg1, object arg2, object arg3, object arg4)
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
        /// Reached only for five or more arguments or an explicit object[]; for example, Call(o, a)
        /// binds to the one-argument overload. A null args array throws at GetLength before the
        /// lock is taken.
        /// </summary>
        public float Call(CachedJavaObject obj, params object[] args)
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

    public class JavaStaticFloatMethod : JavaFloatMethod
    {
        public JavaStaticFloatMethod(CachedJavaClass javaClass, string name, string sig, int argLength,
            System.IntPtr ptr) : base(javaClass, name, sig, argLength, true, ptr)
        {
        }

        protected override float CallJNI(System.IntPtr objPtr)
        {
            // A JNI static call expects a class reference first, so objPtr is what GetJavaPtr
            // gives when IsStatic is true.
            return AndroidJNI.CallStaticFloatMethod(objPtr, FieldPtr, javaArgsArray);
        }
    }
}
