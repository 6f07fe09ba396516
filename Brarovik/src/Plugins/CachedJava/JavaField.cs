using System;
using System.Diagnostics;
using UnityEngine;

namespace Brarovik.Plugins.CachedJava
{
    /// <summary>
    /// Holds the identity that fields and methods share: the owning class, the Java member name,
    /// whether the member is static, and the JNI ID used in every call. All four are readonly, so
    /// one instance can serve any number of calls on any number of objects of that class.
    /// </summary>
    public abstract class JavaFieldBase
    {
        public readonly CachedJavaClass JavaClass;
        public readonly string Name;
        public readonly bool IsStatic;
        /// <summary>
        /// JNI field or method ID. JNI IDs belong to the class they were looked up in, so this
        /// pointer is meaningful only with JavaClass or objects of it and its subclasses.
        /// </summary>
        public readonly IntPtr FieldPtr;

        public JavaFieldBase(CachedJavaClass javaClass, string name, bool staticFlag, IntPtr ptr)
        {
            this.JavaClass = javaClass;
            this.Name = name;
            this.IsStatic = staticFlag;
            this.FieldPtr = ptr;
        }

        // 用 Develop mode 來回的確認
        [Conditional("COLPLUGIN_DEV")]
        protected void CheckClass(CachedJavaObject obj)
        {
            // Compares the runtime class of the wrapped Java object with JavaClass. A mismatch
            // means FieldPtr would be applied to an object of another class, so it throws with a
            // message naming this class, the member and the object's class.
            if (!JavaClass.CheckJavaClass(obj.JavaObject.GetRawClass()))
            {
                throw new Exception(JavaClass.ClassName + ":" + Name + "從" + obj.JavaClass.ClassName + "的Object被叫出來");
            }
        }
    }

    /// <summary>
    /// Adds nothing to JavaFieldBase. It groups the field wrappers apart from JavaMethod, which
    /// derives from JavaFieldBase directly.
    /// </summary>
    public abstract class JavaField : JavaFieldBase
    {
        #region contructor

        public JavaField(CachedJavaClass javaClass, string name, bool staticFlag, IntPtr ptr)
            : base(javaClass, name, staticFlag, ptr)
        {
        }

        #endregion
    }

    /// <summary>
    /// Instance int field. GetJavaPtr(false) supplies the object reference that GetIntField and
    /// SetIntField need, and each call reads or writes the live Java value with no caching.
    /// </summary>
    public class JavaIntField : JavaField, IJavaField<int>
    {
        public JavaIntField(CachedJavaClass javaClass, string name, IntPtr ptr)
            : base(javaClass, name, false, ptr)
        {
        }

        public int GetField(CachedJavaObject obj)
        {
            return AndroidJNI.GetIntField(obj.GetJavaPtr(false), FieldPtr);
        }

        public void SetField(CachedJavaObject obj, int val)
        {
            AndroidJNI.SetIntField(obj.GetJavaPtr(false), FieldPtr, val);
        }
    }

    /// <summary>
    /// Static int field. IsStatic is true and GetJavaPtr(true) supplies the class reference that
    /// the static JNI calls require, so the value read or written is the one shared by the whole
    /// class, not a per-instance copy.
    /// </summary>
    public class JavaStaticIntField : JavaField, IJavaField<int>
    {
        public JavaStaticIntField(CachedJavaClass javaClass, string name, IntPtr ptr)
            : base(javaClass, name, true, ptr)
        {
        }

        public int GetField(CachedJavaObject obj)
        {
            return AndroidJNI.GetStaticIntField(obj.GetJavaPtr(true), FieldPtr);
        }

        public void SetField(CachedJavaObject obj, int val)
        {
            AndroidJNI.SetStaticIntField(obj.GetJavaPtr(true), FieldPtr, val);
        }
    }

    /// <summary>
    /// Java boolean maps directly to C# bool through GetBooleanField and SetBooleanField, with the
    /// object pointer from GetJavaPtr(false).
    /// </summary>
    public class JavaBoolField : JavaField, IJavaField<bool>
    {
        public JavaBoolField(CachedJavaClass javaClass, string name, IntPtr ptr)
            : base(javaClass, name, false, ptr)
        {
        }

        public bool GetField(CachedJavaObject obj)
        {
            return AndroidJNI.GetBooleanField(obj.GetJavaPtr(false), FieldPtr);
        }

