/*
 * Keeps one registry of Java classes keyed by class name, each holding a JNI global reference,
 * plus per-class lists of field and method wrappers. Callers get an entry through GetJavaClass and
 * then ask it for field or method caches. Each cache request first scans the existing list
 * linearly and only on a miss asks AndroidJNIHelper for a JNI ID. It then picks a wrapper class
 * from the C# return type and the static flag, and appends it, so later identical requests reuse
 * it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Brarovik.Plugins {
    using CachedJava;
    public sealed class CachedJavaClass {
        /// <summary>
        /// Registry shared across the whole process; lookup is a linear scan by name, so each class
        /// name has at most one entry created through GetJavaClass.
        /// </summary>
        private static readonly List<CachedJavaClass> mJavaClassList = new List<CachedJavaClass> ();
        private readonly string mClassName;
        /// <summary>
        /// Holds a global reference made in the constructor, so the class handle stays valid after
        /// the caller's JNI local frame is gone.
        /// </summary>
        private IntPtr mJavaClass;
        /// <summary>
        /// Holds both void and typed method wrappers; entries are matched by static flag, argument
        /// count, signature and name, never removed.
        /// </summary>
        private readonly List<JavaMethod> mMethodCacheList = new List<JavaMethod> (2);
        private readonly List<JavaField> mFieldCacheList = new List<JavaField>(2);
        private CachedJavaClass (string className, IntPtr clazz) {
            this.mClassName = className;
            mJavaClass = AndroidJNI.NewGlobalRef (clazz);
        }
        /// <summary>
        /// Returns the registered entry for className if one exists, and then the javaClass
        /// argument is ignored; otherwise wraps javaClass in a new global reference and registers
        /// it.
        /// </summary>
        public static CachedJavaClass GetJavaClass(string className, IntPtr javaClass) {
            var clazz = mJavaClassList.Find((c)=>{
                return c.mClassName == className;
            });
            if (clazz == null) {
                clazz = new CachedJavaClass (className, javaClass);
                mJavaClassList.Add (clazz);
            }
            return clazz;
        }
        public string ClassName{ get { return this.mClassName; } }
        /// <summary>
        /// By JNI's IsAssignableFrom order, true when clazz is this class or a subclass or
        /// implementer of it, so clazz can be cast to this class.
        /// </summary>
        public bool CheckJavaClass(IntPtr clazz) {
            return AndroidJNI.IsAssignableFrom (clazz, this.mJavaClass);
        }
        /// <summary>
        /// Returns a cached or new field accessor, or null when JNI finds no field with that name
        /// and type. Lookup matches only name and static flag, not ReturnType, so a later request
        /// for the same name with another type gets the first wrapper. The final as-conversion then
        /// yields null if that wrapper isn't an IJavaField of the new type.
        /// </summary>
        public IJavaField<ReturnType> CreateFieldCache<ReturnType>(string name, bool staticFlag) {
            JavaField javaField = null;
            for (var i = 0; i < mFieldCacheList.Count; i++) {
                var field = mFieldCacheList [i];
                if (staticFlag != field.IsStatic) {
                    continue;
                }
                if (name != field.Name) {
                    continue;
                }
                javaField = field;
                break;
            }
            if (javaField == null ) {
                // The field ID lookup uses ReturnType, so the field must exist in Java with the
                // matching type.
                var fieldId = AndroidJNIHelper.GetFieldID<ReturnType>(mJavaClass, name, staticFlag);
                // A missing field returns null here, while the generic method cache throws on a
                // missing method.
                if ( fieldId == IntPtr.Zero) {
                    return null;
                }
                var t = typeof(ReturnType);
                if (staticFlag) {
                    // IsPrimitive is also true for IntPtr, sbyte, ushort, uint and ulong; none of
                    // these is listed below, so they reach the exception.
                    if (t.IsPrimitive) {
                        if (typeof(int) == t) {
                            javaField = new JavaStaticIntField (this, name, fieldId);
                        } else if (typeof(bool) == t) {
                            javaField = new JavaStaticBoolField (this, name, fieldId);
                        } else if (typeof(byte) == t) {
                            javaField = new JavaStaticByteField (this, name, fieldId);
                        } else if (typeof(short) == t) {
                            javaField = new JavaStaticShortField (this, name, fieldId);
                        } else if (typeof(long) == t) {
                            javaField = new JavaStaticLongField (this, name, fieldId);
                        } else if (typeof(float) == t) {
                            javaField = new JavaStaticFloatField (this, name, fieldId);
                        } else if (typeof(double) == t) {
                            javaField = new JavaStaticDoubleField (this, name, fieldId);
                        } else if (typeof(char) == t) {
                            javaField = new JavaStaticCharField (this, name, fieldId);
                        } else {
                            throw new Exception("Unknown Return Type : " + t);
                        }
                    } else if (typeof(string) == t) {
                        javaField = new JavaStaticStringField (this, name, fieldId);
                    } else if (typeof(AndroidJavaClass) == t) {
                        javaField = new JavaStaticClassField (this, name, fieldId);
                    } else if (typeof(AndroidJavaObject) == t) {
                        javaField = new JavaStaticObjectField(this, name, fieldId);
                    } else if (typeof(Array).IsAssignableFrom(t)) {
                        javaField = new JavaStaticArrayField<ReturnType> (this, name, fieldId);
                    } else {
                        throw new Exception("Unknown Return Type : " + t);
                    }
                }  else {
                    if (t.IsPrimitive) {
                        if (typeof(int) == t) {
                            javaField = new JavaIntField (this, name, fieldId);
                        } else if (typeof(bool) == t) {
                            javaField = new JavaBoolField (this, name, fieldId);
                        } else if (typeof(byte) == t) {
                            javaField = new JavaByteField (this, name, fieldId);
                        } else if (typeof(short) == t) {
                            javaField = new JavaShortField (this, name, fieldId);
                        } else if (typeof(long) == t) {
                            javaField = new JavaLongField (this, name, fieldId);
                        } else if (typeof(float) == t) {
                            javaField = new JavaFloatField (this, name, fieldId);
                        } else if (typeof(double) == t) {
                            javaField = new JavaDoubleField (this, name, fieldId);
                        } else if (typeof(char) == t) {
                            javaField = new JavaCharField (this, name, fieldId);
                        } else {
                            throw new Exception("Unknown Return Type : " + t);
                        }
                    } else if (typeof(string) == t) {
                        javaField = new JavaStringField(this, name, fieldId);
                    } else if (typeof(AndroidJavaClass) == t) {
                        javaField = new JavaClassField (this, name, fieldId);
                    } else if (typeof(AndroidJavaObject) == t) {
                        javaField = new JavaObjectField(this, name, fieldId);
                    } else if (typeof(Array).IsAssignableFrom(t)) {
                        javaField = new JavaArrayField<ReturnType> (this, name, fieldId);
                    } else {
                        throw new Exception ("Unknown Return Type : " + t);
                    }
                }
                // Only reached when a new wrapper was built; every other path has either returned
                // or thrown.
                mFieldCacheList.Add(javaField);
            }
            return javaField as IJavaField<ReturnType>;
        }
        /// <summary>
        /// Builds or reuses a wrapper for a method invoked without a typed result, and returns null
        /// if JNI finds no such method. A cached entry that matches but is not a JavaVoidMethod is
        /// treated as a miss, so a new wrapper is created and appended beside it.
        /// </summary>
        public IJavaMethod CreateMethodCache(string name, bool staticFlag, params Type[] args) {
            JavaVoidMethod javaMethod = null;
            // A null args array counts as zero arguments, and that count takes part in matching
            // cached entries.
            var argCount = args != null ? args.Length : 0;
            // The signature is built from the argument types alone, unlike the generic overload,
            // which also includes ReturnType.
            var signature = AndroidJNIHelper.GetSignature(args);
            for (var i = 0; i < mMethodCacheList.Count; i++) {
                var method = mMethodCacheList [i];
                if (staticFlag != method.IsStatic) {
                    continue;
                }
                if (argCount != method.ArgLength) {
                    continue;
                }
                if (signature != method.Signature) {
                    continue;
                }
                if (name != method.Name) {
                    continue;
                }
                javaMethod = method as JavaVoidMethod;
                break;
            }
            if (javaMethod == null ) {
                var method_id = AndroidJNIHelper.GetMethodID(mJavaClass,name,signature,staticFlag);
                if (method_id == IntPtr.Zero) {
                    return null;
                }
                if (staticFlag) {
                    // JavaStaticVoidMethod fits the JavaVoidMethod variable, so static and
                    // instance wrappers share one list and one return type.
                    javaMethod = new JavaStaticVoidMethod (this, name, signature, argCount, method_id);
                } else {
                    javaMethod = new JavaVoidMethod(this, name, signature, argCount, method_id);
                }
                mMethodCacheList.Add(javaMethod);
            }
            return  javaMethod;

        }
        /// <summary>
        /// Same lookup as the void overload, but with a signature that includes ReturnType and a
        /// wrapper chosen by that type. A missing method throws instead of returning null. On a
        /// cache hit the list entry is returned as it stands, and the final as-conversion gives
        /// null if it isn't an IJavaMethod of the requested type.
        /// </summary>
        public IJavaMethod<ReturnType> CreateMethodCache<ReturnType>(string name, bool staticFlag, params Type[] args) {
            JavaMethod javaMethod = null;
            int argCount = args != null ? args.Length : 0;
            string signature = AndroidJNIHelper.GetSignature<ReturnType>(args);
            for (var i = 0; i < mMethodCacheList.Count; i++ ) {
                var method = mMethodCacheList [i];
                if (staticFlag != method.IsStatic) {
                    continue;
                }
                if (argCount != method.ArgLength) {
                    continue;
                }
                if (signature != method.Signature) {
                    continue;
                }
                if (name != method.Name) {
                    continue;
                }
                javaMethod = method;
                break;
            }
            if (javaMethod == null) {
                // Only reached on a cache miss, so each distinct name, signature and static flag
                // causes at most one GetMethodID call per class entry.
                IntPtr method_id = AndroidJNIHelper.GetMethodID (this.mJavaClass, name, signature, staticFlag);
                if (method_id == IntPtr.Zero) {
                    // The message joins the name, the signature and the static flag so the failing
                    // lookup can be identified.
                    throw new Exception("Method Not Found:"+name + " "+ signature + " "+staticFlag);
                }
                // Dispatch follows the same rules as CreateFieldCache: primitives matched exactly,
                // then string, AndroidJavaClass, AndroidJavaObject, and finally any array type.
                var t = typeof(ReturnType);
                if (staticFlag) {
                    if (t.IsPrimitive) {
                        if (typeof (int) == t) {
                            javaMethod = new JavaStaticIntMethod (this, name, signature, argCount, method_id);
                        } else if (typeof (bool) == t) {
                            javaMethod = new JavaStaticBoolMethod (this, name, signature, argCount, method_id);
                        } else if (typeof (byte) == t) {
                            javaMethod = new JavaStaticByteMethod (this, name, signature, argCount, method_id);
                        } else if (typeof(short) == t) {
                            javaMethod = new JavaStaticShortMethod (this, name, signature, argCount, method_id);
                        } else if (typeof (long) == t) {
                            javaMethod = new JavaStaticLongMethod (this, name, signature, argCount, method_id);
                        } else if (typeof (float) == t) {
                            javaMethod = new JavaStaticFloatMethod (this, name, signature, argCount, method_id);
                        } else if (typeof (double) == t) {
                            javaMethod = new JavaStaticDoubleMethod (this, name, signature, argCount, method_id);
                        } else if (typeof (char) == t) {
                            javaMethod = new JavaStaticCharMethod (this, name, signature, argCount, method_id);
                        } else {
                            throw new Exception("Unknown Return Type : " + t);
                        }
                    }else if (typeof(string) == t) {
                        javaMethod = new JavaStaticStringMethod (this, name, signature, argCount, method_id);
                    } else if (typeof(AndroidJavaClass) == t) {
                        javaMethod = new JavaStaticClassMethod (this, name, signature, argCount, method_id);
                    } else if (typeof(AndroidJavaObject) == t) {
                        javaMethod = new JavaStaticObjectMethod(this, name, signature, argCount, method_id);
                    } else if (typeof(Array).IsAssignableFrom(t)) {
                        javaMethod = new JavaStaticArrayMethod<ReturnType> (this, name, signature, argCount, method_id);
                    } else {
                        throw new Exception("Unknown Return Type : " + t);
                    }
                } else {
                    if (t.IsPrimitive) {
                        if (typeof (int) == t) {
                            javaMethod = new JavaIntMethod (this, name, signature, argCount, method_id);
                        } else if (typeof (bool) == t) {
                            javaMethod = new JavaBoolMethod (this, name, signature, argCount, method_id);
                        } else if (typeof (byte) == t) {
                            javaMethod = new JavaByteMethod (this, name, signature, argCount, method_id);
                        } else if (typeof (short) == t) {
                            javaMethod = new JavaShortMethod (this, name, signature, argCount, method_id);
                        } else if (typeof (long) == t) {
                            javaMethod = new JavaLongMethod (this, name, signature, argCount, method_id);
                        } else if (typeof (float) == t) {
                            javaMethod = new JavaFloatMethod (this, name, signature, argCount, method_id);
                        } else if (typeof (double) == t) {
                            javaMethod = new JavaDoubleMethod (this, name, signature, argCount, method_id);
                        } else if (typeof (char) == t) {
                            javaMethod = new JavaCharMethod (this, name, signature, argCount, method_id);
                        } else {
                            throw new Exception("Unknown Return Type : " + t);
                        }
                    } else if (typeof(string) == t) {
                        javaMethod = new JavaStringMethod (this, name, signature, argCount, method_id);
                    } else if (typeof(AndroidJavaClass) == t) {
                        javaMethod = new JavaClassMethod (this, name, signature, argCount, method_id);
                    } else if (typeof(AndroidJavaObject) == t) {
                        javaMethod = new JavaObjectMethod (this, name, signature, argCount, method_id);
                    } else if (typeof (Array).IsAssignableFrom (t)) {
                        // The array wrapper takes ReturnType itself, so the element type comes
                        // from the requested array type, for example string[].
                        javaMethod = new JavaArrayMethod<ReturnType> (this, name, signature, argCount, method_id);
                    } else {

                        throw new Exception ("Unknown Return Type : " + t);

                    }
                }
                // Appending the entry here lets later calls with the same key skip the JNI lookup.
                this.mMethodCacheList.Add (javaMethod);
            }
            return javaMethod as IJavaMethod<ReturnType>;
        }
    }
}
