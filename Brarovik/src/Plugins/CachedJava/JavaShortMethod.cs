/*
 * Calls a cached Java method that returns short, either as an instance call or, through the
 * subclass, as a static one. Each overload with arguments locks syncObj, runs SetArgs, calls
 * CallJNI on the pointer from GetJavaPtr(IsStatic), and runs ClearArgs in finally. The
 * zero-argument overload only locks and calls CallJNI.
 */
using UnityEngine;

namespace Brarovik.Plugins.CachedJava
{
    public class JavaShortMethod : JavaMethod, IJavaMethod<short>
    {
        /// <summary>
        /// This is the instance form: it passes the literal false as the static flag.
        /// </summary>
        public JavaShortMethod(CachedJavaClass javaClass, string name, string sig, int argLength, System.IntPtr ptr)
            : base(javaClass, name, sig, argLength, false, ptr)
        {
        }

        /// <summary>
        /// Protected so that only a subclass can pass true for the static flag.
        /// </summary>
        protected JavaShortMethod(CachedJavaClass javaClass, string name, string sig, int argLength, bool staticFlag,
            System.IntPtr ptr)
            : base(javaClass, name, sig, argLength, staticFlag, ptr)
        {
        }

        /// <summary>
        /// Java short and C# short are both signed 16-bit, so values from -32768 to 32767 come back
        /// unchanged. Because the result is primitive, there is no reference to delete.
        /// </summary>
        protected virtual short CallJNI(System.IntPtr objPtr) { return AndroidJNI.CallShortMethod(objPtr, FieldPtr, javaArgsArray); }

        public short Call(CachedJavaObject obj)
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

        public short Call(CachedJavaObject obj, object arg1)
        {
            lock (syncObj)
            {
                // Staged inside the lock, so another caller locking syncObj cannot run SetArgs or
                // ClearArgs before this call finishes.
                SetArgs(arg1);
                try
                {
                    return CallJNI(obj.GetJavaPtr(IsStatic));
                }
                finally
                {
                    // In finally, so it runs even when CallJNI throws, and before the lock is
                    // released.
                    ClearArgs();
                }
            }
        }

        public short Call(CachedJavaObject obj, object arg1, object arg2)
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

        public short Call(CachedJavaObject obj, object arg1, object arg2, object arg3)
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

        public short Call(CachedJavaObject obj, object arg1, object arg2, object arg3, object arg4)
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
        /// Reached only with five or more arguments or a passed object[]; Call(o) binds to the
        /// zero-argument overload. A null args array throws at GetLength before locking.
        /// </summary>
        public short Call(CachedJavaObject obj, params object[] args)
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

    public class JavaStaticShortMethod : JavaShortMethod
    {
        public JavaStaticShortMethod(CachedJavaClass javaClass, string name, string sig, int argLength,
            System.IntPtr ptr) : base(javaClass, name, sig, argLength, true, ptr)
        {
        }

        protected override short CallJNI(System.IntPtr objPtr)
        {
            // A JNI static call expects a class reference first, so objPtr is what GetJavaPtr
            // gives when IsStatic is true.
            return AndroidJNI.CallStaticShortMethod(objPtr, FieldPtr, javaArgsArray);
        }
    }
}