        public void SetField(CachedJavaObject obj, bool val)
        {
            AndroidJNI.SetBooleanField(obj.GetJavaPtr(false), FieldPtr, val);
        }
    }

    /// <summary>
    /// Static boolean variant: same conversion, but through the class pointer and the static JNI
    /// calls.
    /// </summary>
    public class JavaStaticBoolField : JavaField, IJavaField<bool>
    {
        public JavaStaticBoolField(CachedJavaClass javaClass, string name, IntPtr ptr)
            : base(javaClass, name, true, ptr)
        {
        }

        public bool GetField(CachedJavaObject obj)
        {
            return AndroidJNI.GetStaticBooleanField(obj.GetJavaPtr(true), FieldPtr);
        }

        public void SetField(CachedJavaObject obj, bool val)
        {
            AndroidJNI.SetStaticBooleanField(obj.GetJavaPtr(true), FieldPtr, val);
        }
    }

    public class JavaByteField : JavaField, IJavaField<byte>
    {
        public JavaByteField(CachedJavaClass javaClass, string name, IntPtr ptr)
            : base(javaClass, name, false, ptr)
        {
        }

        public byte GetField(CachedJavaObject obj)
        {
            return AndroidJNI.GetByteField(obj.GetJavaPtr(false), FieldPtr);
        }

        public void SetField(CachedJavaObject obj, byte val)
        {
            AndroidJNI.SetByteField(obj.GetJavaPtr(false), FieldPtr, val);
        }
    }

    public class JavaStaticByteField : JavaField, IJavaField<byte>
    {
        public JavaStaticByteField(CachedJavaClass javaClass, string name, IntPtr ptr)
            : base(javaClass, name, true, ptr)
        {
        }

        public byte GetField(CachedJavaObject obj)
        {
            return AndroidJNI.GetStaticByteField(obj.GetJavaPtr(true), FieldPtr);
        }

        public void SetField(CachedJavaObject obj, byte val)
        {
            AndroidJNI.SetStaticByteField(obj.GetJavaPtr(true), FieldPtr, val);
        }
    }

    /// <summary>
    /// Java short and C# short are both signed 16-bit, so a value such as -1 round-trips unchanged.
    /// </summary>
    public class JavaShortField : JavaField, IJavaField<short>
    {
        public JavaShortField(CachedJavaClass javaClass, string name, IntPtr ptr)
            : base(javaClass, name, false, ptr)
        {
        }

        public short GetField(CachedJavaObject obj)
        {
            return AndroidJNI.GetShortField(obj.GetJavaPtr(false), FieldPtr);
        }

        public void SetField(CachedJavaObject obj, short val)
        {
            AndroidJNI.SetShortField(obj.GetJavaPtr(false), FieldPtr, val);
        }
    }

    public class JavaStaticShortField : JavaField, IJavaField<short>
    {
        public JavaStaticShortField(CachedJavaClass javaClass, string name, IntPtr ptr)
            : base(javaClass, name, true, ptr)
        {
        }

        public short GetField(CachedJavaObject obj)
        {
            return AndroidJNI.GetStaticShortField(obj.GetJavaPtr(true), FieldPtr);
        }

        public void SetField(CachedJavaObject obj, short val)
        {
            AndroidJNI.SetStaticShortField(obj.GetJavaPtr(true), FieldPtr, val);
        }
    }

    /// <summary>
    /// Java long and C# long are both signed 64-bit, so the full range passes through without
    /// truncation.
    /// </summary>
    public class JavaLongField : JavaField, IJavaField<long>
    {
        public JavaLongField(CachedJavaClass javaClass, string name, IntPtr ptr)
            : base(javaClass, name, false, ptr)
        {
        }

        public long GetField(CachedJavaObject obj)
        {
            return AndroidJNI.GetLongField(obj.GetJavaPtr(false), FieldPtr);
        }

        public void SetField(CachedJavaObject obj, long val)
        {
            AndroidJNI.SetLongField(obj.GetJavaPtr(false), FieldPtr, val);
        }
    }

    public class JavaStaticLongField : JavaField, IJavaField<long>
    {
        public JavaStaticLongField(CachedJavaClass javaClass, string name, IntPtr ptr)
            : base(javaClass, name, true, ptr)
        {
        }

        public long GetField(CachedJavaObject obj)
        {
            return AndroidJNI.GetStaticLongField(obj.GetJavaPtr(true), FieldPtr);
        }

        public void SetField(CachedJavaObject obj, long val)
        {
            AndroidJNI.SetStaticLongField(obj.GetJavaPtr(true), FieldPtr, val);
        }
    }

