/*
 * An exception carrying a Java stack trace as text; StackTrace puts that text directly before the
 * .NET trace, with no separator.
 */
using System;

namespace Brarovik.Plugins {
    public class CachedAndroidJavaException : Exception {
        public CachedAndroidJavaException (string message, string javaStackTrace) : base(message) {
            this.mJavaStackTrace = javaStackTrace;
        }

        public override string StackTrace {
            get {
                return this.mJavaStackTrace + base.StackTrace;
            }
        }


        private string mJavaStackTrace;
    }
}
