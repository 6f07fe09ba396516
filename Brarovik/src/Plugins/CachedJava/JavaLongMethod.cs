/*
 * Calls a cached Java method that returns long, either as an instance call or, through the
 * subclass, as a static one. Inside the lock on syncObj, each overload with arguments runs
 * SetArgs, then CallJNI on GetJavaPtr(IsStatic), then ClearArgs in finally. The zero-argument
 * overload only takes the lock and calls CallJNI.
 */
using UnityEngine;

namespace Brarovik.Plugins.CachedJava
{
    public class JavaLongMethod : JavaMethod, IJavaMethod<long>
    {
        /// <summary>
        /// This is the instance form: it passes the literal false as the static flag.
        /// </summary>
        public JavaLongMethod(CachedJavaClass javaClass, string name, string sig, int argLength, System.IntPtr ptr)
            : base(javaClass, name, sig, argLength, false, ptr)
        {
        }

        /// <summary>
        /// Protected so that only a subclass can pass true for the static flag.
        /// </summary>
        protected JavaLongMethod(CachedJavaClass javaClass, string name, string sig, int argLength, bool staticFlag,
            System.IntPtr ptr)
            : base(javaClass, name, sig, argLength, staticFlag, ptr)
        {
        }

        /// <summary>
        /// Java long and C# long are both signed 64-bit, so the full range, including
        /// long.MinValue, passes through unchanged. Because the result is primitive, there is no
        /// reference to release.
        /// </summary>
        protected virtual long CallJNI(System.IntPtr objPtr) { return AndroidJNI.CallLongMethod(objPtr, FieldPtr, javaArgsArray); }

        public long Call(CachedJavaObject obj)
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

        public long Call(CachedJavaObject obj, object arg1)
        {
            lock (syncObj)
            {
                // Staged inside the lock, so another caller locking syncObj cannot run SetArgs or
                // ClearArgs before this call completes.
                SetArgs(arg1);
                try
                {
                    return CallJNI(obj.GetJavaPtr(IsStatic));
                }
                finally
                {
                    // In finally, so the clean-up happens even if GetJavaPtr or CallJNI throws.
                    ClearArgs();
                }
            }
        }

        public long Call(CachedJavaObject obj, object arg1, object arg2)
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

        public long Call(CachedJavaObject obj, object arg1, object arg2, object arg3)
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

        public long Call(CachedJavaObject obj, object arg1, object arg2, object arg3, object arg4)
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
        /// Reached only with five or more arguments or a passed object[]; zero to four arguments
        /// bind to the fixed overloads. A null args array throws at GetLength before locking.
        /// </summary>
        public long Call(CachedJavaObject obj, params object[] args)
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

    public class JavaStaticLongMethod : JavaLongMethod
    {
        public JavaStaticLongMethod(CachedJavaClass javaClass, string name, string sig, int argLength,
            System.IntPtr ptr) : base(javaClass, name, sig, argLength, true, ptr)
        {
        }

        protected override long CallJNI(System.IntPtr objPtr)
        {
            // JNI static calls take a class reference first, so objPtr is what GetJavaPtr returns
            // when IsStatic is true.
            return AndroidJNI.CallStaticLongMethod(objPtr, FieldPtr, javaArgsArray);
        }
    }
}