    public class JavaFloatField : JavaField, IJavaField<float>
    {
        public JavaFloatField(CachedJavaClass javaClass, string name, IntPtr ptr)
            : base(javaClass, name, false, ptr)
        {
        }

        public float GetField(CachedJavaObject obj)
        {
            return AndroidJNI.GetFloatField(obj.GetJavaPtr(false), FieldPtr);
        }

        public void SetField(CachedJavaObject obj, float val)
        {
            AndroidJNI.SetFloatField(obj.GetJavaPtr(false), FieldPtr, val);
        }
    }

    public class JavaStaticFloatField : JavaField, IJavaField<float>
    {
        public JavaStaticFloatField(CachedJavaClass javaClass, string name, IntPtr ptr)
            : base(javaClass, name, true, ptr)
        {
        }

        public float GetField(CachedJavaObject obj)
        {
            return AndroidJNI.GetStaticFloatField(obj.GetJavaPtr(true), FieldPtr);
        }

        public void SetField(CachedJavaObject obj, float val)
        {
            AndroidJNI.SetStaticFloatField(obj.GetJavaPtr(true), FieldPtr, val);
        }
    }

    /// <summary>
    /// Instance double field: the value moves as a 64-bit IEEE double in both directions with no
    /// conversion in this code.
    /// </summary>
    public class JavaDoubleField : JavaField, IJavaField<double>
    {
        public JavaDoubleField(CachedJavaClass javaClass, string name, IntPtr ptr)
            : base(javaClass, name, false, ptr)
        {
        }

        public double GetField(CachedJavaObject obj)
        {
            return AndroidJNI.GetDoubleField(obj.GetJavaPtr(false), FieldPtr);
        }

        public void SetField(CachedJavaObject obj, double val)
        {
            AndroidJNI.SetDoubleField(obj.GetJavaPtr(false), FieldPtr, val);
        }
    }

    public class JavaStaticDoubleField : JavaField, IJavaField<double>
    {
        public JavaStaticDoubleField(CachedJavaClass javaClass, string name, IntPtr ptr)
            : base(javaClass, name, true, ptr)
        {
        }

        public double GetField(CachedJavaObject obj)
        {
            return AndroidJNI.GetStaticDoubleField(obj.GetJavaPtr(true), FieldPtr);
        }

        public void SetField(CachedJavaObject obj, double val)
        {
            AndroidJNI.SetStaticDoubleField(obj.GetJavaPtr(true), FieldPtr,val);
        }
    }

    /// <summary>
    /// A Java char is one UTF-16 code unit, the same width as a C# char, so a character outside the
    /// Basic Multilingual Plane cannot be held in a single field.
    /// </summary>
    public class JavaCharField : JavaField, IJavaField<char>
    {
        public JavaCharField(CachedJavaClass javaClass, string name, IntPtr ptr)
            : base(javaClass, name, false, ptr)
        {
        }

        public char GetField(CachedJavaObject obj)
        {
            return AndroidJNI.GetCharField(obj.GetJavaPtr(false), FieldPtr);
        }

        public void SetField(CachedJavaObject obj, char val)
        {
            AndroidJNI.SetCharField(obj.GetJavaPtr(false), FieldPtr, val);
        }
    }

    public class JavaStaticCharField : JavaField, IJavaField<char>
    {
        public JavaStaticCharField(CachedJavaClass javaClass, string name, IntPtr ptr)
            : base(javaClass, name, true, ptr)
        {
        }

        public char GetField(CachedJavaObject obj)
        {
            return AndroidJNI.GetStaticCharField(obj.GetJavaPtr(true), FieldPtr);
        }

        public void SetField(CachedJavaObject obj, char val)
        {
            AndroidJNI.SetStaticCharField(obj.GetJavaPtr(true), FieldPtr, val);
        }
    }

    /// <summary>
    /// GetStringField yields a managed string built from the Java string, and SetStringField stores
    /// a new Java string made from val. Each call crosses JNI again; nothing is cached here.
    /// </summary>
    public class JavaStringField : JavaField, IJavaField<string>
    {
        public JavaStringField(CachedJavaClass javaClass, string name, IntPtr ptr)
            : base(javaClass, name, false, ptr)
        {
        }

        public string GetField(CachedJavaObject obj)
        {
            return AndroidJNI.GetStringField(obj.GetJavaPtr(false), FieldPtr);
        }

