/*
 * Static counterpart of JavaBoolMethod: it passes true as the static flag and overrides only
 * CallJNI to use CallStaticBooleanMethod, whose first JNI argument is a class reference.
 */
using UnityEngine;

namespace Brarovik.Plugins.CachedJava
{
    public class JavaStaticBoolMethod : JavaBoolMethod
    {
        public JavaStaticBoolMethod(CachedJavaClass javaClass, string name, string sig, int argLength, System.IntPtr ptr)
            : base(javaClass, name, sig, argLength, true, ptr)
        {
        }

        protected override bool CallJNI(System.IntPtr objPtr)
        {
            return AndroidJNI.CallStaticBooleanMethod(objPtr, FieldPtr, javaArgsArray);
        }
    }
}
