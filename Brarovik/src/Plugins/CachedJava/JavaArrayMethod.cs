/*
 * Calls a cached Java method whose result is an array and turns it into a managed array of type
 * ReturnType. Each Call overload locks syncObj, runs SetArgs, passes the pointer from
 * GetJavaPtr(IsStatic) to CallJNI, and runs ClearArgs in a finally block. The zero-argument
 * overload skips SetArgs and ClearArgs. Only CallJNI differs between the two classes: the instance
 * class uses CallObjectMethod and the static subclass uses CallStaticObjectMethod.
 */
using System;
using UnityEngine;

namespace Brarovik.Plugins.CachedJava
{
    public class JavaArrayMethod<ReturnType> : JavaMethod, IJavaMethod<ReturnType>
    {
        /// <summary>
        /// Passes false as the static flag. The array check runs at construction, so a wrong type
        /// fails before any call. For example, int[] passes and int throws, and System.Array itself
        /// passes because a type is assignable from itself.
        /// </summary>
        public JavaArrayMethod(CachedJavaClass javaClass, string name, string sig, int argLength, System.IntPtr ptr)
            : base(javaClass, name, sig, argLength, false, ptr)
        {
            if (!typeof(Array).IsAssignableFrom(typeof(ReturnType)))
            {
                throw new Exception("Not Array Type : " + typeof(ReturnType));
            }
        }

        /// <summary>
        /// Lets a subclass choose the static flag. It repeats the array-type check because it does
        /// not chain to the public constructor.
        /// </summary>
        protected JavaArrayMethod(CachedJavaClass javaClass, string name, string sig, int argLength, bool staticFlag,
            System.IntPtr ptr)
            : base(javaClass, name, sig, argLength, staticFlag, ptr)
        {
            if (!typeof(Array).IsAssignableFrom(typeof(ReturnType)))
            {
                throw new Exception("Not Array Type : " + typeof(ReturnType));
            }
        }

        protected virtual ReturnType CallJNI(System.IntPtr objPtr)
        {
            System.IntPtr ptr = AndroidJNI.CallObjectMethod(objPtr, FieldPtr, javaArgsArray);
            // A zero pointer means Java returned null, so the result is default(ReturnType), which
            // is null for an array type. The local reference is deleted once the elements are
            // copied out.
            ReturnType array = ((ptr != System.IntPtr.Zero)
                ? AndroidJNIHelper.ConvertFromJNIArray<ReturnType>(ptr)
                : default(ReturnType));
            AndroidJNI.DeleteLocalRef(ptr);
            return array;
        }

        public ReturnType Call(CachedJavaObject obj)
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

        public ReturnType Call(CachedJavaObject obj, object arg1)
        {
            lock (syncObj)
            {
                // Arguments are staged inside the lock, so another caller locking syncObj cannot
                // run its own SetArgs or ClearArgs before this CallJNI finishes.
                SetArgs(arg1);
                try
                {
                    return CallJNI(obj.GetJavaPtr(IsStatic));
                }
                finally
                {
                    // Because this is in finally, it still runs before the lock is released when
                    // GetJavaPtr or CallJNI throws.
                    ClearArgs();
                }
            }
        }

        public ReturnType Call(CachedJavaObject obj, object arg1, object arg2)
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

        public ReturnType Call(CachedJavaObject obj, object arg1, object arg2, object arg3)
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

        public ReturnType Call(CachedJavaObject obj, object arg1, object arg2, object arg3, object arg4)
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
        /// Overload resolution prefers the fixed overloads, so this one is reached only with five
        /// or more arguments or an explicit object[]. For example, Call(o, a, b, c, d, e) arrives
        /// here with args.Length 5.
        /// </summary>
        public ReturnType Call(CachedJavaObject obj, params object[] args)
        {
            // A null args array throws here, before the lock is taken or any argument is staged.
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

    /// <summary>
    /// Passes true as the static flag and replaces only CallJNI, so the Call overloads, locking and
    /// argument staging are inherited unchanged.
    /// </summary>
    public class JavaStaticArrayMethod<ReturnType> : JavaArrayMethod<ReturnType>
    {
        public JavaStaticArrayMethod(CachedJavaClass javaClass, string name, string sig, int argLength,
            System.IntPtr ptr) : base(javaClass, name, sig, argLength, true, ptr)
        {
        }

        protected override ReturnType CallJNI(System.IntPtr objPtr)
        {
            // A JNI static call takes a class reference as its first argument, so objPtr is
            // whatever GetJavaPtr returns when IsStatic is true.
            System.IntPtr ptr = AndroidJNI.CallStaticObjectMethod(objPtr, FieldPtr, javaArgsArray);
            ReturnType array = ((ptr != System.IntPtr.Zero)
                ? AndroidJNIHelper.ConvertFromJNIArray<ReturnType>(ptr)
                : default(ReturnType));
            // The reference is deleted after ConvertFromJNIArray, so the managed array is already
            // built when it goes.
            AndroidJNI.DeleteLocalRef(ptr);
            return array;
        }
    }
}
