/*
 * Wraps calls to cached Java methods through JNI, with one reusable argument buffer per method.
 * Each Call overload takes the method's lock, copies the managed arguments into objectArgsArray
 * and converts them into javaArgsArray through JavaUtility. It then invokes the virtual CallJNI
 * with the pointer chosen by IsStatic and, in a finally block, releases the converted references
 * and empties the buffer. Instance classes call the Call*Method functions; each static subclass
 * only overrides CallJNI with the CallStatic* variant and reuses every Call overload. Because the
 * buffers belong to the instance, the lock keeps concurrent callers from overwriting each other's
 * arguments.
 */
using System;
using System.Diagnostics;
using UnityEngine;

namespace Brarovik.Plugins.CachedJava
{
    /// <summary>
    /// Base for the method wrappers. FieldPtr holds the JNI method ID, and both argument buffers
    /// are allocated once and reused for every call on this instance.
    /// </summary>
    public abstract class JavaMethod : JavaFieldBase
    {
        // call JNI 傳送的引數
        protected readonly jvalue[] javaArgsArray;

        // JavaArgsArrayとマップされたオブジェクト
        protected readonly object[] objectArgsArray;

        // method signature
        public readonly string Signature;

        // thread sync
        protected readonly object syncObj = new object();

        // constractor
        protected JavaMethod(CachedJavaClass javaClass,
                             string name, string sig, int argLength, bool staticFlag, IntPtr ptr)
            : base(javaClass, name, staticFlag, ptr)
        {
            // javaArgsArray is passed to JNI on every call, so its length must equal the Java
            // method's parameter count. objectArgsArray has the same length, so slot i of one
            // always describes slot i of the other.
            javaArgsArray = new jvalue[argLength];
            objectArgsArray = new object[argLength];
            Signature = sig;
        }

        // 引數數
        public int ArgLength
        {
            get
            {
                return objectArgsArray.Length;
            }
        }

        // 用 Develop mode 來回的確認
        [Conditional("COLPLUGIN_DEV")]
        protected void ArgLengthCheck(int argLength)
        {
            // Compiled only when COLPLUGIN_DEV is defined. None of the Call overloads invoke it, so
            // a wrong argument count is not caught by this check in those paths.
            if (argLength != javaArgsArray.Length)
            {
                throw new ArgumentException(JavaClass.ClassName + ":" + Name + " 引數的數不正確");
            }
        }

        // set arg object 
        protected void SetArgs(object arg1)
        {
            // Writes only slot 0, so ArgLength must be at least 1; with ArgLength 0 this throws
            // IndexOutOfRangeException. The conversion that follows walks the whole buffer, so any
            // other slots, left null by the last ClearArgs, go to Java as null references.
            objectArgsArray[0] = arg1;
            JavaUtility.CreateJavaArgs(javaArgsArray, objectArgsArray);
        }

        // set arg object 
        protected void SetArgs(object arg1, object arg2)
        {
            objectArgsArray[0] = arg1;
            objectArgsArray[1] = arg2;

            JavaUtility.CreateJavaArgs(javaArgsArray, objectArgsArray);
        }

        // set arg object 
        protected void SetArgs(object arg1, object arg2, object arg3)
        {
            objectArgsArray[0] = arg1;
            objectArgsArray[1] = arg2;
            objectArgsArray[2] = arg3;

            JavaUtility.CreateJavaArgs(javaArgsArray, objectArgsArray);
        }

        // set arg object 
        protected void SetArgs(object arg1, object arg2, object arg3, object arg4)
        {
            objectArgsArray[0] = arg1;
            objectArgsArray[1] = arg2;
            objectArgsArray[2] = arg3;
            objectArgsArray[3] = arg4;

            JavaUtility.CreateJavaArgs(javaArgsArray, objectArgsArray);
        }
        
        // set arg object 
        protected void SetArgs(object[] args)
        {
            // Copies args.Length items. With ArgLength 3 and two args, slot 2 keeps the null left
            // by the last ClearArgs and is sent as a null reference. Four args throw
            // IndexOutOfRangeException, and a null params array throws NullReferenceException at
            // args.Length.
            for (int i = 0; args.Length > i; ++i)
                objectArgsArray[i] = args[i];

            JavaUtility.CreateJavaArgs(javaArgsArray, objectArgsArray);
        }