        public void SetField(CachedJavaObject obj, string val)
        {
            AndroidJNI.SetStringField(obj.GetJavaPtr(false), FieldPtr, val);
        }
    }

    public class JavaStaticStringField : JavaField, IJavaField<string>
    {
        public JavaStaticStringField(CachedJavaClass javaClass, string name, IntPtr ptr)
            : base(javaClass, name, true, ptr)
        {
        }

        public string GetField(CachedJavaObject obj)
        {
            return AndroidJNI.GetStaticStringField(obj.GetJavaPtr(true), FieldPtr);
        }

        public void SetField(CachedJavaObject obj, string val)
        {
            AndroidJNI.SetStaticStringField(obj.GetJavaPtr(true), FieldPtr, val);
        }
    }

    public class JavaClassField : JavaField, IJavaField<AndroidJavaClass>
    {
        public JavaClassField(CachedJavaClass javaClass, string name, IntPtr ptr)
            : base(javaClass, name, false, ptr)
        {
        }

        /// <summary>
        /// GetObjectField returns a local reference, or IntPtr.Zero for a null Java field. A
        /// non-zero pointer is handed to the static helper that JavaUtility finds by reflection,
        /// invoked with a null target, and its result is cast to AndroidJavaClass. A null field
        /// gives null, and this method does not delete the reference itself.
        /// </summary>
        public AndroidJavaClass GetField(CachedJavaObject obj)
        {
            IntPtr ptr = AndroidJNI.GetObjectField(obj.GetJavaPtr(false), FieldPtr);
            return ptr != IntPtr.Zero ?
                (AndroidJavaClass)JavaUtility.ClassDeleteLocalRef.Invoke(null,new object[] { ptr }) :
                null;
        }

        /// <summary>
        /// GetRawClass is called on val, so val must be non-null; a null val throws
        /// NullReferenceException before JNI is reached.
        /// </summary>
        public void SetField(CachedJavaObject obj, AndroidJavaClass val)
        {
            AndroidJNI.SetObjectField(obj.GetJavaPtr(false), FieldPtr, val.GetRawClass());
        }
    }

    public class JavaStaticClassField : JavaField, IJavaField<AndroidJavaClass>
    {
        public JavaStaticClassField(CachedJavaClass javaClass, string name, IntPtr ptr)
            : base(javaClass, name, true, ptr)
        {
        }

        /// <summary>
        /// Same conversion as JavaClassField.GetField, but reads the field through the class
        /// pointer with GetStaticObjectField.
        /// </summary>
        public AndroidJavaClass GetField(CachedJavaObject obj)
        {
            IntPtr ptr = AndroidJNI.GetStaticObjectField(obj.GetJavaPtr(true), FieldPtr);
            return ptr != IntPtr.Zero ?
                (AndroidJavaClass)JavaUtility.ClassDeleteLocalRef.Invoke(null, new object[] { ptr }) :
                null;
        }

        public void SetField(CachedJavaObject obj, AndroidJavaClass val)
        {
            AndroidJNI.SetStaticObjectField(obj.GetJavaPtr(true), FieldPtr, val.GetRawClass());
        }
    }
    public class JavaObjectField : JavaField, IJavaField<AndroidJavaObject>
    {
        public JavaObjectField(CachedJavaClass javaClass, string name, IntPtr ptr)
            : base(javaClass, name, false, ptr)
        {
        }

        /// <summary>
        /// Mirrors JavaClassField.GetField, but wraps the reference as an AndroidJavaObject through
        /// the object helper, so the caller receives a managed wrapper rather than a raw pointer.
        /// </summary>
        public AndroidJavaObject GetField(CachedJavaObject obj)
        {
            IntPtr ptr = AndroidJNI.GetObjectField(obj.GetJavaPtr(false), FieldPtr);
            return ptr != IntPtr.Zero ?
                (AndroidJavaObject)JavaUtility.ObjectDeleteLocalRef.Invoke(null,new object[] { ptr }) :
                null;
        }

        /// <summary>
        /// Stores the raw reference that val already holds. val must be non-null, because
        /// GetRawObject is called on it.
        /// </summary>
        public void SetField(CachedJavaObject obj, AndroidJavaObject val)
        {
            AndroidJNI.SetObjectField(obj.GetJavaPtr(false), FieldPtr, val.GetRawObject());
        }
    }

