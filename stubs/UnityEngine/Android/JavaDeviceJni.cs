// The Android device stand-in (see README.md), its JNI side: object and class references and
// method and field ids are handles into one table of JavaDevice, so AndroidJNI reaches the same
// fake Java objects as AndroidJavaObject. A method or field is found by name and JNI signature;
// a Java exception raised through JNI stays pending until ExceptionClear.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    internal static partial class JavaDevice
    {
        const string ObjectDescriptor = "Ljava/lang/Object;";

        static readonly Dictionary<IntPtr, object> refs = new Dictionary<IntPtr, object>();
        static readonly Dictionary<Type, java.lang.Class> classes = new Dictionary<Type, java.lang.Class>();
        static long lastRef;

        static readonly Dictionary<Type, string> primitives = new Dictionary<Type, string>
        {
            { typeof(void), "V" }, { typeof(bool), "Z" }, { typeof(byte), "B" }, { typeof(sbyte), "B" }, { typeof(char), "C" },
            { typeof(short), "S" }, { typeof(int), "I" }, { typeof(long), "J" }, { typeof(float), "F" },
            { typeof(double), "D" }, { typeof(string), "Ljava/lang/String;" }, { typeof(object), ObjectDescriptor },
            { typeof(AndroidJavaObject), ObjectDescriptor }, { typeof(AndroidJavaClass), "Ljava/lang/Class;" },
            { typeof(AndroidJavaRunnable), "Ljava/lang/Runnable;" },
        };

        /// <summary>The Java exception a JNI call raised, until ExceptionClear.</summary>
        internal static java.lang.Throwable pending;

        /// <summary>A new reference to a Java value; null is the zero handle.</summary>
        internal static IntPtr NewRef(object value)
        {
            if (value == null)
            {
                return IntPtr.Zero;
            }
            lock (refs)
            {
                var handle = new IntPtr(++lastRef);
                refs.Add(handle, value);
                return handle;
            }
        }

        internal static object Deref(IntPtr handle)
        {
            if (handle == IntPtr.Zero)
            {
                return null;
            }
            lock (refs)
            {
                return refs[handle];
            }
        }

        internal static void DeleteRef(IntPtr handle)
        {
            lock (refs)
            {
                refs.Remove(handle);
            }
        }

        /// <summary>The one java.lang.Class object of a fake class.</summary>
        internal static java.lang.Class ClassOf(Type type)
        {
            lock (classes)
            {
                java.lang.Class javaClass;
                if (!classes.TryGetValue(type, out javaClass))
                {
                    classes[type] = javaClass = new java.lang.Class(type);
                }
                return javaClass;
            }
        }

        internal static Type TypeOf(IntPtr clazz)
        {
            return ((java.lang.Class)Deref(clazz)).type;
        }

        /// <summary>The JNI type descriptor of a C# type as the fake classes and Unity's helper use it.</summary>
        internal static string Descriptor(Type type)
        {
            string descriptor;
            if (type.IsArray)
            {
                return "[" + Descriptor(type.GetElementType());
            }
            return primitives.TryGetValue(type, out descriptor) ? descriptor : "L" + type.FullName.Replace('.', '/').Replace('+', '$') + ";";
        }

        /// <summary>
        /// The id of the method of that name and signature, zero when there is none. JNI wants the
        /// signature exactly; Unity's helper (loose) lets java.lang.Object stand for any reference type.
        /// </summary>
        internal static IntPtr MethodID(IntPtr clazz, string name, string signature, bool isStatic, bool loose)
        {
            var method = TypeOf(clazz).GetMethods(BindingFlags.Public | (isStatic ? BindingFlags.Static : BindingFlags.Instance))
                .FirstOrDefault(m => m.Name == name && Matches(m.GetParameters().Select(p => p.ParameterType).Append(m.ReturnType), signature, loose));
            return NewRef(method);
        }

        internal static IntPtr FieldID(IntPtr clazz, string name, string signature, bool isStatic, bool loose)
        {
            var field = TypeOf(clazz).GetField(name, BindingFlags.Public | (isStatic ? BindingFlags.Static : BindingFlags.Instance));
            return NewRef(field != null && Matches(new[] { field.FieldType }, signature, loose) ? field : null);
        }

        static bool Matches(IEnumerable<Type> types, string signature, bool loose)
        {
            var have = types.Select(Descriptor).ToList();
            var wanted = Split(signature);
            return have.Count == wanted.Count && have.Zip(wanted, (h, w) => h == w || loose && w == ObjectDescriptor && (h[0] == 'L' || h[0] == '[')).All(ok => ok);
        }

        /// <summary>The descriptors of a JNI signature: the parameters', then the return type's.</summary>
        static List<string> Split(string signature)
        {
            var descriptors = new List<string>();
            for (int i = 0; i < signature.Length; i++)
            {
                if (signature[i] == '(' || signature[i] == ')')
                {
                    continue;
                }
                int start = i;
                while (signature[i] == '[')
                {
                    i++;
                }
                if (signature[i] == 'L')
                {
                    i = signature.IndexOf(';', i);
                }
                descriptors.Add(signature.Substring(start, i - start + 1));
            }
            return descriptors;
        }

        /// <summary>Calls a method by id; a Java exception becomes pending and the result null.</summary>
        internal static object CallMethod(IntPtr obj, IntPtr methodID, jvalue[] args, bool isStatic)
        {
            var method = (MethodInfo)Deref(methodID);
            var target = isStatic ? null : Deref(obj);
            var values = method.GetParameters().Select((p, i) => FromJValue(args[i], p.ParameterType)).ToArray();
            return Catch(() => method.Invoke(target, values));
        }

        internal static object GetFieldValue(IntPtr obj, IntPtr fieldID, bool isStatic)
        {
            return ((FieldInfo)Deref(fieldID)).GetValue(isStatic ? null : Deref(obj));
        }

        internal static void SetFieldValue(IntPtr obj, IntPtr fieldID, bool isStatic, object value)
        {
            ((FieldInfo)Deref(fieldID)).SetValue(isStatic ? null : Deref(obj), value);
        }

        internal static object Catch(Func<object> call)
        {
            try
            {
                return Run(call);
            }
            catch (AndroidJavaException e)
            {
                pending = new java.lang.Throwable(e.Message, e.javaStackTrace);
                return null;
            }
        }

        static object FromJValue(jvalue value, Type type)
        {
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Boolean: return value.z;
                case TypeCode.Byte: return value.b;
                case TypeCode.Char: return value.c;
                case TypeCode.Int16: return value.s;
                case TypeCode.Int32: return value.i;
                case TypeCode.Int64: return value.j;
                case TypeCode.Single: return value.f;
                case TypeCode.Double: return value.d;
                default: return Deref(value.l);
            }
        }
    }
}
