// Stand-in for UnityEngine.AndroidJNIHelper (Android device stand-in, see README.md): ids found
// as Unity's helper finds them (java.lang.Object in a signature stands for any reference type),
// JNI signatures of C# types, and Java arrays, proxies and runnables as JavaDevice handles.
using System;
using System.Linq;

namespace UnityEngine
{
    public static class AndroidJNIHelper
    {
        public static IntPtr GetFieldID<FieldType>(IntPtr jclass, string fieldName, bool isStatic)
        {
            return JavaDevice.FieldID(jclass, fieldName, JavaDevice.Descriptor(typeof(FieldType)), isStatic, true);
        }

        public static IntPtr GetMethodID(IntPtr jclass, string methodName, string signature, bool isStatic)
        {
            return JavaDevice.MethodID(jclass, methodName, signature, isStatic, true);
        }

        /// <summary>The signature of a void method; each argument is a C# type or a value of its type.</summary>
        public static string GetSignature(object[] args)
        {
            return Arguments(args) + "V";
        }

        public static string GetSignature<ReturnType>(object[] args)
        {
            return Arguments(args) + JavaDevice.Descriptor(typeof(ReturnType));
        }

        public static IntPtr ConvertToJNIArray(Array array)
        {
            return JavaDevice.NewRef(array is AndroidJavaObject[] objects ? JavaDevice.Unwrap(objects) : array.Clone());
        }

        public static ArrayType ConvertFromJNIArray<ArrayType>(IntPtr array)
        {
            var javaArray = (Array)JavaDevice.Deref(array);
            var elementType = typeof(ArrayType).GetElementType();
            var result = Array.CreateInstance(elementType, javaArray.Length);
            for (int i = 0; i < javaArray.Length; i++)
            {
                result.SetValue(JavaDevice.Wrap(javaArray.GetValue(i), elementType), i);
            }
            return (ArrayType)(object)result;
        }

        public static IntPtr CreateJavaProxy(AndroidJavaProxy proxy)
        {
            return JavaDevice.NewRef(proxy.JavaSide());
        }

        public static IntPtr CreateJavaRunnable(AndroidJavaRunnable jrunnable)
        {
            return JavaDevice.NewRef(jrunnable);
        }

        /// <summary>Deletes the references made for the string, array, proxy and runnable arguments.</summary>
        public static void DeleteJNIArgArray(object[] args, jvalue[] jniArgs)
        {
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] is string || args[i] is Array || args[i] is AndroidJavaProxy || args[i] is AndroidJavaRunnable)
                {
                    AndroidJNI.DeleteLocalRef(jniArgs[i].l);
                }
            }
        }

        static string Arguments(object[] args)
        {
            return "(" + string.Concat(args.Select(a => JavaDevice.Descriptor(a as Type ?? a.GetType()))) + ")";
        }
    }
}
