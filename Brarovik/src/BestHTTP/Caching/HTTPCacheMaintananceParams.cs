using System;

namespace BestHTTP.Caching
{
    /// <summary>
    /// Both limits are fixed at construction and stored unchecked, so zero values are accepted as
    /// given.
    /// </summary>
    public sealed class HTTPCacheMaintananceParams
    {
        // Delete files ofder then this parameter
        public TimeSpan DeleteOlder { get; private set; }

        // Maximum allowed cache size
        public ulong MaxCacheSize { get; private set; }

        public HTTPCacheMaintananceParams(TimeSpan deleteOlder, ulong maxCacheSize)
        {
            this.DeleteOlder = deleteOlder;
            this.MaxCacheSize = maxCacheSize;
        }
    }
}
