/*
 * Deserialize parses the text with JsonDocument and converts the tree one element at a time
 * through ToValue, which calls itself for nested objects and arrays. Serialize sends any object
 * straight to JsonSerializer with the relaxed encoder below.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace Jalrizo.MiniJSON
{
    /// <summary>
    /// JSON text to and from plain values: objects as IDictionary&lt;string, object&gt;, arrays as
    /// lists, whole numbers as long, other numbers as double. Deserialize gives null for text that
    /// is not JSON.
    /// </summary>
    public static class Json
    {
        static readonly JsonSerializerOptions options = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

        public static object Deserialize(string json)
        {
            if (json == null)
            {
                return null;
            }
            try
            {
                // The conversion runs inside the using because the elements can be read only until
                // the document is disposed. ToValue copies every value into new objects before
                // that happens.
                using (var document = JsonDocument.Parse(json))
                {
                    return ToValue(document.RootElement);
                }
            }
            catch (JsonException)
            {
                return null;
            }
        }

        public static string Serialize(object obj)
        {
            return JsonSerializer.Serialize(obj, options);
        }

        static object ToValue(JsonElement element)
        {
            switch (element.ValueKind)
            {
                case JsonValueKind.Object:
                    // A repeated key in one object, as in {"a":1,"a":2}, makes ToDictionary throw
                    // ArgumentException, and the catch below does not take it.
                    return element.EnumerateObject().ToDictionary(p => p.Name, p => ToValue(p.Value));
                case JsonValueKind.Array:
                    return element.EnumerateArray().Select(ToValue).ToList();
                case JsonValueKind.String:
                    return element.GetString();
                case JsonValueKind.Number:
                    long whole;
                    // A whole number that fits in a long, such as 42, comes back as long. Values
                    // such as 1.5 or 1e300 fail TryGetInt64 and come back as double.
                    return element.TryGetInt64(out whole) ? (object)whole : element.GetDouble();
                case JsonValueKind.True:
                    return true;
                case JsonValueKind.False:
                    return false;
                default:
                    return null;
            }
        }
    }
}
