/*
 * Converts managed arguments into JNI jvalue arrays, releases them afterwards, and turns a pending
 * Java exception into a managed CachedAndroidJavaException. JavaMethod calls CreateJavaArgs before
 * each JNI call and DeleteJavaArgs after it, and SetJNIArgArray calls CheckException right after
 * allocating each Java string. Two non-public static methods of AndroidJavaObject are looked up
 * once by reflection, for the field getters that wrap object and class references.
 */
using System;
using UnityEngine;
using System.Reflection;

namespace Brarovik.Plugins.CachedJava
{
    public static class JavaUtility
    {
        static public void CreateJavaArgs(jvalue[] jarray, object[] objarray)
        {
            SetJNIArgArray(jarray, objarray);
        }

        // 刪除JNI的參數
        static public void DeleteJavaArgs(jvalue[] jarray, object[] objarray)
        {
            // Unity's helper receives the managed objects together with their jvalues. Array.Clear
            // then drops the managed arguments, so they are not kept alive until the next call.
            AndroidJNIHelper.DeleteJNIArgArray(objarray, jarray);
            Array.Clear(objarray, 0, objarray.Length);
        }


        static public void SetJNIArgArray(jvalue[] array, object[] args)
        {
            int jniIndex = 0;
            // Loops over the jvalue array's length and reads args at the same index, so args must
            // be at least as long. jniIndex always equals i.
            for (int i = 0; i < array.Length; i++)
            {
                object o = args[i];
                if (o == null)
                {
                    // A null argument becomes a null Java reference, whatever type the Java
                    // parameter has.
                    array[jniIndex].l = IntPtr.Zero;
                }
                else if (o.GetType().IsPrimitive)
                {
                    // Each primitive goes into the jvalue member that JNI reads for that type. For
                    // example, a boxed int 5 sets .i and a boxed true sets .z.
                    if (o is int)
                        array[jniIndex].i = (int)o;
                    else if (o is bool)
                        array[jniIndex].z = (bool)o;
                    else if (o is byte)
                        array[jniIndex].b = (byte)o;
                    else if (o is short)
                        array[jniIndex].s = (short)o;
                    else if (o is long)
                        array[jniIndex].j = (long)o;
                    else if (o is float)
                        array[jniIndex].f = (float)o;
                    else if (o is double)
                        array[jniIndex].d = (double)o;
                    else if (o is char)
                        array[jniIndex].c = (char)o;
                }
                else if (o is string)
                {
                    IntPtr str;
                    try
                    {
                        // NewStringUTF creates a new local reference, which the slot holds until
                        // DeleteJavaArgs releases it.
                        str = AndroidJNI.NewStringUTF((string)o);
                    }
                    finally
                    {
                        // 必要
                        CheckException();
                    }
                    array[jniIndex].l = str;
                }
                else if (o is AndroidJavaClass)
                    array[jniIndex].l = ((AndroidJavaClass)o).GetRawClass();
                else if (o is AndroidJavaObject)
                    array[jniIndex].l = ((AndroidJavaObject)o).GetRawObject();
                else if (o is Array)
                    array[jniIndex].l = AndroidJNIHelper.ConvertToJNIArray((Array)o);
                else if (o is AndroidJavaProxy)
                    array[jniIndex].l = AndroidJNIHelper.CreateJavaProxy((AndroidJavaProxy)o);
                else if (o is AndroidJavaRunnable)
                    array[jniIndex].l = AndroidJNIHelper.CreateJavaRunnable((AndroidJavaRunnable)o);
                else
                    throw new Exception("JNI; Unknown argument type '" + o.GetType() + "'");

                jniIndex++;
            }
        }

        // 檢查Exception 有的話會抱出來
        static public void CheckException()
        {
            // ExceptionOccurred returns a local reference to the pending throwable, or zero when
            // none is pending, in which case the method returns at once.
            IntPtr ex = AndroidJNI.ExceptionOccurred();
            if (ex != IntPtr.Zero)
            {
                // JNI permits only a few calls while an exception is pending, so the exception is
                // cleared before the class lookups and calls that build the message.
                AndroidJNI.ExceptionClear();

                // このメソッドの戻り値を IDisposableでラップしてusing で囲む作戦は、
                // _ex を Dispose するときにGlobalRefの管理が存在せず Exceptionの発生中であり、
                // AndroidJNI.DeleteGlobalRef(_ex); の呼び出しで落ちるので、不可
                IntPtr throwableClass = AndroidJNI.FindClass("java/lang/Throwable");
                IntPtr logClass = AndroidJNI.FindClass("android/util/Log");
                try
                {
                    IntPtr toStringId = AndroidJNI.GetMethodID(throwableClass, "toString", "()Ljava/lang/String;");
                    IntPtr getStackTraceStringId = AndroidJNI.GetStaticMethodID(logClass, "getStackTraceString", "(Ljava/lang/Throwable;)Ljava/lang/String;");

                    string message = AndroidJNI.CallStringMethod(ex, toStringId, new jvalue[0]);

                    jvalue throwableArg = new jvalue();
                    throwableArg.l = ex;
                    string stackTrace = AndroidJNI.CallStaticStringMethod(logClass, getStackTraceStringId, new jvalue[] { throwableArg });   

                    // The finally block deletes the three local references before this exception
                    // leaves the method.
                    throw new CachedAndroidJavaException(message, stackTrace);
                }
                finally
                {
                    if (ex != IntPtr.Zero) AndroidJNI.DeleteLocalRef(ex);
                    if (throwableClass != IntPtr.Zero) AndroidJNI.DeleteLocalRef(throwableClass);
                    if (logClass != IntPtr.Zero) AndroidJNI.DeleteLocalRef(logClass);
                }
            }
        }

        // get　AndroidJavaClassDeleteLocalRef
        public static readonly MethodInfo ClassDeleteLocalRef = typeof(AndroidJavaObject).GetMethod("AndroidJavaClassDeleteLocalRef", BindingFlags.Static | BindingFlags.NonPublic);

        // get　AndroidJavaObjectDeleteLocalRef
        public static readonly MethodInfo ObjectDeleteLocalRef = typeof(AndroidJavaObject).GetMethod("AndroidJavaObjectDeleteLocalRef", BindingFlags.Static | BindingFlags.NonPublic);
    }
}
