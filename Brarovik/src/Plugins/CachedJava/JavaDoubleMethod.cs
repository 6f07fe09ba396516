/*
 * Calls a cached Java method that returns double, either as an instance call or, through the
 * subclass, as a static one. Under the lock on syncObj, each overload with arguments runs SetArgs,
 * then CallJNI with the pointer from GetJavaPtr(IsStatic), then ClearArgs in finally. The
 * zero-argument overload only locks and calls CallJNI.
 */
using UnityEngine;

namespace Brarovik.Plugins.CachedJava
{
    public class JavaDoubleMethod : JavaMethod, IJavaMethod<double>
    {
        /// <summary>
        /// This is the instance form: the static flag passed to the base is the literal false.
        /// </summary>
        public JavaDoubleMethod(CachedJavaClass javaClass, string name, string sig, int argLength, System.IntPtr ptr)
            : base(javaClass, name, sig, argLength, false, ptr)
        {
        }

        /// <summary>
        /// Protected so that only a subclass can pass true for the static flag.
        /// </summary>
        protected JavaDoubleMethod(CachedJavaClass javaClass, string name, string sig, int argLength, bool staticFlag,
            System.IntPtr ptr)
            : base(javaClass, name, sig, argLength, staticFlag, ptr)
        {
        }

        /// <summary>
        /// Java double and C# double are both 64-bit IEEE 754 values, so NaN and infinities pass
        /// through unchanged. Because the result is primitive, there is no reference to release.
        /// </summary>
        protected virtual double CallJNI(System.IntPtr objPtr) { return AndroidJNI.CallDoubleMethod(objPtr, FieldPtr, javaArgsArray); }

        public double Call(CachedJavaObject obj)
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

        public double Call(CachedJavaObject obj, object arg1)
        {
            lock (syncObj)
            {
                // Staged inside the lock, so another caller locking syncObj cannot run SetArgs or
                // ClearArgs between staging and the call.
                SetArgs(arg1);
                try
                {
                    return CallJNI(obj.GetJavaPtr(IsStatic));
                }
                finally
                {
                    // In finally, so it runs even if CallJNI throws, and before the lock is
                    // released.
                    ClearArgs();
                }
            }
        }

        public double Call(CachedJavaObject obj, object arg1, object arg2)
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

        public double Call(CachedJavaObject obj, object arg1, object arg2, object arg3)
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

        public double Call(CachedJavaObject obj, object arg1, object arg2, object arg3, object arg4)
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
        /// Reached only for five or more arguments or a passed object[]; Call(o, a, b, c, d) still
        /// binds to the four-argument overload. A null args array throws at GetLength before
        /// locking.
        /// </summary>
        public double Call(CachedJavaObject obj, params object[] args)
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

    public class JavaStaticDoubleMethod : JavaDoubleMethod
    {
        public JavaStaticDoubleMethod(CachedJavaClass javaClass, string name, string sig, int argLength,
            System.IntPtr ptr) : base(javaClass, name, sig, argLength, true, ptr)
        {
        }

        protected override double CallJNI(System.IntPtr objPtr)
        {
            // JNI static calls take a class reference first, so objPtr is what GetJavaPtr returns
            // when IsStatic is true.
            return AndroidJNI.CallStaticDoubleMethod(objPtr, FieldPtr, javaArgsArray);
        }
    }
}
