/*
 * Hands out one shared object per URI so that code locking on it serializes cache-file work for
 * that URI within the process. A static dictionary guarded by SyncRoot maps each URI to its
 * object; Acquire creates entries on demand, Remove drops one and Clear drops all.
 */
using System;
using System.Collections.Generic;

namespace BestHTTP.Caching
{
    /// <summary>
    /// This per-process locking strategy works only if the said process always acquires locks through this class!
    /// </summary>
    sealed class HTTPCacheFileLock
    {
        private static Dictionary<Uri, object> FileLocks = new Dictionary<Uri, object>();
        private static object SyncRoot = new object();

        /// <summary>
        /// Equal URIs get the same object until Remove or Clear runs; after that a new object is
        /// created.
        /// </summary>
        internal static object Acquire(Uri uri)
        {
            lock (SyncRoot)
            {
                object result = null;
                if (!FileLocks.TryGetValue(uri, out result))
                    FileLocks.Add(uri, (result = new object()));

                return result;
            }
        }

        internal static void Remove(Uri uri)
        {
            lock (SyncRoot)
            {
                // Removing a URI that has no entry does nothing.
                if (FileLocks.ContainsKey(uri))
                    FileLocks.Remove(uri);
            }
        }

        internal static void Clear()
        {
            lock (SyncRoot)
            {
                FileLocks.Clear();
            }
        }
    }
}
