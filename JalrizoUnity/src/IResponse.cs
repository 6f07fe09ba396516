/*
 * Fields common to every response: an error string, the raw JSON and its parsed dictionary.
 */
using System.Collections.Generic;

namespace Jalrizo.Unity
{
    public interface IResponse
    {
        string error { get; }

        string rawJson { get; }

        IDictionary<string, object> resultDictionary { get; }
    }
}
