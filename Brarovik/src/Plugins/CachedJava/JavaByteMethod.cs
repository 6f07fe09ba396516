/*
 * Calls a cached Java method that returns byte, either as an instance call or, through the
 * subclass, as a static one. Each Call overload locks syncObj, stages arguments with SetArgs,
 * calls CallJNI with the pointer from GetJavaPtr(IsStatic), then runs ClearArgs in finally. The
 * zero-argument overload skips both SetArgs and ClearArgs.
 */
using UnityEngine;

namespace Brarovik.Plugins.CachedJava
{
    public class JavaByteMethod : JavaMethod, IJavaMethod<byte>
    {
        /// <summary>
        /// This is the instance form, so the static flag passed to the base is the literal false.
        /// </summary>
        public JavaByteMethod(CachedJavaClass javaClass, string name, string sig, int argLength, System.IntPtr ptr)
            : base(javaClass, name, sig, argLength, false, ptr)
        {
        }

        /// <summary>
        /// Protected so that only a subclass can pass true for the static flag.
        /// </summary>
        protected JavaByteMethod(CachedJavaClass javaClass, string name, string sig, int argLength, bool staticFlag,
            System.IntPtr ptr)
            : base(javaClass, name, sig, argLength, staticFlag, ptr)
        {
        }

        /// <summary>
        /// A primitive byte comes straight back from AndroidJNI, so unlike the array and object
        /// wrappers there is no reference to check or delete.
        /// </summary>
        protected virtual byte CallJNI(System.IntPtr objPtr) { return AndroidJNI.CallByteMethod(objPtr, FieldPtr, javaArgsArray); }

        public byte Call(CachedJavaObject obj)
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

        public byte Call(CachedJavaObject obj, object arg1)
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
                    // Runs even if CallJNI throws, so the clean-up always happens before the lock
                    // is released.
                    ClearArgs();
                }
            }
        }

        public byte Call(CachedJavaObject obj, object arg1, object arg2)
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

        public byte Call(CachedJavaObject obj, object arg1, object arg2, object arg3)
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

        public byte Call(CachedJavaObject obj, object arg1, object arg2, object arg3, object arg4)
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
        /// Reached only for five or more arguments or an explicit object[]; Call(o, a) still binds
        /// to the one-argument overload. A null args array throws at GetLength before the lock is
        /// taken.
        /// </summary>
        public byte Call(CachedJavaObject obj, params object[] args)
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

    public class JavaStaticByteMethod : JavaByteMethod
    {
        public JavaStaticByteMethod(CachedJavaClass javaClass, string name, string sig, int argLength,
            System.IntPtr ptr) : base(javaClass, name, sig, argLength, true, ptr)
        {
        }

        /// <summary>
        /// JNI static calls take a class reference first, so objPtr is what GetJavaPtr returns when
        /// IsStatic is true.
        /// </summary>
        protected override byte CallJNI(System.IntPtr objPtr)
        {
            return AndroidJNI.CallStaticByteMethod(objPtr, FieldPtr, javaArgsArray);
        }
    }
}
