// Stand-in for UnityEngine.AndroidJNI and jvalue (Android device stand-in, see README.md): the
// raw JNI calls on the handles of JavaDevice, reaching the same fake Java classes as
// AndroidJavaObject. A Java exception a call raises stays pending: the call returns the default
// value and ExceptionOccurred reports it until ExceptionClear.
using System;
using System.Runtime.InteropServices;

namespace UnityEngine
{
    [StructLayout(LayoutKind.Explicit)]
    public struct jvalue
    {
        [FieldOffset(0)] public bool z;
        [FieldOffset(0)] public byte b;
        [FieldOffset(0)] public char c;
        [FieldOffset(0)] public short s;
        [FieldOffset(0)] public int i;
        [FieldOffset(0)] public long j;
        [FieldOffset(0)] public float f;
        [FieldOffset(0)] public double d;
        [FieldOffset(0)] public IntPtr l;
    }

    public static class AndroidJNI
    {
        public static IntPtr FindClass(string name) => JavaDevice.NewRef(JavaDevice.Catch(() => JavaDevice.ClassOf(JavaDevice.FindClass(name))));

        public static IntPtr GetMethodID(IntPtr clazz, string name, string sig) => JavaDevice.MethodID(clazz, name, sig, false, false);

        public static IntPtr GetStaticMethodID(IntPtr clazz, string name, string sig) => JavaDevice.MethodID(clazz, name, sig, true, false);

        public static bool IsAssignableFrom(IntPtr clazz1, IntPtr clazz2) => JavaDevice.TypeOf(clazz2).IsAssignableFrom(JavaDevice.TypeOf(clazz1));

        /// <summary>
        /// Local and global references both come from the same NewRef here, unlike JNI, which keeps
        /// the two kinds apart.
        /// </summary>
        public static IntPtr NewGlobalRef(IntPtr obj) => JavaDevice.NewRef(JavaDevice.Deref(obj));

        public static void DeleteLocalRef(IntPtr obj) => JavaDevice.DeleteRef(obj);

        public static IntPtr NewStringUTF(string bytes) => JavaDevice.NewRef(bytes);

        public static IntPtr ExceptionOccurred() => JavaDevice.NewRef(JavaDevice.pending);

        public static void ExceptionClear() => JavaDevice.pending = null;

        public static void CallVoidMethod(IntPtr obj, IntPtr methodID, jvalue[] args) => JavaDevice.CallMethod(obj, methodID, args, false);
        public static bool CallBooleanMethod(IntPtr obj, IntPtr methodID, jvalue[] args) => Call<bool>(obj, methodID, args, false);
        public static byte CallByteMethod(IntPtr obj, IntPtr methodID, jvalue[] args) => Call<byte>(obj, methodID, args, false);
        public static char CallCharMethod(IntPtr obj, IntPtr methodID, jvalue[] args) => Call<char>(obj, methodID, args, false);
        public static short CallShortMethod(IntPtr obj, IntPtr methodID, jvalue[] args) => Call<short>(obj, methodID, args, false);
        public static int CallIntMethod(IntPtr obj, IntPtr methodID, jvalue[] args) => Call<int>(obj, methodID, args, false);
        public static long CallLongMethod(IntPtr obj, IntPtr methodID, jvalue[] args) => Call<long>(obj, methodID, args, false);
        public static float CallFloatMethod(IntPtr obj, IntPtr methodID, jvalue[] args) => Call<float>(obj, methodID, args, false);
        public static double CallDoubleMethod(IntPtr obj, IntPtr methodID, jvalue[] args) => Call<double>(obj, methodID, args, false);
        public static string CallStringMethod(IntPtr obj, IntPtr methodID, jvalue[] args) => Call<string>(obj, methodID, args, false);
        public static IntPtr CallObjectMethod(IntPtr obj, IntPtr methodID, jvalue[] args) => JavaDevice.NewRef(JavaDevice.CallMethod(obj, methodID, args, false));

