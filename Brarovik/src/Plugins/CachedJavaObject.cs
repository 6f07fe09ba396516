/*
 * Wraps an AndroidJavaObject together with the CachedJavaClass entry that GetJavaClass returns for
 * its class name and raw class pointer. Each constructor first creates or adopts the Java object,
 * then resolves that entry. The method-cache factories forward to the entry with a flag that tells
 * instance methods from static ones. The finalizer calls Dispose, so an undisposed wrapper still
 * disposes its Java object.
 */
using System;
using UnityEngine;
using Brarovik.Plugins.CachedJava;

namespace Brarovik.Plugins
{
    public class CachedJavaObject : IDisposable
    {
        protected AndroidJavaObject mJavaObject;
        protected CachedJavaClass mJavaClass;

        /// <summary>
        /// Leaves both fields null, so a subclass must assign them before any other member runs,
        /// because none of them check for null.
        /// </summary>
        protected CachedJavaObject()
        {
            // do nothing
        }

        public CachedJavaObject( string className )
        {
            mJavaObject = new AndroidJavaObject( className );
            mJavaClass = CachedJavaClass.GetJavaClass( className, mJavaObject.GetRawClass() );
        }

        public CachedJavaObject( string className, params System.Object[] args )
        {
            mJavaObject = new AndroidJavaObject( className, args );
            mJavaClass = CachedJavaClass.GetJavaClass( className, mJavaObject.GetRawClass() );
        }

        public CachedJavaObject( AndroidJavaObject javaObject )
        {
            mJavaObject = javaObject;
            // The using disposes only the temporary Class object; mJavaObject stays owned by this
            // wrapper.
            using ( var classObject = mJavaObject.Call<AndroidJavaObject>( "getClass" ) )
            {
                // Array classes are registered under java.lang.Object instead of their getName
                // result, which for a String[] would be "[Ljava.lang.String;".
                if ( classObject.Call<bool>( "isArray" ) )
                {
                    mJavaClass = CachedJavaClass.GetJavaClass( "java.lang.Object", mJavaObject.GetRawClass() );
                }
                else
                {
                    var className = classObject.Call<string>( "getName" );
                    mJavaClass = CachedJavaClass.GetJavaClass( className, mJavaObject.GetRawClass() );
                }
            }
        }

        public AndroidJavaObject JavaObject
        {
            get { return mJavaObject; }
        }

        public CachedJavaClass JavaClass
        {
            get { return mJavaClass; }
        }

        ~CachedJavaObject()
        {
            Dispose();
        }

        public void Dispose()
        {
            if ( mJavaObject != null )
            {
                mJavaObject.Dispose();
            }
            // After an explicit Dispose the finalizer is suppressed, so it cannot dispose the same
            // Java object a second time.
            GC.SuppressFinalize( this );
        }

        public IntPtr GetJavaPtr( bool isClass )
        {
            // True yields the raw class pointer and false the raw instance pointer of the same
            // object.
            return isClass ? mJavaObject.GetRawClass() : mJavaObject.GetRawObject();
        }

        public IJavaMethod CreateMethodCache( string name, params Type[] args )
        {
            // The false argument selects an instance method; the static factories pass true
            // instead.
            return mJavaClass.CreateMethodCache( name, false, args );
        }

        public IJavaMethod<ReturnType> CreateMethodCache<ReturnType>( string name, params Type[] args )
        {
            return mJavaClass.CreateMethodCache<ReturnType>( name, false, args );
        }

        public IJavaMethod CreateStaticMethodCache( string name, params Type[] args )
        {
            return mJavaClass.CreateMethodCache( name, true, args );
        }

        public IJavaMethod<ReturnType> CreateStaticMethodCache<ReturnType>( string name, params Type[] args )
        {
            return mJavaClass.CreateMethodCache<ReturnType>( name, true, args );
        }

        public static implicit operator AndroidJavaObject( CachedJavaObject obj )
        {
            // Hands back the inner object without transferring ownership, so disposing the wrapper
            // also disposes what this returns; a null obj throws NullReferenceException.
            return obj.mJavaObject;
        }

        /// <summary>
        /// Each conversion builds a new wrapper around obj. Disposing the wrapper also disposes obj,
        /// but the wrapper is never finalized, so a dropped one leaves obj to its caller.
        /// </summary>
        public static implicit operator CachedJavaObject( AndroidJavaObject obj )
        {
            var wrapper = new CachedJavaObject( obj );
            GC.SuppressFinalize( wrapper );
            return wrapper;
        }
    }
}
