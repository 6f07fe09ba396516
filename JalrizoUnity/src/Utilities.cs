/*
 * Typed lookups on object-valued dictionaries such as IResponse.resultDictionary: TryGetValue
 * checks the stored value's runtime type, and GetValueOrDefault wraps it and logs each miss.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Jalrizo.Unity
{
    internal static class Utilities
    {
        /// <summary>
        /// Returns default(T) on a missing key or a type mismatch; for example, a stored long read
        /// as int gives 0 and logs unless logMessage is false.
        /// </summary>
        public static T GetValueOrDefault<T> (this IDictionary<string, object> dictionary, string key, bool logMessage = true)
        {
            T value;

            if (! dictionary.TryGetValue<T>(key, out value) && logMessage)
            {
                Debug.Log ("can't found value in dictionary with key: " + key);
            }

            return value;
        }

        public static bool TryGetValue<T> (this IDictionary<string, object> dictionary, string key, out T value)
        {
            object rawValue;

            // This non-generic call binds to the dictionary's own TryGetValue, not to this
            // extension; a key holding null fails the is T test and returns false.
            if (dictionary.TryGetValue (key, out rawValue) && rawValue is T)
            {
                value = (T)rawValue;

                return true;
            }
            else
            {
                value = default (T);

                return false;
            }
        }
    }
}
