/*
 * Calls a cached Java method that returns a string, either as an instance call or, through the
 * subclass, as a static one. Inside the lock on syncObj, each overload with arguments runs
 * SetArgs, then CallJNI on GetJavaPtr(IsStatic), then ClearArgs in finally. The zero-argument
 * overload only locks and calls CallJNI.
 */
using UnityEngine;

namespace Brarovik.Plugins.CachedJava
{
    public class JavaStringMethod : JavaMethod, IJavaMethod<string>
    {
        /// <summary>
        /// This is the instance form: the static flag is the literal false.
        /// </summary>
        public JavaStringMethod(CachedJavaClass javaClass, string name, string sig, int argLength, System.IntPtr ptr)
            : base(javaClass, name, sig, argLength, false, ptr)
        {
        }

        /// <summary>
        /// Protected so that only a subclass can choose true for the static flag.
        /// </summary>
        protected JavaStringMethod(CachedJavaClass javaClass, string name, string sig, int argLength, bool staticFlag,
            System.IntPtr ptr)
            : base(javaClass, name, sig, argLength, staticFlag, ptr)
        {
        }

        /// <summary>
        /// Unity's CallStringMethod already returns a managed string, so unlike the object and
        /// array wrappers there is no raw pointer to check or local reference to delete here.
        /// </summary>
        protected virtual string CallJNI(System.IntPtr objPtr) { return AndroidJNI.CallStringMethod(objPtr, FieldPtr, javaArgsArray); }

        public string Call(CachedJavaObject obj)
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

        public string Call(CachedJavaObject obj, object arg1)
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
                    // In finally, so it still runs, before the lock is released, when CallJNI
                    // throws.
                    ClearArgs();
                }
            }
        }

        public string Call(CachedJavaObject obj, object arg1, object arg2)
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

        public string Call(CachedJavaObject obj, object arg1, object arg2, object arg3)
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

        public string Call(CachedJavaObject obj, object arg1, object arg2, object arg3, object arg4)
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
        /// Reached only for five or more arguments or an explicit object[]; Call(o, a, b) binds to
        /// the two-argument overload. A null args array throws at GetLength before the lock is
        /// taken.
        /// </summary>
        public string Call(CachedJavaObject obj, params object[] args)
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

    public class JavaStaticStringMethod : JavaStringMethod
    {
        public JavaStaticStringMethod(CachedJavaClass javaClass, string name, string sig, int argLength,
            System.IntPtr ptr) : base(javaClass, name, sig, argLength, true, ptr)
        {
        }

        protected override string CallJNI(System.IntPtr objPtr)
        {
            // JNI static calls take a class reference first, so objPtr is what GetJavaPtr returns
            // when IsStatic is true.
            return AndroidJNI.CallStaticStringMethod(objPtr, FieldPtr, javaArgsArray);
        }
    }
}