        public static void CallStaticVoidMethod(IntPtr clazz, IntPtr methodID, jvalue[] args) => JavaDevice.CallMethod(clazz, methodID, args, true);
        public static bool CallStaticBooleanMethod(IntPtr clazz, IntPtr methodID, jvalue[] args) => Call<bool>(clazz, methodID, args, true);
        public static byte CallStaticByteMethod(IntPtr clazz, IntPtr methodID, jvalue[] args) => Call<byte>(clazz, methodID, args, true);
        public static char CallStaticCharMethod(IntPtr clazz, IntPtr methodID, jvalue[] args) => Call<char>(clazz, methodID, args, true);
        public static short CallStaticShortMethod(IntPtr clazz, IntPtr methodID, jvalue[] args) => Call<short>(clazz, methodID, args, true);
        public static int CallStaticIntMethod(IntPtr clazz, IntPtr methodID, jvalue[] args) => Call<int>(clazz, methodID, args, true);
        public static long CallStaticLongMethod(IntPtr clazz, IntPtr methodID, jvalue[] args) => Call<long>(clazz, methodID, args, true);
        public static float CallStaticFloatMethod(IntPtr clazz, IntPtr methodID, jvalue[] args) => Call<float>(clazz, methodID, args, true);
        public static double CallStaticDoubleMethod(IntPtr clazz, IntPtr methodID, jvalue[] args) => Call<double>(clazz, methodID, args, true);
        public static string CallStaticStringMethod(IntPtr clazz, IntPtr methodID, jvalue[] args) => Call<string>(clazz, methodID, args, true);
        public static IntPtr CallStaticObjectMethod(IntPtr clazz, IntPtr methodID, jvalue[] args) => JavaDevice.NewRef(JavaDevice.CallMethod(clazz, methodID, args, true));

        public static bool GetBooleanField(IntPtr obj, IntPtr fieldID) => Get<bool>(obj, fieldID, false);
        public static void SetBooleanField(IntPtr obj, IntPtr fieldID, bool val) => JavaDevice.SetFieldValue(obj, fieldID, false, val);
        public static byte GetByteField(IntPtr obj, IntPtr fieldID) => Get<byte>(obj, fieldID, false);
        public static void SetByteField(IntPtr obj, IntPtr fieldID, byte val) => JavaDevice.SetFieldValue(obj, fieldID, false, val);
        public static char GetCharField(IntPtr obj, IntPtr fieldID) => Get<char>(obj, fieldID, false);
        public static void SetCharField(IntPtr obj, IntPtr fieldID, char val) => JavaDevice.SetFieldValue(obj, fieldID, false, val);
        public static short GetShortField(IntPtr obj, IntPtr fieldID) => Get<short>(obj, fieldID, false);
        public static void SetShortField(IntPtr obj, IntPtr fieldID, short val) => JavaDevice.SetFieldValue(obj, fieldID, false, val);
        public static int GetIntField(IntPtr obj, IntPtr fieldID) => Get<int>(obj, fieldID, false);
        public static void SetIntField(IntPtr obj, IntPtr fieldID, int val) => JavaDevice.SetFieldValue(obj, fieldID, false, val);
        public static long GetLongField(IntPtr obj, IntPtr fieldID) => Get<long>(obj, fieldID, false);
        public static void SetLongField(IntPtr obj, IntPtr fieldID, long val) => JavaDevice.SetFieldValue(obj, fieldID, false, val);
        public static float GetFloatField(IntPtr obj, IntPtr fieldID) => Get<float>(obj, fieldID, false);
        public static void SetFloatField(IntPtr obj, IntPtr fieldID, float val) => JavaDevice.SetFieldValue(obj, fieldID, false, val);
        public static double GetDoubleField(IntPtr obj, IntPtr fieldID) => Get<double>(obj, fieldID, false);
        public static void SetDoubleField(IntPtr obj, IntPtr fieldID, double val) => JavaDevice.SetFieldValue(obj, fieldID, false, val);
        public static string GetStringField(IntPtr obj, IntPtr fieldID) => Get<string>(obj, fieldID, false);
        public static void SetStringField(IntPtr obj, IntPtr fieldID, string val) => JavaDevice.SetFieldValue(obj, fieldID, false, val);
        public static IntPtr GetObjectField(IntPtr obj, IntPtr fieldID) => JavaDevice.NewRef(JavaDevice.GetFieldValue(obj, fieldID, false));
        public static void SetObjectField(IntPtr obj, IntPtr fieldID, IntPtr val) => JavaDevice.SetFieldValue(obj, fieldID, false, JavaDevice.Deref(val));

