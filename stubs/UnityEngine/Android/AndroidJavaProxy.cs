// Stand-in for UnityEngine.AndroidJavaProxy (Android device stand-in, see README.md): a C# object
// implementing a Java interface of a fake class. Java sees an object of that interface; each call
// on it reaches the proxy's method of that name by reflection, private ones included.
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class AndroidJavaProxy
    {
        public readonly AndroidJavaClass javaInterface;

        public AndroidJavaProxy(string javaInterface)
        {
            this.javaInterface = new AndroidJavaClass(javaInterface);
        }

        /// <summary>The Java object standing for this proxy.</summary>
        internal object JavaSide()
        {
            var javaSide = (JavaProxy)DispatchProxy.Create(javaInterface.javaClass, typeof(JavaProxy));
            javaSide.proxy = this;
            return javaSide;
        }

        internal object Invoke(string methodName, object[] args)
        {
            var method = GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .First(m => m.Name == methodName && m.GetParameters().Length == args.Length);
            var values = method.GetParameters().Select((p, i) => JavaDevice.Wrap(args[i], p.ParameterType)).ToArray();
            return JavaDevice.Unwrap(new[] { method.Invoke(this, values) })[0];
        }
    }

    internal class JavaProxy : DispatchProxy
    {
        internal AndroidJavaProxy proxy;

        protected override object Invoke(MethodInfo targetMethod, object[] args)
        {
            return proxy.Invoke(targetMethod.Name, args);
        }
    }
}
