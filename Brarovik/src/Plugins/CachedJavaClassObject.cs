/*
 * Wraps a Java class by name and shares its CachedJavaClass registry entry for field and method
 * caching.
 */
using UnityEngine;

namespace Brarovik.Plugins {
    
    public class CachedJavaClassObject : CachedJavaObject {
        public CachedJavaClassObject(string className) {
            mJavaObject = new AndroidJavaClass(className);
            mJavaClass = CachedJavaClass.GetJavaClass(className, mJavaObject.GetRawClass());
        }
    }
}
