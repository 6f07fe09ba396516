/*
 * A marker attribute; the constructor accepts a type but stores nothing.
 */
using System;

namespace Galtavex
{
    public sealed class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type)
        {
        }
    }
}