        // 消除arg
        protected void ClearArgs()
        {
            // Passes both buffers to JavaUtility.DeleteJavaArgs, which releases the JNI references
            // built from them and nulls objectArgsArray. The next call therefore starts from empty
            // slots, and managed arguments are not held between calls.
            JavaUtility.DeleteJavaArgs(javaArgsArray, objectArgsArray);
        }
    }

    /// <summary>
    /// The public constructor fixes staticFlag to false. The protected one lets
    /// JavaStaticVoidMethod set it to true while keeping every Call overload.
    /// </summary>
    public class JavaVoidMethod : JavaMethod, IJavaMethod
    {
        #region constructor

        public JavaVoidMethod(CachedJavaClass javaClass,
                        string name, string sig, int argLength, IntPtr ptr)
            :base(javaClass,name,sig,argLength,false,ptr)
        {
        }

        protected JavaVoidMethod(CachedJavaClass javaClass,
                        string name, string sig, int argLength, bool staticFlag, IntPtr ptr)
            : base(javaClass, name,sig, argLength, staticFlag, ptr)
        {
        }
        #endregion

        // call native JNI
        protected virtual void CallJNI(IntPtr objPtr)
        {
            // Virtual so that a static subclass can swap only the JNI entry point. The arguments
            // always come from javaArgsArray as SetArgs last filled it.
            AndroidJNI.CallVoidMethod(objPtr,FieldPtr, javaArgsArray);
        }

        /// <summary>
        /// Calls with the buffer as it stands and converts nothing, which matches a method whose
        /// ArgLength is 0. There is nothing to release afterwards.
        /// </summary>
        public void Call(CachedJavaObject obj)
        {
            lock (syncObj)
            {
                try
                {
                    CallJNI(obj.GetJavaPtr(IsStatic));
                }
                finally
                {
                }
            }
        }

        public void Call(CachedJavaObject obj, object arg1)
        {
            // The lock covers SetArgs, the JNI call and ClearArgs together. Without it, another
            // thread's SetArgs on this instance could replace the buffered arguments between
            // conversion and the call.
            lock (syncObj)
            {
                SetArgs(arg1);

                try
                {
                    CallJNI(obj.GetJavaPtr(IsStatic));
                }
                finally
                {
                    ClearArgs();
                }
            }
        }

        public void Call(CachedJavaObject obj, object arg1, object arg2)
        {
            lock (syncObj)
            {
                SetArgs(arg1, arg2);

                try
                {
                    CallJNI(obj.GetJavaPtr(IsStatic));
                }
                finally
                {
                    ClearArgs();
                }
            }
        }

        public void Call(CachedJavaObject obj, object arg1, object arg2, object arg3)
        {
            lock (syncObj)
            {
                SetArgs(arg1, arg2, arg3);

                try
                {
                    CallJNI(obj.GetJavaPtr(IsStatic));
                }
                finally
                {
                    ClearArgs();
                }
            }
        }

        public void Call(CachedJavaObject obj, object arg1, object arg2, object arg3, object arg4)
        {
            lock (syncObj)
            {
                SetArgs(arg1, arg2, arg3, arg4);

                try
                {
                    CallJNI(obj.GetJavaPtr(IsStatic));
                }
                finally
                {
                    ClearArgs();
                }
            }
        }

        /// <summary>
        /// Five or more arguments, or an explicit object[], bind here. A single object[] meant as
        /// one Java array argument also binds here and is spread into separate arguments, while an
        /// int[] binds to the one-argument overload instead.
        /// </summary>
        public void Call(CachedJavaObject obj, params object[] args)
        {
            lock (syncObj)
            {
                SetArgs(args);
                    
                try
                {
                    CallJNI(obj.GetJavaPtr(IsStatic));
                }
                finally
                {
                    ClearArgs();
                }

            }
        }
    }

    /// <summary>
    /// Only the JNI entry point differs. IsStatic true makes every inherited Call pass
    /// GetJavaPtr(true), the class reference that CallStaticVoidMethod requires.
    /// </summary>
    public class JavaStaticVoidMethod : JavaVoidMethod
    {
        public JavaStaticVoidMethod(CachedJavaClass javaClass,
            string name, string sig, int argLength, IntPtr ptr)
            : base(javaClass, name, sig, argLength, true, ptr)
        {
        }

