/*
 * Converts the server's models to and from UTF-8 JSON, and builds query strings from their
 * properties. Pack and Model.ToJson both serialize through ToJson, using the model's runtime type.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.Json;

namespace Brarovik.Net
{
    /// <summary>The pack format of the game server's models: UTF-8 JSON through System.Text.Json.</summary>
    public static class ModelSerializer
    {
        static readonly JsonSerializerOptions pretty = new JsonSerializerOptions { WriteIndented = true };

        public static string ToJson(object model, bool isPretty)
        {
            // Passing null options falls back to System.Text.Json's defaults, which write compact
            // JSON.
            return JsonSerializer.Serialize(model, model.GetType(), isPretty ? pretty : null);
        }

        public static byte[] Pack(object model)
        {
            return Encoding.UTF8.GetBytes(ToJson(model, false));
        }

        public static object Unpack(byte[] bytes, Type type)
        {
            return JsonSerializer.Deserialize(bytes, type);
        }

        /// <summary>"Name=value&amp;..." of the non-null properties; arrays and objects as JSON.</summary>
        public static string BuildQuery(object model)
        {
            // For {"a":1,"b":"x y","c":null} this gives "a=1&b=x%20y": c is skipped, b is
            // unquoted, and names and values are escaped.
            var json = JsonSerializer.SerializeToElement(model, model.GetType());
            return string.Join("&", json.EnumerateObject()
                .Where(p => p.Value.ValueKind != JsonValueKind.Null)
                .Select(p => Uri.EscapeDataString(p.Name) + "=" + Uri.EscapeDataString(
                    p.Value.ValueKind == JsonValueKind.String ? p.Value.GetString() : p.Value.GetRawText())));
        }
    }
}
