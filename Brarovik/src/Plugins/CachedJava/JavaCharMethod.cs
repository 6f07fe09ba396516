/*
 * Calls a cached Java method that returns char, either as an instance call or, through the
 * subclass, as a static one. Every overload with arguments follows the same order inside the lock
 * on syncObj: SetArgs, then CallJNI on the pointer from GetJavaPtr(IsStatic), then ClearArgs in
 * finally. The zero-argument overload only takes the lock and calls CallJNI.
 */
using UnityEngine;

namespace Brarovik.Plugins.CachedJava
{
    public class JavaCharMethod : JavaMethod, IJavaMethod<char>
    {
        /// <summary>
        /// This is the instance form: it passes the literal false as the static flag.
        /// </summary>
        public JavaCharMethod(CachedJavaClass javaClass, string name, string sig, int argLength, System.IntPtr ptr)
            : base(javaClass, name, sig, argLength, false, ptr)
        {
        }

        /// <summary>
        /// Protected so that only a subclass can pass true for the static flag.
        /// </summary>
        protected JavaCharMethod(CachedJavaClass javaClass, string name, string sig, int argLength, bool staticFlag,
            System.IntPtr ptr)
            : base(javaClass, name, sig, argLength, staticFlag, ptr)
        {
        }

        /// <summary>
        /// Java char and C# char are both 16-bit UTF-16 code units, so the returned value needs no
        /// conversion and no reference to delete.
        /// </summary>
        protected virtual char CallJNI(System.IntPtr objPtr) { return AndroidJNI.CallCharMethod(objPtr, FieldPtr, javaArgsArray); }

        public char Call(CachedJavaObject obj)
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

        public char Call(CachedJavaObject obj, object arg1)
        {
            lock (syncObj)
            {
                // Staged inside the lock, so another caller locking syncObj cannot run SetArgs or
                // ClearArgs between this step and the call.
                SetArgs(arg1);
                try
                {
                    return CallJNI(obj.GetJavaPtr(IsStatic));
                }
                finally
                {
                    // In finally, so it runs when CallJNI or GetJavaPtr throws, and before the
                    // lock is released.
                    ClearArgs();
                }
            }
        }

        public char Call(CachedJavaObject obj, object arg1, object arg2)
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

        public char Call(CachedJavaObject obj, object arg1, object arg2, object arg3)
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

        public char Call(CachedJavaObject obj, object arg1, object arg2, object arg3, object arg4)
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
        /// Reached only with five or more arguments or a passed object[]; for example, Call(o, a,
        /// b) binds to the two-argument overload instead. A null args array throws at GetLength
        /// before locking.
        /// </summary>
        public char Call(CachedJavaObject obj, params object[] args)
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

    public class JavaStaticCharMethod : JavaCharMethod
    {
        public JavaStaticCharMethod(CachedJavaClass javaClass, string name, string sig, int argLength,
            System.IntPtr ptr) : base(javaClass, name, sig, argLength, true, ptr)
        {
        }

        /// <summary>
        /// The JNI static call expects a class reference first, so objPtr is what GetJavaPtr yields
        /// when IsStatic is true.
        /// </summary>
        protected override char CallJNI(System.IntPtr objPtr)
        {
            return AndroidJNI.CallStaticCharMethod(objPtr, FieldPtr, javaArgsArray);
        }
    }
}