        protected override void CallJNI(IntPtr objPtr)
        {
            AndroidJNI.CallStaticVoidMethod(objPtr, FieldPtr, javaArgsArray);
        }
    }

    /// <summary>
    /// Same call pattern as JavaVoidMethod, but returns the Java int. A return from inside the try
    /// still runs ClearArgs in finally before the value reaches the caller.
    /// </summary>
    public class JavaIntMethod : JavaMethod,IJavaMethod<int>
    {
        #region constructor

        public JavaIntMethod(CachedJavaClass javaClass, 
            string name, string sig, int argLength, IntPtr ptr)
            : base(javaClass, name,sig, argLength, false, ptr)
        {
        }

        protected JavaIntMethod(CachedJavaClass javaClass, 
            string name, string sig, int argLength, bool staticFlag,IntPtr ptr)
            : base(javaClass,name, sig, argLength, staticFlag, ptr)
        {
        }
        #endregion

        // call native JNI
        protected virtual int CallJNI(IntPtr objPtr)
        {
            return AndroidJNI.CallIntMethod(objPtr, FieldPtr, javaArgsArray);
        }

        public int  Call(CachedJavaObject obj)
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

        public int Call(CachedJavaObject obj, object arg1)
        {
            lock (syncObj)
            {
                SetArgs(arg1);

                try
                {
                    // The JNI result is produced before the finally block releases the arguments,
                    // so every converted argument stays valid for the whole call.
                    return CallJNI(obj.GetJavaPtr(IsStatic));
                }
                finally
                {
                    ClearArgs();
                }
            }
        }

        public int Call(CachedJavaObject obj, object arg1, object arg2)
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

        public int Call(CachedJavaObject obj, object arg1, object arg2, object arg3)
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

        public int Call(CachedJavaObject obj, object arg1, object arg2, object arg3, object arg4)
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

        public int Call(CachedJavaObject obj, params object[] args)
        {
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
    /// Reuses all of JavaIntMethod's Call overloads and only redirects CallJNI to
    /// CallStaticIntMethod with the class pointer.
    /// </summary>
    public class JavaStaticIntMethod : JavaIntMethod
    {
        public JavaStaticIntMethod(CachedJavaClass javaClass,
            string name, string sig, int argLength, IntPtr ptr)
            : base(javaClass, name, sig, argLength, true, ptr)
        {
        }

        protected override int CallJNI(IntPtr objPtr)
        {
            return AndroidJNI.CallStaticIntMethod(objPtr, FieldPtr, javaArgsArray);
        }
    }

    /// <summary>
    /// Same pattern, returning the Java boolean as a C# bool through CallBooleanMethod.
    /// </summary>
    public class JavaBoolMethod : JavaMethod, IJavaMethod<bool>
    {
        #region constructor

        public JavaBoolMethod(CachedJavaClass javaClass, 
            string name, string sig, int argLength, IntPtr ptr)
            : base(javaClass, name, sig, argLength, false, ptr)
        {
        }

        protected JavaBoolMethod(CachedJavaClass javaClass, 
            string name, string sig, int argLength, bool staticFlag, IntPtr ptr)
            : base(javaClass, name, sig, argLength, staticFlag, ptr)
        {
        }
        #endregion

        // call native JNI
        protected virtual bool CallJNI(IntPtr objPtr)
        {
            return AndroidJNI.CallBooleanMethod(objPtr, FieldPtr, javaArgsArray);
        }

        public bool Call(CachedJavaObject obj)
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

        public bool Call(CachedJavaObject obj, object arg1)
        {
            lock (syncObj)
            {
                SetArgs(arg1);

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

        public bool Call(CachedJavaObject obj, object arg1, object arg2)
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

        public bool Call(CachedJavaObject obj, object arg1, object arg2, object arg3)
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

        public bool Call(CachedJavaObject obj, object arg1, object arg2, object arg3, object arg4)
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
        /// As with the void and int versions, a lone object[] argument is spread into separate
        /// arguments here.
        /// </summary>
        public bool Call(CachedJavaObject obj, params object[] args)
        {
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
}
