// The Android device stand-in (see README.md): one registry of fake Java classes. A fake Java
// class is a C# class of this folder whose full name is the Java class name (a nested class
// after '$'); Java methods, fields and constructors are its public members of the same names.
// AndroidJavaObject, AndroidJavaClass and the JNI calls all resolve through here.
using System;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    internal static partial class JavaDevice
    {
        internal static Type FindClass(string javaName)
        {
            var type = typeof(JavaDevice).Assembly.GetType(javaName.Replace('/', '.').Replace('$', '+'));
            if (type == null)
            {
                throw new AndroidJavaException("java.lang.ClassNotFoundException: " + javaName, "");
            }
            return type;
        }

        internal static object New(Type javaClass, object[] args)
        {
            args = Unwrap(args);
            var ctor = Pick(javaClass.GetConstructors(), args) as ConstructorInfo;
            if (ctor == null)
            {
                throw new AndroidJavaException("java.lang.NoSuchMethodError: <init> of " + javaClass.FullName, "");
            }
            return Run(() => ctor.Invoke(Convert(ctor, args)));
        }

        internal static object Invoke(Type javaClass, object target, string name, object[] args)
        {
            args = Unwrap(args);
            var flags = BindingFlags.Public | (target == null ? BindingFlags.Static : BindingFlags.Instance);
            var method = Pick(javaClass.GetMethods(flags).Where(m => m.Name == name), args) as MethodInfo;
            if (method == null && target != null && name == "getClass" && args.Length == 0)
            {
                // java.lang.Object's, which every Java object has.
                return ClassOf(target.GetType());
            }
            if (method == null)
            {
                throw new AndroidJavaException("java.lang.NoSuchMethodError: " + name, "");
            }
            return Run(() => method.Invoke(target, Convert(method, args)));
        }

        internal static object GetField(Type javaClass, object target, string name)
        {
            var member = Member(javaClass, target, name);
            return member is FieldInfo field ? field.GetValue(target) : ((PropertyInfo)member).GetValue(target);
        }

        /// <summary>Turns a Java value into the C# type the caller asks for.</summary>
        internal static T Result<T>(object value)
        {
            return (T)Wrap(value, typeof(T));
        }

        internal static object Wrap(object value, Type type)
        {
            if (typeof(AndroidJavaObject).IsAssignableFrom(type))
            {
                return value == null ? null : new AndroidJavaObject(value);
            }
            return Cast(value, type);
        }

        static MemberInfo Member(Type javaClass, object target, string name)
        {
            var flags = BindingFlags.Public | (target == null ? BindingFlags.Static : BindingFlags.Instance);
            var member = (MemberInfo)javaClass.GetField(name, flags) ?? javaClass.GetProperty(name, flags);
            if (member == null)
            {
                throw new AndroidJavaException("java.lang.NoSuchFieldError: " + name, "");
            }
            return member;
        }

        /// <summary>Turns C# arguments into Java values: a proxy becomes a Java object of its interface.</summary>
        internal static object[] Unwrap(object[] args)
        {
            return (args ?? new object[0]).Select(a => a is AndroidJavaObject o ? o.javaObject : a is AndroidJavaProxy p ? p.JavaSide() : a).ToArray();
        }

        static MethodBase Pick(System.Collections.Generic.IEnumerable<MethodBase> candidates, object[] args)
        {
            return candidates.FirstOrDefault(m =>
            {
                var parameters = m.GetParameters();
                return parameters.Length == args.Length && parameters.Zip(args, (p, a) => Fits(a, p.ParameterType)).All(ok => ok);
            });
        }

        static bool Fits(object arg, Type type)
        {
            return arg == null ? !type.IsValueType : type.IsInstanceOfType(arg) || (arg is IConvertible && typeof(IConvertible).IsAssignableFrom(type) && type != typeof(string));
        }

        static object[] Convert(MethodBase method, object[] args)
        {
            return method.GetParameters().Select((p, i) => Cast(args[i], p.ParameterType)).ToArray();
        }

        static object Cast(object value, Type type)
        {
            if (value == null || type.IsInstanceOfType(value))
            {
                return value;
            }
            if (type == typeof(string))
            {
                return value.ToString();
            }
            return System.Convert.ChangeType(value, type);
        }

        /// <summary>A Java exception thrown by a fake class reaches C# as AndroidJavaException.</summary>
        static object Run(Func<object> call)
        {
            try
            {
                return call();
            }
            catch (TargetInvocationException e) when (e.InnerException != null)
            {
                if (e.InnerException is AndroidJavaException)
                {
                    throw e.InnerException;
                }
                throw new AndroidJavaException("java.lang.RuntimeException: " + e.InnerException.Message, e.InnerException.StackTrace);
            }
        }
    }
}