    public class JavaStaticObjectField : JavaField, IJavaField<AndroidJavaObject>
    {
        public JavaStaticObjectField(CachedJavaClass javaClass, string name, IntPtr ptr)
            : base(javaClass, name, true, ptr)
        {
        }

        public AndroidJavaObject GetField(CachedJavaObject obj)
        {
            IntPtr ptr = AndroidJNI.GetStaticObjectField(obj.GetJavaPtr(true), FieldPtr);
            return ptr != IntPtr.Zero ?
                (AndroidJavaObject)JavaUtility.ObjectDeleteLocalRef.Invoke(null,new object[] { ptr }) :
                null;
        }

        /// <summary>
        /// The static setter has the same non-null requirement on val, and writes through the class
        /// pointer from GetJavaPtr(true).
        /// </summary>
        public void SetField(CachedJavaObject obj, AndroidJavaObject val)
        {
            AndroidJNI.SetStaticObjectField(obj.GetJavaPtr(true), FieldPtr, val.GetRawObject());
        }
    }



    /// <summary>
    /// Generic over the managed array type, such as int[] or string[]. The constructor rejects a
    /// non-array type such as List&lt;int&gt; when the field is created, instead of at the first
    /// access.
    /// </summary>
    public class JavaArrayField<ArrayType> : JavaField, IJavaField<ArrayType>
    {
        public JavaArrayField(CachedJavaClass javaClass, string name, IntPtr ptr)
            : base(javaClass, name, false, ptr)
        {
            if (!typeof(Array).IsAssignableFrom(typeof(ArrayType)))
            {
                throw new Exception("Not Array Type : " + typeof(ArrayType));
            }
        }

        /// <summary>
        /// Reads the field on every call with nothing cached, so two calls return two separate
        /// managed arrays even when the Java array is unchanged.
        /// </summary>
        public ArrayType GetField(CachedJavaObject obj)
        {
            IntPtr ptr = AndroidJNI.GetObjectField(obj.GetJavaPtr(false), FieldPtr);
            // A null Java array gives default(ArrayType), which is null. The local reference is
            // deleted once the elements are copied out.
            ArrayType array = ptr != IntPtr.Zero ?
                AndroidJNIHelper.ConvertFromJNIArray<ArrayType>(ptr) :
                default(ArrayType);
            AndroidJNI.DeleteLocalRef(ptr);
            return array;
        }

        public void SetField(CachedJavaObject obj, ArrayType val)
        {
            // ConvertToJNIArray creates a new Java array holding a copy of the managed elements,
            // so later changes to val do not reach Java. The field keeps the array; its local
            // reference is deleted.
            IntPtr ptr = AndroidJNIHelper.ConvertToJNIArray(val as Array);
            AndroidJNI.SetObjectField(obj.GetJavaPtr(false), FieldPtr, ptr);
            AndroidJNI.DeleteLocalRef(ptr);
        }
    }

    /// <summary>
    /// Same conversions as JavaArrayField, but through GetStaticObjectField and
    /// SetStaticObjectField with the class pointer from GetJavaPtr(true).
    /// </summary>
    public class JavaStaticArrayField<ArrayType> : JavaField, IJavaField<ArrayType>
    {
        public JavaStaticArrayField(CachedJavaClass javaClass, string name, IntPtr ptr)
            : base(javaClass, name, true, ptr)
        {
            if (!typeof(Array).IsAssignableFrom(typeof(ArrayType)))
            {
                throw new Exception("Not Array Type : " + typeof(ArrayType));
            }
        }

        public ArrayType GetField(CachedJavaObject obj)
        {
            IntPtr ptr = AndroidJNI.GetStaticObjectField(obj.GetJavaPtr(true), FieldPtr);
            ArrayType array = ptr != IntPtr.Zero ?
                AndroidJNIHelper.ConvertFromJNIArray<ArrayType>(ptr) :
                default(ArrayType);
            // Releasing the local reference right after the copy keeps repeated reads, for example
            // in a loop, from piling up local references in the current JNI frame.
            AndroidJNI.DeleteLocalRef(ptr);
            return array;
        }

        public void SetField(CachedJavaObject obj, ArrayType val)
        {
            // The constructor check guarantees ArrayType is an array type, so val as Array yields
            // null only when val itself is null.
            IntPtr ptr = AndroidJNIHelper.ConvertToJNIArray(val as Array);
            AndroidJNI.SetStaticObjectField(obj.GetJavaPtr(true), FieldPtr, ptr);
            AndroidJNI.DeleteLocalRef(ptr);
        }
    }
}
