/*
 * Exposes an event's parameters as a string-keyed dictionary of objects.
 */
using System.Collections.Generic;

namespace Jalrizo.Unity
{
    internal interface IPropertyInfo
    {
        IDictionary<string, object> Properties { get; }
    }
}
