/*
 * Holds a format string plus typed arguments and builds the log message only when GetString is
 * called. The generic versions place their typed arguments first and any extra objects in Trail
 * after them, then cache the formatted text in Str so later calls on the same struct value reuse
 * it.
 */
using System;

namespace Brarovik.Logging
{
    public struct LogArgs
    {
        public string Str;
        public string Format;
        public object[] Trail;

        public string GetString()
        {
            // Returns Format as is; Str and Trail are not read here.
            return Format;
        }
    }

    public struct LogArgs<T0>
    {
        [NonSerialized] public string Str;
        [NonSerialized] public string Format;
        [NonSerialized] public object[] Trail;

        public T0 Arg0;

        public string GetString()
        {
            if (Str != null) return Str;

            // The cache written here lives only in this struct value, so a copy taken earlier
            // keeps Str null and formats again.
            if (Trail == null) return Str = String.Format(Format, Arg0);
            object[] args = new object[1 + Trail.Length];
            args[0] = Arg0;
            // Trail follows the typed arguments, so Format "{0} of {1}" with Arg0 3 and Trail
            // ["x"] gives "3 of x".
            Array.Copy(Trail, 0, args, 1, Trail.Length);
            return Str = String.Format(Format, args);
        }
    }

    public struct LogArgs<T0, T1>
    {
        [NonSerialized] public string Str;
        [NonSerialized] public string Format;
        [NonSerialized] public object[] Trail;

        public T0 Arg0;
        public T1 Arg1;

        public string GetString()
        {
            if (Str != null) return Str;

            if (Trail == null) return Str = String.Format(Format, Arg0, Arg1);
            object[] args = new object[2 + Trail.Length];
            args[0] = Arg0;
            args[1] = Arg1;
            Array.Copy(Trail, 0, args, 2, Trail.Length);
            return Str = String.Format(Format, args);
        }
    }

    public struct LogArgs<T0, T1, T2>
    {
        [NonSerialized] public string Str;
        [NonSerialized] public string Format;
        [NonSerialized] public object[] Trail;

        public T0 Arg0;
        public T1 Arg1;
        public T2 Arg2;

        public string GetString()
        {
            if (Str != null) return Str;

            if (Trail == null) return Str = String.Format(Format, Arg0, Arg1, Arg2);
            object[] args = new object[3 + Trail.Length];
            args[0] = Arg0;
            args[1] = Arg1;
            args[2] = Arg2;
            Array.Copy(Trail, 0, args, 3, Trail.Length);
            return Str = String.Format(Format, args);
        }
    }
}