        public static bool GetStaticBooleanField(IntPtr clazz, IntPtr fieldID) => Get<bool>(clazz, fieldID, true);
        public static void SetStaticBooleanField(IntPtr clazz, IntPtr fieldID, bool val) => JavaDevice.SetFieldValue(clazz, fieldID, true, val);
        public static byte GetStaticByteField(IntPtr clazz, IntPtr fieldID) => Get<byte>(clazz, fieldID, true);
        public static void SetStaticByteField(IntPtr clazz, IntPtr fieldID, byte val) => JavaDevice.SetFieldValue(clazz, fieldID, true, val);
        public static char GetStaticCharField(IntPtr clazz, IntPtr fieldID) => Get<char>(clazz, fieldID, true);
        public static void SetStaticCharField(IntPtr clazz, IntPtr fieldID, char val) => JavaDevice.SetFieldValue(clazz, fieldID, true, val);
        public static short GetStaticShortField(IntPtr clazz, IntPtr fieldID) => Get<short>(clazz, fieldID, true);
        public static void SetStaticShortField(IntPtr clazz, IntPtr fieldID, short val) => JavaDevice.SetFieldValue(clazz, fieldID, true, val);
        public static int GetStaticIntField(IntPtr clazz, IntPtr fieldID) => Get<int>(clazz, fieldID, true);
        public static void SetStaticIntField(IntPtr clazz, IntPtr fieldID, int val) => JavaDevice.SetFieldValue(clazz, fieldID, true, val);
        public static long GetStaticLongField(IntPtr clazz, IntPtr fieldID) => Get<long>(clazz, fieldID, true);
        public static void SetStaticLongField(IntPtr clazz, IntPtr fieldID, long val) => JavaDevice.SetFieldValue(clazz, fieldID, true, val);
        public static float GetStaticFloatField(IntPtr clazz, IntPtr fieldID) => Get<float>(clazz, fieldID, true);
        public static void SetStaticFloatField(IntPtr clazz, IntPtr fieldID, float val) => JavaDevice.SetFieldValue(clazz, fieldID, true, val);
        public static double GetStaticDoubleField(IntPtr clazz, IntPtr fieldID) => Get<double>(clazz, fieldID, true);
        public static void SetStaticDoubleField(IntPtr clazz, IntPtr fieldID, double val) => JavaDevice.SetFieldValue(clazz, fieldID, true, val);
        public static string GetStaticStringField(IntPtr clazz, IntPtr fieldID) => Get<string>(clazz, fieldID, true);
        public static void SetStaticStringField(IntPtr clazz, IntPtr fieldID, string val) => JavaDevice.SetFieldValue(clazz, fieldID, true, val);
        public static IntPtr GetStaticObjectField(IntPtr clazz, IntPtr fieldID) => JavaDevice.NewRef(JavaDevice.GetFieldValue(clazz, fieldID, true));
        public static void SetStaticObjectField(IntPtr clazz, IntPtr fieldID, IntPtr val) => JavaDevice.SetFieldValue(clazz, fieldID, true, JavaDevice.Deref(val));

        static T Call<T>(IntPtr obj, IntPtr methodID, jvalue[] args, bool isStatic)
        {
            return (T)(JavaDevice.CallMethod(obj, methodID, args, isStatic) ?? default(T));
        }

        static T Get<T>(IntPtr obj, IntPtr fieldID, bool isStatic)
        {
            return (T)(JavaDevice.GetFieldValue(obj, fieldID, isStatic) ?? default(T));
        }
    }
}
