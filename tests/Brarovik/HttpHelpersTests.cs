/*
 * Checks that HTTPCacheFileLock.Acquire returns the same lock object for equal URIs built
 * separately and a different one for another URI, and that Remove and Clear make the next Acquire
 * create a new lock.
 */
using System;
using BestHTTP.Caching;
using Xunit;

namespace Tests.Brarovik
{
    /// <summary>The HTTP cache keeps one lock object per URI.</summary>
    public class HttpHelpersTests
    {
        [Fact]
        public void OneLockPerUriUntilRemovedOrCleared()
        {
            var a = new Uri("http://localhost/a");
            var first = HTTPCacheFileLock.Acquire(a);
            Assert.Same(first, HTTPCacheFileLock.Acquire(new Uri("http://localhost/a")));
            Assert.NotSame(first, HTTPCacheFileLock.Acquire(new Uri("http://localhost/b")));

            // Remove drops only this URI's entry, so the next Acquire for it builds a fresh lock.
            HTTPCacheFileLock.Remove(a);
            var second = HTTPCacheFileLock.Acquire(a);
            Assert.NotSame(first, second);
            HTTPCacheFileLock.Clear();
            Assert.NotSame(second, HTTPCacheFileLock.Acquire(a));
        }
    }
}
